/*
 * Polls a TCP connection each frame and cuts the incoming byte stream into messages. Each message
 * starts with an id byte and its bitwise complement; the NetMessageFunc registered for that id
 * reads the rest and reports success or failure. Write sends the same two-byte header before its
 * payload. Received bytes collect in a fixed-size buffer, and those consumed by handlers are
 * removed by shifting the remainder to the front. Connection, connect failure and disconnection
 * are reported to the object held in the Lua global Gac2GasConnection, and SetMsgHandlerSize must
 * run before handlers are set or data is dispatched.
 */
using System;
using System.IO;
using System.Net.Sockets;

using UnityEngine;

using MiroLin;
using XLua;

namespace Network
{
    class CNetClient
    {
        /// <summary>
        /// Null while disconnected; Shutdown and a failed Connect both reset it.
        /// </summary>
        Socket socket_;

        /// <summary>
        /// Fixed capacity, so a single message must fit in it whole before it can be dispatched.
        /// </summary>
        int buffer_size_;
        /// <summary>
        /// Count of bytes at the front of recv_buffer_ that have been received but not yet consumed
        /// by a handler.
        /// </summary>
        int recv_size_;
        Byte[] recv_buffer_;

        /// <summary>
        /// Handler table indexed by message id; its length bounds the ids that DoDispatch accepts.
        /// </summary>
        NetMessageFunc[] msg_list = null;

        //********************************************************************************
        //                  public methond
        //*********************************************************************************/
        public CNetClient(int buffer_size)
        {
            buffer_size_ = buffer_size;
            recv_size_ = 0;
            recv_buffer_ = new byte[buffer_size];
        }

        public bool Connect(string ip, int port)
        {
            if (socket_ != null)
            {
                // Closing an open socket first also reports a disconnect to Lua before the new
                // attempt.
                if (socket_.Connected)
                {
                    Shutdown();
                }
            }

            Debug.Log(string.Format("[Network] Connecting: {0}:{1}", ip, port));

            try
            {
                socket_ = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // Connect blocks until it succeeds or fails; the socket is switched to
                // non-blocking only afterwards, for Update and Write.
                socket_.Connect(ip, port);
                // Discards bytes left over from a previous connection.
                recv_size_ = 0;
                socket_.Blocking = false;
            }
            catch (SocketException e)
            {
                Debug.LogError(string.Format("[Network] Connect Error: {0}", e.NativeErrorCode));
                socket_.Close();
                socket_ = null;

                GameRuntime.LuaComponent sys = GameEntry.Lua;
                IGac2GasConnMgr connMgr = sys.GetLuaEnv().Global.Get<IGac2GasConnMgr>("Gac2GasConnection");
                // Lua receives the native socket error code.
                connMgr.OnConnectFailed(e.NativeErrorCode);

                return false;
            }

            Debug.Log(string.Format("[Network] Connected: {0}:{1}", ip, port));

            GameRuntime.LuaComponent sys_ = GameEntry.Lua;
            IGac2GasConnMgr connMgr_ = sys_.GetLuaEnv().Global.Get<IGac2GasConnMgr>("Gac2GasConnection");
            connMgr_.OnConnected();

            return true;
        }

        ///
        //
        // 设置网络消息处理器的大小
        // @param size 消息函数最大长度
        ///
        public void SetMsgHandlerSize(int size)
        {
            if (msg_list == null)
            {
                msg_list = new NetMessageFunc[size];
            }
            else
            {
                // Array.Resize keeps existing handlers up to the new size; when growing, the new
                // slots are null.
                Array.Resize(ref msg_list, size);
            }
        }

        ///
        //
        // 设置特定消息的消息处理器
        // @param msg_id 消息号
        // @param handler 消息函数
        //
        public void SetMsgHandler(int msg_id, NetMessageFunc handler)
        {
            // Ids beyond the table, or a table not yet created, are ignored without a message.
            if (msg_list != null && msg_list.Length > msg_id)
            {
                msg_list[msg_id] = handler;
            }
        }

        // 更新
        public void Update()
        {
            try
            {
                if (socket_ != null && socket_.Connected)
                {
                    // Reads into the free space after the buffered bytes. With nothing to read,
                    // the non-blocking socket throws WouldBlock, which the catch below ignores.
                    int size = socket_.Receive(recv_buffer_, recv_size_, buffer_size_ - recv_size_, SocketFlags.None);
                    // Nothing read means the peer closed the connection, or that one message fills
                    // the whole buffer and can never complete.
                    if (size == 0)
                    {
                        Shutdown();
                        return;
                    }
                    recv_size_ += size;

                    if (recv_size_ > 0)
                    {
                        DoDispatch();
                    }
                }
            }
            catch (SocketException e)
            {
                // WouldBlock and Interrupted are expected on a non-blocking socket; any other
                // error closes the connection.
                if (e.SocketErrorCode != SocketError.WouldBlock && e.SocketErrorCode != SocketError.Interrupted)
                {
                    Debug.LogError(string.Format("[Network] Received Error: {0}", e.NativeErrorCode));
                    Shutdown();
                }
            }
            catch (ObjectDisposedException e_)
            {
                Debug.Log("[Network] Romote Connect Disconnect");
                Shutdown();
            }
        }

