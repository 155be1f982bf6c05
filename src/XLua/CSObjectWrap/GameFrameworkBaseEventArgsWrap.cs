/*
 * Exposes GameFramework.BaseEventArgs to Lua as an object type with one instance method, Clear,
 * and one read-only property, ID. Lua cannot construct it, because the class-level constructor
 * callback only raises an error. Each callback takes the receiver from stack slot 1 and reports C#
 * exceptions as Lua errors.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class GameFrameworkBaseEventArgsWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(GameFramework.BaseEventArgs);
            Utils.BeginObjectRegister(type, L, translator, 0, 1, 1, 0, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Clear", _m_Clear);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ID", _g_get_ID);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            // Any Lua call on the class table lands here and fails.
            return LuaAPI.luaL_error(L, "GameFramework.BaseEventArgs does not have a constructor!");
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Clear(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the receiver from a colon call such as evt:Clear(). If it does not
                // hold a BaseEventArgs, the cast or the member call throws, and the catch reports
                // it.
                GameFramework.BaseEventArgs self = (GameFramework.BaseEventArgs)translator.FastGetCSObj(L, 1);
                self.Clear();
                // Clear returns nothing to Lua, so the callback reports zero results.
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_ID(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                GameFramework.BaseEventArgs self = (GameFramework.BaseEventArgs)translator.FastGetCSObj(L, 1);
                // ID goes to Lua as an integer, and the return after the try reports it as the
                // single result.
                LuaAPI.xlua_pushinteger(L, self.ID);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
    }
}
