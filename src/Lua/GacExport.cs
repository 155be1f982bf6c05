/*
 * Static functions exposed to Lua through xLua's LuaCallCSharp. Most forward to the
 * CGac2GasConnMgr singleton: connecting, shutting down, and registering the Lua tables and
 * functions that its RPC dispatcher sends and receives with. InitCSharpLuaRpc binds Gac2GasRpc to
 * the Lua gac2gas table. The platform checks return fixed values rather than querying the runtime.
 */
using UnityEngine;
using UnityEngine.Networking;
using XLua;
using Lua;
using Network;
using System.Security.Cryptography;

namespace Lua
{
    [LuaCallCSharp]
    public class GacExport
    {

        /// <summary>
        /// Returns the result of CNetClient.Connect unchanged.
        /// </summary>
        public static bool Connnet(string ip, int port)
        {
            return CGac2GasConnMgr.GetInstance().ConnectGas(ip, port);
        }

        public static void ShutDown()
        {
            CGac2GasConnMgr.GetInstance().ShutDownGas();
        }

        public static void SetSendRpcTable( string name)
        {
            CGac2GasConnMgr.GetInstance().GetLuaRpcDispatcher().SetSendRpcTable(name);
        }

        /// <summary>
        /// param_info is passed through to the dispatcher as an untouched string.
        /// </summary>
        public static void AddSendRpcLuaFunc(string func_name, string param_info)
        {
            CGac2GasConnMgr.GetInstance().GetLuaRpcDispatcher().AddSendRpcLuaFunc(func_name, param_info);
        }

        public static void SetRecvRpcTable( string name)
        {
            CGac2GasConnMgr.GetInstance().GetLuaRpcDispatcher().SetRecvRpcTable(name);
        }

        public static void AddRecvRpcLuaFunc(string func_name, string param_info)
        {
            CGac2GasConnMgr.GetInstance().GetLuaRpcDispatcher().AddRecvRpcLuaFunc(func_name, param_info);
        }

        /// <summary>
        /// Must be called from Lua only after the gac2gas table exists.
        /// </summary>
        public static void InitCSharpLuaRpc()
        {
            Gac2GasRpc.Instance.Init();
        }

        /// <summary>
        /// Returns Unity's deviceUniqueIdentifier as is.
        /// </summary>
        public static string GetDeviceID()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }

        public static bool IsAndroid()
        {
            return true;
        }

        public static bool IsIOS()
        {
            return false;
        }
    }
}