        // 发送数据
        public int Write(Byte msg_id, byte[] data)
        {
            int count = 0;
            try
            {
                if (socket_ != null && socket_.Connected)
                {
                    // Frame layout is the id byte, its complement, then the payload; e.g. id 5 is
                    // sent as 5 then 250.
                    MemoryStream ms = new MemoryStream();
                    BinaryWriter writer = new BinaryWriter(ms);
                    writer.Write(msg_id);
                    writer.Write((Byte)~msg_id);
                    if (data != null)
                    {
                        writer.Write(data);
                    }

                    // Returns the byte count Send accepted, which on a non-blocking socket can be
                    // less than the frame; 0 when not connected or after an ignored error.
                    count = socket_.Send(ms.ToArray(), 0, (int)ms.Length, SocketFlags.None);
                }
            }
            catch (SocketException e)
            {
                if (e.SocketErrorCode != SocketError.WouldBlock && e.SocketErrorCode != SocketError.Interrupted)
                {
                    Debug.LogError(string.Format("[Network] Send Error: {0}", e.NativeErrorCode));
                    Shutdown();
                }
            }
            catch (ObjectDisposedException e_)
            {
                Debug.Log("[Network] Romote Connect Disconnect");
                Shutdown();
            }

            return count;
        }

        public void Shutdown()
        {
            try
            {
                if (socket_ != null)
                {
                    // Only an existing socket triggers OnDisConnected and is then cleared, so
                    // repeated calls report the disconnect once.
                    socket_.Shutdown(SocketShutdown.Both);
                    socket_.Close();
                    socket_ = null;

                    GameRuntime.LuaComponent sys = GameEntry.Lua;
                    IGac2GasConnMgr connMgr = sys.GetLuaEnv().Global.Get<IGac2GasConnMgr>("Gac2GasConnection");
                    connMgr.OnDisConnected();
                }
            }
            catch (ObjectDisposedException e)
            {
                Debug.Log("[Network] Shutdown Error");
            }
        }

        //*********************************************************************************
        //                  Private methond
        //*********************************************************************************/
        private void DoDispatch()
        {
            if (socket_ != null && socket_.Connected)
            {
                // The reader wraps the received bytes only, so its Position is an offset from the
                // start of the unprocessed data and a handler cannot read past them.
                MemoryStream ms = new MemoryStream(recv_buffer_, 0, recv_size_);
                BinaryReader reader = new BinaryReader(ms);

                int processed_size = 0;
                // At least the two header bytes must remain beyond what handlers have already
                // consumed.
                while (recv_size_ - processed_size >= 2)		// msgid + check_id
                {
                    Byte msg_id = reader.ReadByte();
                    Byte check_id = reader.ReadByte();

                    // The check byte must be the complement of the id: for id 5 it is 250, because
                    // ~250 as a byte is 5. A mismatch means the stream is out of step, so the
                    // connection is closed.
                    if (msg_id != (byte)~check_id)
                    {
                        Debug.LogError(string.Format("[Network] MsgHandler msg_id Error! msg_id = {0} check_id = {1}", msg_id, check_id));
                        Shutdown();
                        return;
                    }

                    // msg_list must already exist, and SetMsgHandlerSize decides how many ids are
                    // valid.
                    if (msg_id >= msg_list.Length)
                    {
                        Debug.LogError(string.Format("[Network] Dispatch msg_id Error: {0}, {1}", msg_list.Length, msg_id));
                        Shutdown();
                        return;
                    }

                    NetMessageFunc handler = msg_list[msg_id];
                    if (handler == null)
                    {
                        Debug.LogError(string.Format("[Network] Dispatch Cann't Find MsgHandler: {0}, {1}", msg_list.Length, msg_id));
                        Shutdown();
                        return;
                    }

                    // 执行消息处理函数返回成功处理的大小
                            
                    int msg_size;
                    try
                    {
                        // The handler reads the body from this same reader. Only the sign of its
                        // result is used; progress is taken from the reader's position.
                        msg_size = handler(reader);
                    }
                    catch (EndOfStreamException)
                    {
                        // The rest of the body has not arrived yet.
                        msg_size = -1;
                    }
                    // On failure processed_size stays at the end of the previous message, so the
                    // next Update parses this message again from its id once more bytes have
                    // arrived.
                    if (msg_size < 0)		// 处理出错
                    {
                        break;
                    }

                    // 记录消息处理的位置
                    // 说明整条消息被处理了
                    processed_size = (int)reader.BaseStream.Position;
                }

                if (processed_size > 0)
                {
                    if (processed_size > recv_size_)         // 不应该发生
                    {
                        Debug.LogError(string.Format("processed_size > recv_size_ {0} , {1}", processed_size, recv_size_));
                        Shutdown();
                        return;
                    }

                    if (recv_size_ - processed_size > 0)		// 还有未处理完的数据存在
                    {
                        // memove
                        Array.Copy(recv_buffer_, processed_size, recv_buffer_, 0, recv_size_ - processed_size);
                        // Example: 10 bytes buffered and 6 consumed, so the last 4 move to the
                        // front and recv_size_ becomes 4; Array.Copy handles the overlapping
                        // ranges.
                        recv_size_ = recv_size_ - processed_size;
                    }
                    else                                    // 全部数据都被处理了
                    {
                        recv_size_ = 0;
                    }
                }
            }
        }

        public bool IsConnected()
        {
            if (socket_ != null && socket_.Connected)
            {
                return true;
            }

            return false;
        }

        ///
        //
        // 获得接收量
        // @return 获得接收到的数据量
        ///
        public int GetRecvedSize()
        {
            // Counted from the buffer start, so during DoDispatch it still includes bytes consumed
            // earlier in the same pass; subtracting the reader's position gives the bytes left
            // unread.
            return recv_size_;
        }
    }
}
