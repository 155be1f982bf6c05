/*
 * Bridges Lua scripts and a binary RPC message format in both directions. On the send side, each
 * registered function becomes a C closure in a global Lua table. Calling that closure from Lua
 * runs SendLuaRpc, which encodes a ushort rpc id followed by the typed arguments and hands the
 * bytes, with the connection id, to the LuaRpcHandler delegate. On the receive side,
 * DispatcherMessage reads a ushort id that indexes the receive list and decodes fields by that
 * entry's type string. It then calls the same-named function from the global receive table under a
 * logging error handler. SetLuaState must run before any table or function registration, and each
 * table name setter before functions are added to that table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using XLua;
using XLua.LuaDLL;
using UnityEngine;

using MiroLin;
using Network;

namespace Lua
{
    using Lua = XLua.LuaDLL.Lua;
    using LuaDLL = XLua.LuaDLL;

    class CLuaRpcDispatcher
    {
        /// <summary>
        /// Holds every dispatcher created and never removes any, so an instance's position here
        /// stays valid as its id. SendLuaRpc finds its dispatcher through this list because the Lua
        /// closure carries only numbers, not the C# object.
        /// </summary>
        static List<CLuaRpcDispatcher> dispatcher_list_ = new List<CLuaRpcDispatcher>();

        /// <summary>
        /// Index of this instance in dispatcher_list_, stored as the second upvalue of every send
        /// closure.
        /// </summary>
        private int dispatcher_id_;
        private IntPtr luastate_;
        /// <summary>
        /// Name of the Lua global table that holds the send closures; AddSendRpcLuaFunc looks the
        /// table up by this name on each call.
        /// </summary>
        private string send_rpc_table_;
        /// <summary>
        /// Name of the Lua global table searched, by function name, the first time each receive id
        /// arrives.
        /// </summary>
        private string recb_rpc_table_;

        /// <summary>
        /// Position in this list is the rpc id written at the front of each outgoing message, so
        /// reordering the AddSendRpcLuaFunc calls changes the ids sent.
        /// </summary>
        List<CRpcSendInfo> send_rpcfunc_list_ = new List<CRpcSendInfo>();
        /// <summary>
        /// Position in this list is the rpc id matched against the front of each incoming message.
        /// </summary>
        List<CRpcFunction> recv_rpcfunc_list_ = new List<CRpcFunction>();

        /// <summary>
        /// Registry reference to the error handler closure, created on first use and shared by all
        /// instances because it is static; -1 means not yet created.
        /// </summary>
        private static int luaerr_handler = -1;

        /// <summary>
        /// Receives each encoded outgoing message with its connection id; SendLuaRpc invokes it
        /// directly, so it must be set before Lua calls any send function.
        /// </summary>
        private LuaRpcHandler luarpc_handler_;

        /// <summary>
        /// Describes one outgoing RPC; the table name is used only in error messages.
        /// </summary>
        class CRpcSendInfo
        {
            private string rpctable_name_;      // rpc的表格名字
            private string func_name_;          // rpc的函数名字
            private string param_info_;         // rpc的参数列表

            public CRpcSendInfo(string rpctable_name, string func_name, string param_info)
            {
                rpctable_name_ = rpctable_name;
                func_name_ = func_name;
                param_info_ = param_info;
            }
            public string GetFuncName()
            {
                return func_name_;
            }
            public string GetParamInfo()
            {
                return param_info_;
            }
            public string GetRpcTable()
            {
                return rpctable_name_;
            }
        }
        /// <summary>
        /// Describes one incoming RPC. The Lua function is resolved lazily, and luafunc_ holds its
        /// registry reference: -1 until the first message for it arrives, and again after
        /// ClearRpcLuaFunc.
        /// </summary>
        class CRpcFunction
        {
            private int luafunc_;               // LUA
            private string func_name_;          // rpc的函数名字
            private string param_info_;         // rpc的参数列表
            public CRpcFunction(string func_name, string param_info)
            {
                func_name_ = func_name;
                param_info_ = param_info;
                luafunc_ = -1;
            }
            public string GetFuncName()
            {
                return func_name_;
            }
            public string GetParamInfo()
            {
                return param_info_;
            }
            public void SetLuaFunc(int nRef)
            {
                luafunc_ = nRef;
            }
            public int GetLuaFunc()
            {
                return luafunc_;
            }
        }

        //*****************************************************
        //                public methond 
        //*****************************************************
        public CLuaRpcDispatcher()
        {
            // Appending and then taking Count - 1 makes the id equal this instance's index, e.g. 2
            // for the third dispatcher created.
            dispatcher_list_.Add(this);
            dispatcher_id_ = dispatcher_list_.Count - 1;
        }

        /// <summary>
        /// Message handler passed to lua_pcall by DispatcherMessage: it logs the error value on top
        /// of the stack and returns no results, and the caller then discards whatever pcall left.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.Lua.LuaCSFunction))]
        static int LuaErrorHandler(IntPtr L)
        {
            Debug.LogError(LuaDLL.Lua.lua_tostring(L, -1));

            return 0;
        }

        /// <summary>
        /// Creates the handler closure and stores it in the registry only on the first call; later
        /// calls just push the same referenced closure.
        /// </summary>
        static void PushLuaErrorHandler(IntPtr L)
        {
            if (luaerr_handler < 0)
            {
                Lua.lua_pushcclosure(L, LuaErrorHandler, 0);
                luaerr_handler = LuaDLL.Lua.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
            }

            LuaDLL.Lua.xlua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, luaerr_handler);
        }

        /// <summary>
        /// True when at least size bytes remain unread, computed as the connection's received byte
        /// count minus the reader's position, so both must count from the same start. Example: 20
        /// received, position 15 and size 8 give 5 &lt; 8, so false.
        /// </summary>
        static bool CheckSize(BinaryReader data_reader, int size)
        {
            if (CGac2GasConnMgr.GetInstance().GetClientConn().GetRecvedSize() - (int)data_reader.BaseStream.Position < size)
            {
                return false;
            }
            return true;
        }



        //*****************************************************
        //                call lua functions
        //*****************************************************
        public void SetLuaState(IntPtr L)
        {
            // Every other method pushes onto this state, so it must be set before the table
            // setters, function registration or any dispatch.
            luastate_ = L;
        }

        public void SetLuaRpcHandler(LuaRpcHandler handler)
        {
            luarpc_handler_ = handler;
        }

        // 设置用于发送Rpc的表格名字
        public void SetSendRpcTable (string name)
        {
            // Assigns a fresh empty table to the global, replacing any table already under that
            // name along with the closures it held.
            Lua.lua_newtable(luastate_);
            Lua.xlua_setglobal(luastate_, name);
            send_rpc_table_ = name;
        }
        // 为发送表格现在函数
        public void AddSendRpcLuaFunc(string func_name, string param_info)
        {
            // Pushes the send table so the new closure can be stored in it below.
            Lua.xlua_getglobal(luastate_, send_rpc_table_);

            // The id is this entry's index, e.g. 0 for the first function added.
            int func_id = send_rpcfunc_list_.Count;
            CRpcSendInfo func_info = new CRpcSendInfo(send_rpc_table_, func_name, param_info);
            send_rpcfunc_list_.Add(func_info);

            // After these pushes the stack holds table, func_name, func_id and dispatcher_id.
            // lua_pushcclosure then takes the top two numbers as upvalues 1 and 2, leaving table,
            // func_name and closure.
            Lua.lua_pushstring(luastate_, func_name);
            Lua.lua_pushnumber(luastate_, func_id);
            Lua.lua_pushnumber(luastate_, dispatcher_id_);
            Lua.lua_pushcclosure(luastate_, SendLuaRpc, 2);
            // Sets table[func_name] to the closure, removing the name and closure from the stack.
            Lua.xlua_psettable(luastate_, -3);
            // Empties the whole Lua stack, which discards anything the caller had on it as well as
            // the table.
            Lua.lua_settop(luastate_, 0);
        }

        // 设置用于接收Rpc的表格名字
        public void SetRecvRpcTable(string name)
        {
            // Replaces any existing global of that name with an empty table. Lua must define the
            // receive functions in it before their RPC first arrives, because lookup happens on
            // first dispatch.
            Lua.lua_newtable(luastate_);
            Lua.xlua_setglobal(luastate_, name);
            recb_rpc_table_ = name;
        }

        // 为接受表格添加函数
        public void AddRecvRpcLuaFunc(string func_name, string param_info)
        {
            // The entry's index becomes its rpc id, so receive functions must be added in id
            // order; the Lua function itself is looked up only when the first message for it
            // arrives.
            recv_rpcfunc_list_.Add(new CRpcFunction(func_name, param_info));
        }

        public void ClearRpcLuaFunc()
        {
            // Releases every cached function reference, so the next message for each id looks the
            // function up again by name, for example after the receive table has been rebuilt.
            for(int i=0; i<recv_rpcfunc_list_.Count; ++i)
            {
                if (recv_rpcfunc_list_[i].GetLuaFunc() >= 0)
                {
                    LuaDLL.Lua.luaL_unref(luastate_, LuaIndexes.LUA_REGISTRYINDEX, recv_rpcfunc_list_[i].GetLuaFunc());
                    recv_rpcfunc_list_[i].SetLuaFunc(-1);
                }
            }
        }

        // 记录了所有的RPC接收函数信息，当收到rpc时，调用响应的函数
        public int DispatcherMessage(ulong conn_id, BinaryReader data_reader, uint data_size, int read_size)
        {
            // The whole message, data_size bytes counting the 2-byte id, must already be buffered
            // before anything is read; -10 reports that it is not.
            if (!CheckSize(data_reader, (int)data_size))
            {
                Debug.Log("Lua dispatch message remained size less than data_size");
                return -10;
            }

            // id
            ushort rpc_id = 0;      // 用了标志RPC表中函数的ID索引
            if (!CheckSize(data_reader, 2))
            {
                Debug.LogError("Lua dispatch message rpc_id error");
                return -1;
            }
            // The two-byte id indexes recv_rpcfunc_list_ directly; an id out of range falls
            // through to the end, where the message is skipped.
            rpc_id = data_reader.ReadUInt16();
            // read_size starts at the caller's count and grows by every byte consumed, so the
            // success return is that count plus the id and the decoded fields.
            read_size += 2;

            // function
            if (rpc_id < recv_rpcfunc_list_.Count)          // 超出范围说明ID无效
            {
                // 获得当前栈顶
                int stack_top = Lua.lua_gettop(luastate_);

                // 获得RPC函数信息
                CRpcFunction func_info = recv_rpcfunc_list_[rpc_id];    // 获得RPC信息
                string rpcfuc_name = func_info.GetFuncName();           // 函数名
                string param_info = func_info.GetParamInfo();           // 参数类型

                // One Lua argument per type character, e.g. "iS" gives two fields after the
                // connection id.
                int param_count = func_info.GetParamInfo().Length;
                int rpc_recv_func_ref = func_info.GetLuaFunc();         // RPC函数的引用


                // 开始的时候，rpc_recv_func_ref是-1，也就无法找到RPC函数，当第一次用这个函数的时候才从表中查找的
                // 存在table中的RPC就无法再次调用下次一次

                // 检查堆栈大小
                LuaDLL.Lua.lua_checkstack(luastate_, param_count + 5);
                // 注册错误处理函数
                PushLuaErrorHandler(luastate_);         // 注册LUA的报错/调试函数
                // Absolute stack index of the error handler, passed to lua_pcall so that errors
                // raised by the RPC function are logged.
                int handler_index = Lua.lua_gettop(luastate_);


                // First dispatch of this id: look the function up by name in the receive table and
                // cache a registry reference, so later dispatches skip the table lookup.
                if (rpc_recv_func_ref < 0)              // 没有设置RPC接受函数，则在指定的接收表中找
                {
                    Lua.xlua_getglobal(luastate_, recb_rpc_table_);
                    if (Lua.lua_istable(luastate_, -1))
                    {
                        // stack:  handler, rpc_table

                        Lua.lua_pushstring(luastate_, rpcfuc_name);
                        // stack:  handler, rpc_table, rpc_func_name
                        Lua.lua_rawget(luastate_, -2);
                        // stack:  handler, rpc_table, rpc_func

                        if (Lua.lua_isfunction(luastate_, -1))
                        {
                            // luaL_ref pops the function and keeps it alive in the registry, so
                            // later changes to the table entry do not affect this id until
                            // ClearRpcLuaFunc releases the reference.
                            rpc_recv_func_ref = Lua.luaL_ref(luastate_, LuaIndexes.LUA_REGISTRYINDEX);
                            func_info.SetLuaFunc(rpc_recv_func_ref);        // 保存起来

                            // Pops the receive table, leaving only the handler above stack_top.
                            Lua.lua_pop(luastate_, 1);
                        }
                        else
                        {
                            // Restoring stack_top removes the handler and anything pushed since;
                            // each error return below does the same before logging.
                            Lua.lua_settop(luastate_, stack_top);
                            Debug.LogError(string.Format("error! cann't find Rpc receive function {0}.{1}", recb_rpc_table_, rpcfuc_name));
                            return -4;
                        }
                    }
                    else
                    {
                        Lua.lua_settop(luastate_, stack_top);
                        Debug.LogError(string.Format("error! cann't find Rpc receive table {0}.", recb_rpc_table_));
                        return -3;
                    }
                }

                // stack: handler

                // 检测RPC_LUA_FUC是否存在
                LuaDLL.Lua.xlua_rawgeti(luastate_, LuaIndexes.LUA_REGISTRYINDEX, rpc_recv_func_ref);
                // Also covers a cached reference that no longer holds a function.
                if (!Lua.lua_isfunction(luastate_, -1))
                {
                    Lua.lua_settop(luastate_, stack_top);
                    Debug.LogError(string.Format("error! cann't find Rpc receive function {0}.{1}.", recb_rpc_table_, rpcfuc_name));
                    return -5;
                }

                // stack: handler, rpc_func

                // 压入第一个参数
                Lua.lua_pushnumber(luastate_, conn_id);

                // stack: handler, rpc_func, conn_id

                // 根据LUA里RPC函数的参数类型，从流里取参数，放到LUA栈里
                for (int i=1; i<=param_count; ++i)
                {
                    // Field i uses type character i - 1, and fields are read back to back in type
                    // string order with no padding.
                    char arg_type = param_info[i - 1];
                    switch (arg_type)
                    {
                        case 'b':                       // bool
                            {
                                // Each case checks that its bytes are buffered before reading; on
                                // a short message it returns -6, with the reader already past any
                                // earlier fields.
                                if (!CheckSize(data_reader, 1))
                                {
                                    Lua.lua_settop(luastate_, stack_top);
                                    Debug.LogError(string.Format("error! Rpc receive function {0}.{1} index {2} param size error.", recb_rpc_table_, rpcfuc_name, i));
                                    return -6;
                                }
                                // One byte, where any nonzero value reads as true.
                                bool value = data_reader.ReadBoolean();
            
                                Lua.lua_pushboolean(luastate_, value);
                                read_size += 1;
                            }
                            break;

                        case 'c':                       // char
                            {
                                if (!CheckSize(data_reader, 1))
                                {
                                    Lua.lua_settop(luastate_, stack_top);
                                    Debug.LogError(string.Format("error! Rpc receive function {0}.{1} index {2} param size error.", recb_rpc_table_, rpcfuc_name, i));
                                    return -6;
                                }
                                // BinaryReader.ReadChar decodes a UTF-8 character, so it can
                                // consume more than one byte.
                                long char_start = data_reader.BaseStream.Position;
                                double value = data_reader.ReadChar();

                                Lua.lua_pushnumber(luastate_, value);
                                // Counts the bytes ReadChar actually consumed, e.g. 3 for a
                                // character encoded in three UTF-8 bytes.
                                read_size += (int)(data_reader.BaseStream.Position - char_start);
                            }
                            break;

                        case 'C':                       // uchar
                            {
                                if (!CheckSize(data_reader, 1))
                                {
                                    Lua.lua_settop(luastate_, stack_top);
                                    Debug.LogError(string.Format("error! Rpc receive function {0}.{1} index {2} param size error.", recb_rpc_table_, rpcfuc_name, i));
                                    return -6;
                                }
                                // Unsigned 0 to 255; Lua receives every numeric field as a number
                                // pushed from a double.
                                double value = data_reader.ReadByte();

                                Lua.lua_pushnumber(luastate_, value);
                                read_size += 1;
                            }
                            break;

                        case 'h':                       // short
                            {
                                if (!CheckSize(data_reader, 2))
                                {
                                    Lua.lua_settop(luastate_, stack_top);
                                    Debug.LogError(string.Format("error! Rpc receive function {0}.{1} index {2} param size error.", recb_rpc_table_, rpcfuc_name, i));
                                    return -6;
                                }
                                // Little-endian, as BinaryReader always reads.
                                double value = data_reader.ReadInt16();

                                Lua.lua_pushnumber(luastate_, value);
                                read_size += 2;
                            }
                            break;

                        case 'H':                       // ushort
                            {
                                if (!CheckSize(data_reader, 2))
                                {
                                    Lua.lua_settop(luastate_, stack_top);
                                    Debug.LogError(string.Format("error! Rpc receive function {0}.{1} index {2} param size error.", recb_rpc_table_, rpcfuc_name, i));
                                    return -6;
                                }
                                double value = data_reader.ReadUInt16();

                                Lua.lua_pushnumber(luastate_, value);
                                read_size += 2;
                            }
                            break;

                        case 'i':                       // int
                            {
                                if (!CheckSize(data_reader, 4))
                                {
                                    Lua.lua_settop(luastate_, stack_top);
                                    Debug.LogError(string.Format("error! Rpc receive function {0}.{1} index {2} param size error.", recb_rpc_table_, rpcfuc_name, i));
                                    return -6;
                                }
                                double value = data_reader.ReadInt32();

                                Lua.lua_pushnumber(luastate_, value);
                                read_size += 4;
                            }
                            break;

                        case 'I':                       // uint
                            {
                                if (!CheckSize(data_reader, 4))
                                {
                                    Lua.lua_settop(luastate_, stack_top);
                                    Debug.LogError(string.Format("error! Rpc receive function {0}.{1} index {2} param size error.", recb_rpc_table_, rpcfuc_name, i));
                                    return -6;
                                }
                                // Every uint fits exactly in a double, so values up to 4294967295
                                // reach Lua unchanged.
                                double value = data_reader.ReadUInt32();

                                Lua.lua_pushnumber(luastate_, value);
                                read_size += 4;
                            }
                            break;

                        case 'd':                       // double
                            {
                                if (!CheckSize(data_reader, 8))
                                {
                                    Lua.lua_settop(luastate_, stack_top);
                                    Debug.LogError(string.Format("error! Rpc receive function {0}.{1} index {2} param size error.", recb_rpc_table_, rpcfuc_name, i));
                                    return -6;
                                }
                                double value = data_reader.ReadDouble();

                                Lua.lua_pushnumber(luastate_, value);
                                read_size += 8;
                            }
                            break;

                        case 's':                       // string <= 255
                            {
                                if (!CheckSize(data_reader, 1))                 // len
                                {
                                    Lua.lua_settop(luastate_, stack_top);
                                    Debug.LogError(string.Format("error! Rpc receive function {0}.{1} index {2} param size error.", recb_rpc_table_, rpcfuc_name, i));
                                    return -6;
                                }
								// The length prefix is one unsigned byte, so at most 255 bytes of
								// UTF-8 follow; e.g. prefix 5 followed by the bytes of "hello".
								byte msg_size = data_reader.ReadByte();
                                // A zero length passes this check and yields an empty string.
                                if (!CheckSize(data_reader, msg_size))         // read
                                {
                                    Lua.lua_settop(luastate_, stack_top);
                                    Debug.LogError(string.Format("error! Rpc receive function{0}.{1} index {2} param size error.", recb_rpc_table_, rpcfuc_name, i));
                                    return -6;
                                }

                                byte[] data = data_reader.ReadBytes(msg_size);
                                // Invalid UTF-8 does not throw here; Encoding.UTF8 substitutes
                                // replacement characters.
                                string str = Encoding.UTF8.GetString(data);
                                Lua.lua_pushstring(luastate_, str);
                                // Consumed bytes are the prefix plus the payload, e.g. 1 + 5 = 6
                                // for "hello".
                                read_size += 1;
                                read_size += data.Length;
                            }
                            break;

                        case 'S':                       // string <= 65535
                            {
                                if (!CheckSize(data_reader, 2))                 // len
                                {
                                    Lua.lua_settop(luastate_, stack_top);
                                    Debug.LogError(string.Format("error! Rpc receive function {0}.{1} index {2} param size error.", recb_rpc_table_, rpcfuc_name, i));
                                    return -6;
                                }
                                // Two-byte little-endian length, so up to 65535 bytes follow.
                                ushort msg_size = data_reader.ReadUInt16();
                                if (!CheckSize(data_reader, msg_size))         // read
                                {
                                    Lua.lua_settop(luastate_, stack_top);
                                    Debug.LogError(string.Format("error! Rpc receive function {0}.{1} index {2} param size error.", recb_rpc_table_, rpcfuc_name, i));
                                    return -6;
                                }

                                byte[] data = data_reader.ReadBytes(msg_size);
                                string str = Encoding.UTF8.GetString(data);
                                Lua.lua_pushstring(luastate_, str);
                                // E.g. 2 + 300 = 302 bytes for a 300-byte string.
                                read_size += 2;
                                read_size += data.Length;
                            }
                            break;

                        default:                        // unknown
                            // An unknown character means the registered type string is invalid,
                            // not the message, so dispatch stops with -8.
                            Lua.lua_settop(luastate_, stack_top);
                            Debug.LogError(string.Format("error! Rpc receive function {0}.{1} index {2} param regist type is invalid.", recb_rpc_table_, rpcfuc_name, i));
                            return -8;
                    }
                }

                // stack: handler, rpc_func, conn_id, param1, ..., paramN

                // 调用RPC对应的LUA函数
                Lua.lua_pcall(luastate_, param_count + 1, 0, handler_index);

                // nargs is param_count + 1 because the connection id is the first argument.
                // Restoring stack_top removes the handler and whatever pcall left, whether the
                // call succeeded or failed.
                Lua.lua_settop(luastate_, stack_top);
                // Example: a starting count of 0, the 2-byte id and "iS" with a 4-byte string give
                // 0 + 2 + 4 + 2 + 4 = 12.
                return read_size;
            }
            // Unknown id: the rest of the message is skipped rather than decoded.
            Debug.LogError(string.Format("Lua dispatch message Rpc ID error! Connect: {0} RpcID: {1} / {2}", conn_id, rpc_id, recv_rpcfunc_list_.Count));
            // data_size includes the 2-byte id already read, so data_size - 2 bytes of the message
            // remain.
            data_reader.BaseStream.Seek(data_size - 2, SeekOrigin.Current);
            // Example: read_size 6 after the id and data_size 10: the seek moves 8 bytes and the
            // return is 6 - 2 + 10 = 14, the caller's starting 4 plus the whole message.
            return read_size - 2 + (int)data_size;
        }

        /// <summary>
        /// C closure behind every send function. Upvalue 1 is the rpc id and upvalue 2 the
        /// dispatcher id; Lua calls it as f(conn_id, args...) and gets no results back on any path,
        /// since errors are only logged.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.Lua.LuaCSFunction))]
        static int SendLuaRpc(IntPtr L)
        {
            // Upvalues were pushed as Lua numbers, so both ids are converted back from doubles.
            ushort rpc_id = (ushort)Lua.lua_tonumber(L, Lua.lua_upvalueindex(1));
            int dispatcher_id = (int)Lua.lua_tonumber(L, Lua.lua_upvalueindex(2));
            CLuaRpcDispatcher dispatcher = dispatcher_list_[dispatcher_id];

            if (rpc_id >= dispatcher.send_rpcfunc_list_.Count)
            {
                Debug.LogError(string.Format("Call Rpc faild! Rpc ID error! {0} / {1}", rpc_id, dispatcher.send_rpcfunc_list_.Count));
                return 0;
            }

            CRpcSendInfo rpc_info = dispatcher.send_rpcfunc_list_[rpc_id];
            string param_info = rpc_info.GetParamInfo();
            string rpc_table = rpc_info.GetRpcTable();
            string rpc_func = rpc_info.GetFuncName();

            // stack : conn_id
            if (!Lua.lua_isnumber(L, 1))
            {
                Debug.LogError(string.Format("Call Rpc {0}.{1} faild! Connect ID is not number.", rpc_table, rpc_func));
                return 0;
            }


            // 把参数写入流
            MemoryStream msg_stream = new System.IO.MemoryStream();
            // The message starts with the ushort rpc id, little-endian, followed by each field in
            // type string order; this is the same layout DispatcherMessage reads.
            BinaryWriter msg_writer = new BinaryWriter(msg_stream);
            msg_writer.Write(rpc_id);

            // Stack positions 2 to N+1 hold the typed arguments; position 1 holds the connection
            // id. Arguments past N+1 are left unread, as Lua leaves extra arguments.
            for (int i=2; i<=param_info.Length + 1; ++i)
            {
                // An explicit nil is rejected here, and a missing argument fails its case's type
                // check instead. Indexes in these messages are stack positions, so the first field
                // is reported as 2.
                if (Lua.lua_isnil(L, i))
                {
                    Debug.LogError(string.Format("call Rpc {0}.{1} faild! index {2} param is nil.", rpc_table, rpc_func, i));
                    return 0;
                }

                // Stack index i maps to type character i - 2, e.g. the argument at index 2 uses
                // character 0.
                char arg_type = param_info[i - 2];
                switch (arg_type)
                {
                    case 'b':               // bool
                        if (Lua.lua_isboolean(L, i))
                        {
                            bool value = Lua.lua_toboolean(L, i);
                            msg_writer.Write(value);
                        }
                        else
                        {
                            Debug.LogError(string.Format("Call Rpc {0}.{1} faild! index {2} param is not boolean.", rpc_table, rpc_func, i));
                            return 0;
                        }
                        break;

                    case 'c':               // char
                        // lua_isnumber also accepts strings that convert to numbers, such as "42".
                        if (Lua.lua_isnumber(L, i))
                        {
                            // For an in-range value, the cast drops the fractional part, e.g. 3.9
                            // becomes 3.
                            char value = (char)Lua.lua_tonumber(L, i);
                            // BinaryWriter writes a char in its UTF-8 encoding, so values above
                            // 127 take more than one byte.
                            msg_writer.Write(value);
                        }
                        else
                        {
                            Debug.LogError(string.Format("Rpc function {0}.{1} index {2} param is not number.", rpc_table, rpc_func, i));
                            return 0;
                        }
                        break;

                    case 'C':               // uchar
                        if (Lua.lua_isnumber(L, i))
                        {
                            byte value = (byte)Lua.lua_tonumber(L, i);
                            msg_writer.Write(value);
                        }
                        else
                        {
                            Debug.LogError(string.Format("Rpc function {0}.{1} index {2} param is not number.", rpc_table, rpc_func, i));
                            return 0;
                        }
                        break;

                    case 'h':               // short
                        if (Lua.lua_isnumber(L, i))
                        {
                            short value = (short)Lua.lua_tonumber(L, i);
                            msg_writer.Write(value);
                        }
                        else
                        {
                            Debug.LogError(string.Format("Rpc function {0}.{1} index {2} param is not number.", rpc_table, rpc_func, i));
                            return 0;
                        }
                        break;

                    case 'H':               // ushort
                        if (Lua.lua_isnumber(L, i))
                        {
                            ushort value = (ushort)Lua.lua_tonumber(L, i);
                            msg_writer.Write(value);
                        }
                        else
                        {
                            Debug.LogError(string.Format("Rpc function {0}.{1} index {2} param is not number.", rpc_table, rpc_func, i));
                            return 0;
                        }
                        break;

                    case 'i':               // int
                        if (Lua.lua_isnumber(L, i))
                        {
                            int value = (int)Lua.lua_tonumber(L, i);
                            msg_writer.Write(value);
                        }
                        else
                        {
                            Debug.LogError(string.Format("Rpc function {0}.{1} index {2} param is not number.", rpc_table, rpc_func, i));
                            return 0;
                        }
                        break;

                    case 'I':               // uint
                        if (Lua.lua_isnumber(L, i))
                        {
                            uint value = (uint)Lua.lua_tonumber(L, i);
                            msg_writer.Write(value);
                        }
                        else
                        {
                            Debug.LogError(string.Format("Rpc function {0}.{1} index {2} param is not number.", rpc_table, rpc_func, i));
                            return 0;
                        }
                        break;

                    case 'd':               // double
                        if (Lua.lua_isnumber(L, i))
                        {
                            // Written as 8 bytes.
                            double value = Lua.lua_tonumber(L, i);
                            msg_writer.Write(value);
                        }
                        else
                        {
                            Debug.LogError(string.Format("Rpc function {0}.{1} index {2} param is not number.", rpc_table, rpc_func, i));
                            return 0;
                        }
                        break;

                    case 's':               // string <= 255
                        // lua_isstring is also true for numbers, which lua_tostring turns into
                        // text, e.g. 12 becomes "12".
                        if (Lua.lua_isstring(L, i))
                        {
                            String value = Lua.lua_tostring(L, i);
                            byte[] data = Encoding.UTF8.GetBytes(value);
                            // The limit counts UTF-8 bytes, not characters; e.g. 100 characters of
                            // three bytes each make 300 bytes and are rejected.
                            if (data.Length > 255)
                            {
                                Debug.LogError(string.Format("rpc function {0}.{1} index {2} string is longer than {3}.", rpc_table, rpc_func, i, 255));
                                return 0;
                            }
                            // One-byte length prefix, matching the 's' case in DispatcherMessage.
                            msg_writer.Write((Byte)(data.Length));
                            msg_writer.Write(data);
                        }
                        else
                        {
                            Debug.LogError(string.Format("rpc function {0}.{1} index {2} param is not string.", rpc_table, rpc_func, i));
                            return 0;
                        }
                        break;

                    case 'S':
                        if (Lua.lua_isstring(L, i))
                        {
                            String value = Lua.lua_tostring(L, i);
                            byte[] data = Encoding.UTF8.GetBytes(value);
                            if (data.Length > 65535)
                            {
                                Debug.LogError(string.Format("rpc function {0}.{1} index {2} string is longer than {3}.", rpc_table, rpc_func, i, 65535));
                                return 0;
                            }
                            // Two-byte length prefix, matching the 'S' case in DispatcherMessage.
                            msg_writer.Write((ushort)(data.Length));
                            msg_writer.Write(data);
                        }
                        else
                        {
                            Debug.LogError(string.Format("rpc function {0}.{1} index {2} param is not string.", rpc_table, rpc_func, i));
                            return 0;
                        }
                        break;

                    default:
                        Debug.LogError(string.Format("call Rpc {0}.{1} faild! index {2} param regist type is invalid.", rpc_table, rpc_func, i));
                        return 0;
                }
            }

            // Reached only after every field has been encoded, so a rejected call never reaches
            // the handler.
            ulong conn_id = (ulong)Lua.lua_tonumber(L, 1);

            // ToArray returns a copy of the bytes written, so the handler gets a buffer separate
            // from the stream.
            dispatcher.luarpc_handler_.Invoke(conn_id, msg_stream.ToArray());

            return 0;
        }

    }
}
