using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class ILuaEventManagerBridge : LuaBase, ILuaEventManager
    {
        public ILuaEventManagerBridge(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {

        }

        public static LuaBase __Create(int reference, LuaEnv luaenv)
        {
            return new ILuaEventManagerBridge(reference, luaenv);
        }

        public void FireFromCSharp(int event_id)
        {
            var L = luaEnv.L;

#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
    LuaAPI.lua_getref(L, luaReference);
			LuaAPI.xlua_pushasciistring(L, "FireFromCSharp");
			if (LuaAPI.xlua_pgettable(L, -2) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
            if (!LuaAPI.lua_isfunction(L, -1))
			{
				LuaAPI.xlua_pushasciistring(L, "no such function FireFromCSharp");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_pushvalue(L, -2);
			LuaAPI.lua_remove(L, -3);
            LuaAPI.xlua_pushinteger(L, event_id);
			int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
			if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
    }
}
