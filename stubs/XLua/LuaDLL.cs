// Stand-in for the XLua library: the Lua C API as the wraps, bridges and RPC dispatcher call it, on KeraLua.
using System;
using KeraLua;
using KLua = KeraLua.Lua;

namespace XLua.LuaDLL
{
    public class Lua
    {
        public delegate int LuaCSFunction(IntPtr L);

        // Returned by luaL_error: the message is on top and the trampoline turns it into a Lua error.
        internal const int ErrorSentinel = -0x7FFF0000;

        protected Lua()
        {
        }

        static KLua S(IntPtr L)
        {
            return KLua.FromIntPtr(L);
        }

        public static int lua_gettop(IntPtr L)
        {
            return S(L).GetTop();
        }

        public static void lua_settop(IntPtr L, int idx)
        {
            S(L).SetTop(idx);
        }

        public static void lua_pop(IntPtr L, int n)
        {
            S(L).Pop(n);
        }

        public static void lua_pushvalue(IntPtr L, int idx)
        {
            S(L).PushCopy(idx);
        }

        public static void lua_remove(IntPtr L, int idx)
        {
            S(L).Remove(idx);
        }

        public static bool lua_checkstack(IntPtr L, int n)
        {
            return S(L).CheckStack(n);
        }

        public static LuaTypes lua_type(IntPtr L, int idx)
        {
            return (LuaTypes)(int)S(L).Type(idx);
        }

        public static bool lua_isnil(IntPtr L, int idx)
        {
            return S(L).IsNil(idx);
        }

        public static bool lua_isfunction(IntPtr L, int idx)
        {
            return S(L).IsFunction(idx);
        }

        public static bool lua_istable(IntPtr L, int idx)
        {
            return S(L).IsTable(idx);
        }

        public static bool lua_isboolean(IntPtr L, int idx)
        {
            return S(L).IsBoolean(idx);
        }

        public static bool lua_isnumber(IntPtr L, int idx)
        {
            return S(L).IsNumber(idx);
        }

        public static bool lua_isstring(IntPtr L, int idx)
        {
            return S(L).IsString(idx);
        }

        public static bool lua_toboolean(IntPtr L, int idx)
        {
            return S(L).ToBoolean(idx);
        }

        public static double lua_tonumber(IntPtr L, int idx)
        {
            return S(L).ToNumber(idx);
        }

        public static string lua_tostring(IntPtr L, int idx)
        {
            return S(L).ToString(idx, false);
        }

        public static byte[] lua_tobytes(IntPtr L, int idx)
        {
            return S(L).ToBuffer(idx, false);
        }

        public static ulong lua_touint64(IntPtr L, int idx)
        {
            KLua s = S(L);
            return s.IsInteger(idx) ? (ulong)s.ToInteger(idx) : (ulong)s.ToNumber(idx);
        }

        public static void lua_pushboolean(IntPtr L, bool b)
        {
            S(L).PushBoolean(b);
        }

        public static void lua_pushnumber(IntPtr L, double n)
        {
            S(L).PushNumber(n);
        }

        public static void lua_pushstring(IntPtr L, string s)
        {
            if (s == null)
            {
                S(L).PushNil();
            }
            else
            {
                S(L).PushString(s);
            }
        }

        public static void lua_pushstring(IntPtr L, byte[] s)
        {
            if (s == null)
            {
                S(L).PushNil();
            }
            else
            {
                S(L).PushBuffer(s);
            }
        }

        public static void lua_newtable(IntPtr L)
        {
            S(L).NewTable();
        }

        public static void lua_rawget(IntPtr L, int idx)
        {
            S(L).RawGet(idx);
        }

        public static void lua_pushcclosure(IntPtr L, lua_CSFunction fn, int n)
        {
            ObjectTranslatorPool.Instance.Find(L).luaEnv.PushFunction(L, fn, n);
        }

        public static int lua_upvalueindex(int i)
        {
            return LuaIndexes.LUA_REGISTRYINDEX - i;
        }

