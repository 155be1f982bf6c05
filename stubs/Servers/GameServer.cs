// Stand-in for the game server that CNetClient connects to: one connection on 127.0.0.1, in
// frames of a message id, its complement and a body; ids 0, 1 and 2 carry a 1-, 2- or 4-byte
// length before the rest of the body.
using System;
using System.Net;
using System.Net.Sockets;

namespace Servers
{
    public class GameServer : IDisposable
    {
        readonly TcpListener listener_ = new TcpListener(IPAddress.Loopback, 0);
        Socket peer_;

        public GameServer()
        {
            listener_.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)listener_.LocalEndpoint).Port; }
        }

        /// <summary>The connection, accepted on first use; a read waits 5 seconds at most.</summary>
        Socket Peer
        {
            get
            {
                if (peer_ == null)
                {
                    peer_ = listener_.AcceptSocket();
                    peer_.ReceiveTimeout = 5000;
                }
                return peer_;
            }
        }

        /// <summary>The next whole frame from the client, header and length included.</summary>
        public byte[] Receive()
        {
            byte[] header = Read(2);
            byte[] length = Read(header[0] == 0 ? 1 : header[0] == 1 ? 2 : 4);
            long size = 0;
            for (int i = length.Length - 1; i >= 0; i--)
            {
                size = size << 8 | length[i];
            }
            byte[] body = Read((int)size);
            byte[] frame = new byte[2 + length.Length + body.Length];
            header.CopyTo(frame, 0);
            length.CopyTo(frame, 2);
            body.CopyTo(frame, 2 + length.Length);
            return frame;
        }

        /// <summary>Sends one frame: the id, its complement, then the body.</summary>
        public void Send(byte msg_id, byte[] body)
        {
            byte[] frame = new byte[2 + body.Length];
            frame[0] = msg_id;
            frame[1] = (byte)~msg_id;
            body.CopyTo(frame, 2);
            Send(frame);
        }

        /// <summary>Sends bytes as they are, such as a piece of a frame.</summary>
        public void Send(byte[] bytes)
        {
            Peer.Send(bytes);
        }

        byte[] Read(int count)
        {
            byte[] bytes = new byte[count];
            for (int read = 0; read < count;)
            {
                int n = Peer.Receive(bytes, read, count - read, SocketFlags.None);
                if (n == 0)
                {
                    throw new SocketException((int)SocketError.ConnectionReset);
                }
                read += n;
            }
            return bytes;
        }

        public void Dispose()
        {
            peer_?.Close();
            listener_.Stop();
        }
    }
}
