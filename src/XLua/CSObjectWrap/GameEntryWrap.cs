/*
 * Exposes the static GameEntry members to Lua scripts through xLua. __Register builds the class
 * table with eight read-only static getters, and no instance methods, fields or properties. Every
 * getter callback forwards to PushValue. PushValue reads the member, pushes it onto the Lua stack
 * and turns any C# exception into a Lua error. Lua code can also build a GameEntry by calling the
 * class table with no arguments.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class GameEntryWrap
    {
        public static void __Register(IntPtr L)
        {
            // The translator for this Lua state converts values between C# and Lua for every push
            // below.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(GameEntry);
            // All the counts are zero, because GameEntry exposes nothing on instances, but the
            // Begin/End pair must still run to create the instance metatable.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // The 8 matches the eight getter registrations that follow, and each RegisterFunc must
            // fall between BeginClassRegister and EndClassRegister.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 8, 0);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Base", _g_get_Base);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Download", _g_get_Download);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Event", _g_get_Event);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Lua", _g_get_Lua);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "ObjectPool", _g_get_ObjectPool);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Resource", _g_get_Resource);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Procedure", _g_get_Procedure);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Mass", _g_get_Mass);
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// This attribute lets AOT builds hand the static method to native Lua as a callback.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A Lua __call on the class table passes the table itself as the first argument,
                // so a stack of exactly one value means the script supplied no constructor
                // arguments; any other count ends at the invalid-arguments error.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    GameEntry instance = new GameEntry();
                    translator.Push(L, instance);
                    return 1;
                }
            }
            catch (Exception e)
            {
                // luaL_error raises a Lua error and does not return normally, and returning its
                // result only satisfies the int callback signature.
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to GameEntry constructor!");
        }

        /// <summary>
        /// Shared by all eight getters, the getter delegate defers the static member read into the
        /// try block, so an exception it throws becomes a Lua error instead of escaping into native
        /// code.
        /// </summary>
        private static int PushValue(IntPtr L, Func<object> getter)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, getter());
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // The 1 tells Lua that one value, the pushed member, is the result.
            return 1;
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Base(IntPtr L)
        {
            return PushValue(L, () => GameEntry.Base);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Download(IntPtr L)
        {
            return PushValue(L, () => GameEntry.Download);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Event(IntPtr L)
        {
            return PushValue(L, () => GameEntry.Event);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Lua(IntPtr L)
        {
            return PushValue(L, () => GameEntry.Lua);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ObjectPool(IntPtr L)
        {
            return PushValue(L, () => GameEntry.ObjectPool);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Resource(IntPtr L)
        {
            return PushValue(L, () => GameEntry.Resource);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Procedure(IntPtr L)
        {
            return PushValue(L, () => GameEntry.Procedure);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Mass(IntPtr L)
        {
            return PushValue(L, () => GameEntry.Mass);
        }
    }
}