        public static int lua_pcall(IntPtr L, int nArgs, int nResults, int errfunc)
        {
            return (int)S(L).PCall(nArgs, nResults, errfunc);
        }

        public static int luaL_error(IntPtr L, string message)
        {
            lua_pushstring(L, message);
            return ErrorSentinel;
        }

        public static int luaL_ref(IntPtr L, int t)
        {
            return S(L).Ref((LuaRegistry)t);
        }

        public static void luaL_unref(IntPtr L, int t, int reference)
        {
            S(L).Unref((LuaRegistry)t, reference);
        }

        public static void lua_getref(IntPtr L, int reference)
        {
            S(L).RawGetInteger(LuaRegistry.Index, reference);
        }

        public static int load_error_func(IntPtr L, int errorFuncRef)
        {
            KLua s = S(L);
            s.RawGetInteger(LuaRegistry.Index, errorFuncRef);
            return s.GetTop();
        }

        // Protected t[k]: table at idx, key on top; the key is replaced by the value (or the error).
        public static int xlua_pgettable(IntPtr L, int idx)
        {
            KLua s = S(L);
            int t = s.AbsIndex(idx);
            int top = s.GetTop();
            s.RawGetInteger(LuaRegistry.Index, ObjectTranslatorPool.Instance.Find(L).luaEnv.pgetRef);
            s.PushCopy(t);
            s.PushCopy(top);
            int status = (int)s.PCall(2, 1, 0);
            s.Replace(top);
            return status;
        }

        // Protected t[k] = v: table at idx, key and value on top; pops both (on error leaves the error instead).
        public static int xlua_psettable(IntPtr L, int idx)
        {
            KLua s = S(L);
            int t = s.AbsIndex(idx);
            int top = s.GetTop();
            s.RawGetInteger(LuaRegistry.Index, ObjectTranslatorPool.Instance.Find(L).luaEnv.psetRef);
            s.PushCopy(t);
            s.PushCopy(top - 1);
            s.PushCopy(top);
            int status = (int)s.PCall(3, 0, 0);
            if (status == 0)
            {
                s.SetTop(top - 2);
            }
            else
            {
                s.Replace(top - 1);
                s.SetTop(top - 1);
            }
            return status;
        }

        public static void xlua_pushasciistring(IntPtr L, string s)
        {
            lua_pushstring(L, s);
        }

        public static void xlua_pushinteger(IntPtr L, int n)
        {
            S(L).PushInteger(n);
        }

        public static void xlua_pushuint(IntPtr L, uint n)
        {
            S(L).PushInteger(n);
        }

        public static int xlua_tointeger(IntPtr L, int idx)
        {
            KLua s = S(L);
            // A float with a fraction is cut toward zero here, so 2.7 gives 2, unlike XLua's
            // native xlua_tointeger, which uses lua_tointeger and so gives 0 for such a number on
            // Lua 5.3 or later.
            return s.IsInteger(idx) ? (int)s.ToInteger(idx) : (int)(long)s.ToNumber(idx);
        }

        public static bool xlua_is_eq_str(IntPtr L, int idx, string str)
        {
            KLua s = S(L);
            return s.Type(idx) == LuaType.String && s.ToString(idx, false) == str;
        }

        public static void xlua_getglobal(IntPtr L, string name)
        {
            KLua s = S(L);
            s.PushGlobalTable();
            lua_pushstring(L, name);
            if (xlua_pgettable(L, -2) != 0)
            {
                s.Pop(1);
                s.PushNil();
            }
            s.Remove(-2);
        }

        public static void xlua_setglobal(IntPtr L, string name)
        {
            KLua s = S(L);
            int top = s.GetTop();
            s.PushGlobalTable();
            lua_pushstring(L, name);
            s.PushCopy(top);
            xlua_psettable(L, -3);
            s.SetTop(top - 1);
        }

        public static void xlua_rawgeti(IntPtr L, int tableIndex, long n)
        {
            S(L).RawGetInteger(tableIndex, n);
        }
    }
}
