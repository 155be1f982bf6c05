using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using MessagePack;

/// <summary>
/// Another account on the stand-in Mass server: a plain connection that sends requests and reads
/// the messages sent to it.
/// </summary>
sealed class MassPeer : IDisposable
{
    private readonly TcpClient client_;

    public MassPeer(int port, string account)
    {
        client_ = new TcpClient("127.0.0.1", port);
        client_.ReceiveTimeout = 5000;
        Call("FakeAuth", account, "peer-game");
        Receive("AuthReply");
    }

    public void Call(string method, params object[] args)
    {
        byte[] body = MessagePackSerializer.Serialize<object>(new object[] { method, args });
        client_.GetStream().Write(BitConverter.GetBytes((uint)body.Length).Concat(body).ToArray());
    }

    /// <summary>The body of the next message of that method; others before it are skipped.</summary>
    public object Receive(string method)
    {
        while (true)
        {
            byte[] head = new byte[4];
            client_.GetStream().ReadExactly(head);
            byte[] body = new byte[BitConverter.ToUInt32(head, 0)];
            client_.GetStream().ReadExactly(body);
            object[] message = (object[])MessagePackSerializer.Deserialize<object>(body);
            if ((string)message[0] == method)
            {
                return message[1];
            }
        }
    }

    public void Dispose()
    {
        client_.Dispose();
    }
}
