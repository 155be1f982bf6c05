/*
 * Owns the client's single network connection and links it to the Lua RPC layer. A lazily created
 * singleton builds the CNetClient, the dispatcher and a handler whose send delegate is
 * SendRpcData. Outgoing payloads get a length prefix, and their message type is chosen by size.
 * Incoming messages of the three matching types are read back with the same prefix width and
 * handed to the dispatcher. Init must run once the Lua environment exists and before traffic
 * arrives. Update only forwards to the client's Update.
 */
using UnityEngine;
using Lua;
using System;
using System.IO;
using XLua;

namespace Network
{
    internal class CGac2GasConnMgr
    {
        private static CGac2GasConnMgr connMgrInstance_;
        private CNetClient client_conn_;
        CLuaRpcDispatcher luarpc_dispatcher_;
        LuaRpcHandler luarpc_handler_;
        private CGac2GasConnMgr()
        {
            // 1024 * 256 is 262144.
            client_conn_ = new CNetClient(1024 * 256);

            luarpc_dispatcher_ = new CLuaRpcDispatcher();
            // Outgoing Lua RPC data reaches the wire only through this delegate.
            luarpc_handler_ = new LuaRpcHandler(SendRpcData);
        }

        public static CGac2GasConnMgr GetInstance()
        {
            if (connMgrInstance_ == null)
            {
                connMgrInstance_ = new CGac2GasConnMgr();
            }

            return connMgrInstance_;
        }

        public CLuaRpcDispatcher GetLuaRpcDispatcher()
        {
            return luarpc_dispatcher_;
        }

        public LuaRpcHandler GetLuaRpcHandler()
        {
            return luarpc_handler_;
        }

        public CNetClient GetClientConn()
        {
            return client_conn_;
        }

        public void Init()
        {
            luarpc_dispatcher_.SetLuaState(LuaBehaviour.GetLuaEnv().L);
            luarpc_dispatcher_.SetLuaRpcHandler(luarpc_handler_);

            // Called before the four SetMsgHandler registrations, and its argument equals their
            // count.
            client_conn_.SetMsgHandlerSize(4);          
            client_conn_.SetMsgHandler((int)NetworkMessage.NetMsg_Small_Message, OnSmallMessage);
            client_conn_.SetMsgHandler((int)NetworkMessage.NetMsg_Middle_Message, OnMiddleMessage);
            client_conn_.SetMsgHandler((int)NetworkMessage.NetMsg_Big_Message, OnBiglMessage);
            client_conn_.SetMsgHandler((int)NetworkMessageGas2Gac.Gas2Gac_Ping, OnGas2GacPing);

        }

        public void Update()
        {
            client_conn_.Update();
        }

        /// <summary>
        /// Returns the result of Connect.
        /// </summary>
        public bool ConnectGas(string ip, int port, ulong session_id = 0)
        {
            if (client_conn_.Connect(ip, port))
                return true;
            return false;
        }

        /// <summary>
        /// Shutdown is skipped when no connection is open, so calling this twice is harmless.
        /// </summary>
        public void ShutDownGas()
        {
            if (client_conn_.IsConnected())
                client_conn_.Shutdown();
        }

        /// <summary>
        /// Picks the smallest prefix that fits the length and writes it little-endian before the
        /// payload. For example, 200 bytes get a 1-byte prefix and Small, 1000 bytes a 2-byte
        /// prefix and Middle, and 70000 bytes a 4-byte prefix and Big.
        /// </summary>
        public static void SendRpcData(ulong conn_id, byte[] data)
        {
            if (GetInstance().GetClientConn() == null)
                return;
            MemoryStream memStream = new MemoryStream();
            BinaryWriter write = new BinaryWriter(memStream);

            if (data.Length <= byte.MaxValue)
            {
                write.Write((byte)(data.Length));
                write.Write(data);
                GetInstance().GetClientConn().Write((byte)NetworkMessage.NetMsg_Small_Message, memStream.ToArray());
            }
            else if (data.Length <= ushort.MaxValue)
            {
                write.Write((ushort)(data.Length));
                write.Write(data); 
                GetInstance().GetClientConn().Write((byte)NetworkMessage.NetMsg_Middle_Message, memStream.ToArray());
            }
            else
            {
                write.Write((uint)(data.Length));
                write.Write(data);
                GetInstance().GetClientConn().Write((byte)NetworkMessage.NetMsg_Big_Message, memStream.ToArray());
            }
        }

        /// <summary>
        /// Each receive handler reads a prefix as wide as the sender wrote for that type. It passes
        /// the width (1, 2 or 4) and connection id 0 to DispatcherMessage.
        /// </summary>
        private static int OnSmallMessage(BinaryReader data_reader)
        {
            byte data_len = data_reader.ReadByte();
            return connMgrInstance_.GetLuaRpcDispatcher().DispatcherMessage(0, data_reader, data_len, 1);
        }

        private static int OnMiddleMessage(BinaryReader data_reader)
        {
            UInt16 data_len = data_reader.ReadUInt16();
            return connMgrInstance_.GetLuaRpcDispatcher().DispatcherMessage(0, data_reader, data_len, 2);
        }

        private static int OnBiglMessage(BinaryReader data_reader)
        {
            UInt32 data_len = data_reader.ReadUInt32();
            return connMgrInstance_.GetLuaRpcDispatcher().DispatcherMessage(0, data_reader, data_len, 4);
        }

        /// <summary>
        /// Reads the 4-byte tick and returns 0 without passing it anywhere.
        /// </summary>
        private static int OnGas2GacPing(BinaryReader data_reader)
        {
            UInt32 ping_tick = data_reader.ReadUInt32();

            return 0;
        }
    }
}
