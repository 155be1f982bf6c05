/*
 * Runs a framed MessagePack RPC link over one non-blocking TCP socket, driven by repeated Poll
 * calls from a single polling thread. Poll moves a small state machine from Connecting to IoReady
 * and raises connected, then reads whenever the socket is readable and writes whenever it is
 * writable. Each frame is a 4-byte length in BitConverter byte order, followed by a MessagePack
 * body. Received frames become MassRpcMessage objects in a mutex-guarded incoming list, which
 * DispatchRpcCall drains on another thread. CallRpc fills a mutex-guarded pending list, which the
 * send path encodes in batches. Handlers are registered by method name, and the same table tells
 * the message formatter which parameter type to decode.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using UnityEngine;
using System.IO;
using MessagePack;

namespace Mass.Core
{
    public class ConnectedEventArgs : EventArgs
    {
        /// <summary>
        /// False when the connect attempt reported a socket error.
        /// </summary>
        public bool is_success;
    }
    public class MassRpcClient
    {
        /// <summary>
        /// Starting size, 819,200 bytes, of both the receive and send buffers, and the minimum step
        /// by which the send buffer grows.
        /// </summary>
        const int kStreamPreAllocateSize = 1024 * 800; // 800k

        /// <summary>
        /// Only the first entry is used to connect.
        /// </summary>
        readonly List<MassServer> mass_servers_;

        private Socket client_socket_;

        /// <summary>
        /// Initialize before connecting and after a failure or disconnect; Connecting until Poll
        /// sees the socket writable or in error; then IoReady. Poll acts only in Connecting and
        /// IoReady.
        /// </summary>
        MassClientState state_;

        byte[] in_buffer_;
        /// <summary>
        /// Count of received bytes not yet decoded, stored from index 0; a partial frame stays at
        /// the front until the rest arrives.
        /// </summary>
        int in_buffer_pos_;

        byte[] sending_buffer_;
        int sent_count_;
        /// <summary>
        /// sending_buffer_ holds encoded frames in [0, need_send_), and sent_count_ of those bytes
        /// are already handed to the socket. Both counters return to zero only after the whole
        /// buffer is sent, just before the next batch is encoded.
        /// </summary>
        int need_send_;

        public event EventHandler<ConnectedEventArgs> connected;


        /// <summary>
        /// Maps method name to codec. It is shared by reference with RpcMessageFormatter, so
        /// registrations made after construction are seen by the decoder.
        /// </summary>
        readonly Dictionary<string, RpcParametersCodec> rpc_methods_;
        List<MassRpcMessage> incoming_;
        Mutex incoming_mutex_;
        List<object> pending_msg_;
        /// <summary>
        /// incoming_ is written by the polling thread and drained by DispatchRpcCall. pending_msg_
        /// is written by CallRpc from any thread and drained by the send path. Each list is touched
        /// only while its own mutex is held.
        /// </summary>
        Mutex pending_mutex_;

        public MassRpcClient()
        {
            state_ = MassClientState.Initialize;
            in_buffer_ = new byte[kStreamPreAllocateSize];
            in_buffer_pos_ = 0;

            mass_servers_ = new List<MassServer>();

            sending_buffer_ = new byte[kStreamPreAllocateSize];
            sent_count_ = 0;
            need_send_ = 0;

            rpc_methods_ = new Dictionary<string, RpcParametersCodec>();
            incoming_ = new List<MassRpcMessage>();
            incoming_mutex_ = new Mutex();
            pending_msg_ = new List<object>();
            pending_mutex_ = new Mutex();

            // The formatter field is static, so the table of the most recently constructed client
            // is the one every decode consults.
            RpcMessageFormatter.MethodParametersType = rpc_methods_;
        }

        /// <summary>
        /// Appends to the list; only the first entry is ever connected to.
        /// </summary>
        public void AddServer(MassServer server)
        {
            mass_servers_.Add(server);
        }

        public void SetServer(MassServer server)
        {
            mass_servers_.Clear();
            mass_servers_.Add(server);
        }

        /// <summary>
        /// An empty server list throws here through the index in ChoiceHostEndPoint. State becomes
        /// Connecting whatever the Connect outcome, and success or failure is learned later in
        /// Poll.
        /// </summary>
        public void StartConnect()
        {
            MassLogger.LogDebug("[MassRpcClient]Start connect, servers:" + mass_servers_.ToString());

            IPEndPoint endPoint = ChoiceHostEndPoint();

            client_socket_ = new Socket(endPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp) { Blocking = false };
            try
            {
                client_socket_.Connect(endPoint);
            }
            catch (SocketException SCE)
            {
                // Would-block means the non-blocking connect is in progress, so it is not logged.
                if (SCE.SocketErrorCode != SocketError.WouldBlock)
                {
                    MassLogger.LogError("Exception:" + SCE.ErrorCode);
                }
            }
            state_ = MassClientState.Connecting;
            MassLogger.LogDebug("Start ConnectComplete");
        }

        /// <summary>
        /// The host must be an IP literal, since IPAddress.Parse does no name lookup; a host name
        /// throws FormatException.
        /// </summary>
        private IPEndPoint ChoiceHostEndPoint()
        {
            MassServer mass_host = mass_servers_[0];
            IPAddress address = IPAddress.Parse(mass_host.host);

            return new IPEndPoint(address, mass_host.port);
        }

        /// <summary>
        /// Called in a tight loop with a zero timeout, so it never blocks. The connected event
        /// fires once per attempt, because state leaves Connecting on the first error or writable
        /// result. In the Initialize state nothing happens, so a lost connection is not retried
        /// here.
        /// </summary>
        public void Poll()
        {
            bool is_writable = false;
            bool is_readable = false;
            bool is_error = false;
            int ret = PollSocketState(0, ref is_writable, ref is_readable, ref is_error);
            if (ret != 0)
            {
                MassLogger.LogError("[MassRpcClient]Socket poll failed");
                return;
            }
            switch (state_)
            {
                case MassClientState.Connecting:
                    if (is_error)
                    {
                        // Back to the first state, so a failed connect is reported once.
                        state_ = MassClientState.Initialize;
                        var args = new ConnectedEventArgs { is_success = false };
                        // Handlers run on the polling thread; with no subscriber nothing is raised.
                        connected?.Invoke(this, args);
                    }
                    else if (is_writable)
                    {
                        state_ = MassClientState.IoReady;
                        var args = new ConnectedEventArgs { is_success = true };
                        connected?.Invoke(this, args);
                    }
                    break;
                case MassClientState.IoReady:
                    if (is_readable)
                    {
                        ReceivePacket();
                    }
                    // Nothing is sent on a connection that the read just found closed.
                    if (is_writable && state_ == MassClientState.IoReady)
                    {
                        ContinueSendPacket();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Either continues sending the current buffer or, once it is fully sent, refills it from
        /// the pending queue; refilled frames go out on a later writable poll. Example: with
        /// need_send_ 100 and sent_count_ 0, Send accepting 60 leaves 40 for the next poll. When
        /// those 40 are accepted, count equals left, so the recursive call finds nothing left,
        /// resets both counters and encodes the queued batch.
        /// </summary>
        private void ContinueSendPacket()
        {
            int left = need_send_ - sent_count_;
            if (left > 0)
            {
                int count = client_socket_.Send(sending_buffer_, sent_count_, left, SocketFlags.None);
                sent_count_ += count;
                if (count == left)
                {
                    ContinueSendPacket();
                }
            }
            else
            {
                sent_count_ = 0;
                need_send_ = 0;
                List<object> batch_messages = null;
                // The queue is copied and cleared under the mutex, so encoding happens without
                // holding it and CallRpc callers are not held up.
                pending_mutex_.WaitOne();
                if (pending_msg_.Count > 0)
                {
                    batch_messages = new List<object>(pending_msg_);
                }
                pending_msg_.Clear();
                pending_mutex_.ReleaseMutex();

                if (batch_messages != null)
                {
                    foreach (object message in batch_messages)
                    {
                        // Frames are appended in queue order, so calls reach the server in the
                        // order they entered the queue.
                        EncodeMessage(message, ref sending_buffer_, ref need_send_);
                    }
                }
            }
        }

        /// <summary>
        /// Reads until the socket has no more data, then decodes every complete frame and keeps any
        /// trailing partial frame.
        /// </summary>
        private void ReceivePacket()
        {
            ////////// Read ////////////
            while (true)
            {
                int left = in_buffer_.Length - in_buffer_pos_;
                // With four or fewer free bytes the buffer grows by 10,240. A buffer of 819,200
                // bytes with 819,198 used grows to 829,440 and leaves 10,242 free. The receive
                // buffer never shrinks.
                if (left <= 4)
                {
                    Array.Resize(ref in_buffer_, in_buffer_.Length + 10240);
                    left = in_buffer_.Length - in_buffer_pos_;
                }
                try
                {
                    int n = client_socket_.Receive(in_buffer_, in_buffer_pos_, left, SocketFlags.None);
                    // Zero bytes mean the server closed the connection, so the client leaves
                    // IoReady.
                    if (n == 0)
                    {
                        MassLogger.LogError("[MassRpcClient]Disconnected");
                        state_ = MassClientState.Initialize;
                        break;
                    }
                    in_buffer_pos_ += n;
                    // A read that did not fill the free space means the socket is drained for now;
                    // a full read loops because more data may be waiting.
                    if (left > n)
                    {
                        break;
                    }
                }
                catch (SocketException SCE)
                {
                    // Would-block means drained; any other error ends the connection, so the
                    // client leaves IoReady.
                    if (SCE.SocketErrorCode != SocketError.WouldBlock)
                    {
                        MassLogger.LogError("[MassRpcClient]Disconnected:" + SCE.SocketErrorCode);
                        state_ = MassClientState.Initialize;
                    }
                    break;
                }
            }
            // decode
            int readed = 0;
            int remain = in_buffer_pos_;
            while (true)
            {
                remain = in_buffer_pos_ - readed;
                if (remain < 4)
                {
                    break;
                }
                // The length prefix counts only the body. When a frame's body has not fully
                // arrived, decoding stops until more bytes come.
                uint msg_length = BitConverter.ToUInt32(in_buffer_, readed);
                if (msg_length > remain - 4)
                {
                    break;
                }
                // Decoding goes through RpcMessageFormatter, which picks the parameter type from
                // the registered method name.
                MassRpcMessage msg = MessagePackSerializer.Deserialize<MassRpcMessage>(new ArraySegment<byte>(in_buffer_, readed + 4, (int)msg_length));
                EnqueueMessage(msg);
                readed += (int)msg_length + 4;
            }
            // Example: with 10 bytes buffered and a first prefix of 3, bytes 4 to 6 are decoded,
            // readed becomes 7, and the loop stops at remain 3. Those 3 bytes move to the front
            // and in_buffer_pos_ becomes 3. When everything was consumed, only the position
            // resets.
            if (readed == in_buffer_pos_)
            {
                in_buffer_pos_ = 0;
            }
            else if (readed != 0)
            {
                Buffer.BlockCopy(in_buffer_, readed, in_buffer_, 0, remain);
                in_buffer_pos_ = remain;
            }
        }

        /// <summary>
        /// A non-zero return means a socket call threw, and Poll then skips the whole cycle.
        /// </summary>
        private int PollSocketState(int poll_time_ms, ref bool is_writable, ref bool is_readable, ref bool is_error)
        {
            try
            {
                // While connecting, writable means the connect completed and error means it
                // failed; the zero timeout makes each check return at once.
                is_writable = client_socket_.Poll(poll_time_ms, SelectMode.SelectWrite);
                is_readable = client_socket_.Poll(poll_time_ms, SelectMode.SelectRead);
                is_error = client_socket_.Poll(poll_time_ms, SelectMode.SelectError);
            }
            catch (SocketException SCE)
            {
                MassLogger.LogError("Exception:" + SCE.ErrorCode);
                return SCE.ErrorCode;
            }
            return 0;
        }

        /// <summary>
        /// Called on the polling thread for each decoded frame.
        /// </summary>
        private void EnqueueMessage(MassRpcMessage rpc_msg)
        {
            incoming_mutex_.WaitOne();
            incoming_.Add(rpc_msg);
            incoming_mutex_.ReleaseMutex();
        }

        /// <summary>
        /// Snapshots and clears the queue under the lock, then runs handlers without it. A handler
        /// may therefore call CallRpc or take time without blocking the polling thread's enqueue.
        /// Messages with an unregistered name are logged and dropped.
        /// </summary>
        public void DispatchRpcCall()
        {
            incoming_mutex_.WaitOne();
            List<MassRpcMessage> batch_messages = new List<MassRpcMessage>(incoming_);
            incoming_.Clear();
            incoming_mutex_.ReleaseMutex();
            foreach (MassRpcMessage msg in batch_messages)
            {
                RpcParametersCodec codec = GetRpcParametersCodec(msg.MethodName);
                if (codec == null)
                {
                    MassLogger.LogError("Unknown method:" + msg.MethodName);
                    continue;
                }
                codec.MessageAction(msg.MethodParameters);                
            }
        }

        private RpcParametersCodec GetRpcParametersCodec(string methodName)
        {
            if (!rpc_methods_.ContainsKey(methodName))
            {
                MassLogger.LogError("Could not found rpc methods, name:" + methodName);
                return null;
            }
            return rpc_methods_[methodName];
        }

        /// <summary>
        /// The payload is an object array of the name and the argument array, so it serializes as a
        /// two-element MessagePack array, the layout RpcMessageFormatter reads. Nothing is sent
        /// until the polling thread finds the socket writable and the send buffer empty.
        /// </summary>
        public void CallRpc(string method, params object[] args)
        {
            object send_msg = new object[] { method, args };
            pending_mutex_.WaitOne();
            pending_msg_.Add(send_msg);
            pending_mutex_.ReleaseMutex();
        }

        /// <summary>
        /// Writes a 4-byte length prefix and the body at encode_buffer_pos, then advances it. When
        /// space is short, the buffer grows by the larger of the shortfall and 819,200. Example:
        /// with 819,200 bytes, 819,000 used and a 300-byte frame, the shortfall is 100, so the
        /// buffer grows to 1,638,400. encode_buffer is passed by ref, so a resize replaces
        /// sending_buffer_ itself.
        /// </summary>
        private void EncodeMessage(object content, ref byte[] encode_buffer, ref int encode_buffer_pos)
        {
            // The segment from SerializeUnsafe can be reused by the next serialize call, so it is
            // copied into the buffer before the next message is encoded.
            var body = MessagePackSerializer.SerializeUnsafe(content);
            uint msg_size = (uint)body.Count;
            byte[] len_data = BitConverter.GetBytes(msg_size);
            int pkg_size = len_data.Length + body.Count;
            int remaining = encode_buffer.Length - encode_buffer_pos;
            int extend_size = pkg_size - remaining;
            if (extend_size > 0)
            {
                if (extend_size > kStreamPreAllocateSize)
                {
                    Array.Resize(ref encode_buffer, encode_buffer.Length + extend_size);
                }
                else
                {
                    Array.Resize(ref encode_buffer, encode_buffer.Length + kStreamPreAllocateSize);
                }
            }
            len_data.CopyTo(encode_buffer, encode_buffer_pos);
            Array.Copy(body.Array, body.Offset, encode_buffer, encode_buffer_pos + len_data.Length, body.Count);
            encode_buffer_pos += len_data.Length + body.Count;
        }

        /// <summary>
        /// Dictionary.Add throws on a name registered twice. T becomes the parameter type decoded
        /// for frames with this name.
        /// </summary>
        public void RegisterRpcMethod<T>(string method_name, Action<T> method_handler)
        {
            rpc_methods_.Add(method_name, RpcParametersHelper.InstantiateHelper(method_handler));
        }
    }
}
