/**
描述: 非 U3D 具体功能，需要与 Lua 进行交互的。在这里提供统一的对外接口。
*/

using UnityEngine;
using XLua;
using System;

namespace MiroLin
{
    public class LuaDataMgr
    {
        /// <summary>
        /// Holds the Lua global setfenv, fetched from LuaBehaviour.GetLuaEnv on first read, so an
        /// environment must exist by then; later reads return the same delegate.
        /// </summary>
        private static Func<LuaFunction, LuaTable, LuaFunction> mSetfenv;
        public static System.Func<LuaFunction, LuaTable, LuaFunction>   setfenv
        {
            get
            {
                if (mSetfenv == null)
                {
                    mSetfenv = LuaBehaviour.GetLuaEnv().Global.Get<Func<LuaFunction, LuaTable, LuaFunction>>("setfenv");
                }
                return mSetfenv;
            }
        }

        /// <summary>
        /// Returns 0 when unreachable, 1 over a local area network, and 2 for anything else, which
        /// in Unity means carrier data.
        /// </summary>
        public static int GetNetWorkState()
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                return 0;
            }
            else if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                return 1;
            }
            else
            {
                return 2;
            }
        }

    }
}
