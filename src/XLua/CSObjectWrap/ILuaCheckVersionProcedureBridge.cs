using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class ILuaCheckVersionProcedureBridge : LuaBase, ILuaCheckVersionProcedure
    {
        public ILuaCheckVersionProcedureBridge(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {

        }

        public static LuaBase __Create(int reference, LuaEnv luaenv)
        {
            return new ILuaCheckVersionProcedureBridge(reference, luaenv);
        }

        public void UpdateVersionListSuccessCallback(string download_path, string download_uri)
        {
            var L = luaEnv.L;

#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
    LuaAPI.lua_getref(L, luaReference);
			LuaAPI.xlua_pushasciistring(L, "UpdateVersionListSuccessCallback");
			if (LuaAPI.xlua_pgettable(L, -2) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
            if (!LuaAPI.lua_isfunction(L, -1))
			{
				LuaAPI.xlua_pushasciistring(L, "no such function UpdateVersionListSuccessCallback");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_pushvalue(L, -2);
			LuaAPI.lua_remove(L, -3);
            LuaAPI.lua_pushstring(L, download_path);
            LuaAPI.lua_pushstring(L, download_uri);
			int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
			if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }

        public void UpdateVersionListFailureCallback(string download_uri, string error_message)
        {
            var L = luaEnv.L;

#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
    LuaAPI.lua_getref(L, luaReference);
			LuaAPI.xlua_pushasciistring(L, "UpdateVersionListFailureCallback");
			if (LuaAPI.xlua_pgettable(L, -2) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
            if (!LuaAPI.lua_isfunction(L, -1))
			{
				LuaAPI.xlua_pushasciistring(L, "no such function UpdateVersionListFailureCallback");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_pushvalue(L, -2);
			LuaAPI.lua_remove(L, -3);
            LuaAPI.lua_pushstring(L, download_uri);
            LuaAPI.lua_pushstring(L, error_message);
			int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
			if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }

        public void CheckResourcesCompleteCallback(bool need_update_resources, int removed_count, int update_count, int update_total_length, int update_total_zip_length)
        {
            var L = luaEnv.L;

#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
    LuaAPI.lua_getref(L, luaReference);
			LuaAPI.xlua_pushasciistring(L, "CheckResourcesCompleteCallback");
			if (LuaAPI.xlua_pgettable(L, -2) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
            if (!LuaAPI.lua_isfunction(L, -1))
			{
				LuaAPI.xlua_pushasciistring(L, "no such function CheckResourcesCompleteCallback");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_pushvalue(L, -2);
			LuaAPI.lua_remove(L, -3);
            LuaAPI.lua_pushboolean(L, need_update_resources);
            LuaAPI.xlua_pushinteger(L, removed_count);
            LuaAPI.xlua_pushinteger(L, update_count);
            LuaAPI.xlua_pushinteger(L, update_total_length);
            LuaAPI.xlua_pushinteger(L, update_total_zip_length);
			int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
			if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }

        public void CheckResourcesFixCallback(int need_fix_count, int need_fix_total_zip_length)
        {
            var L = luaEnv.L;

#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
    LuaAPI.lua_getref(L, luaReference);
			LuaAPI.xlua_pushasciistring(L, "CheckResourcesFixCallback");
			if (LuaAPI.xlua_pgettable(L, -2) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
            if (!LuaAPI.lua_isfunction(L, -1))
			{
				LuaAPI.xlua_pushasciistring(L, "no such function CheckResourcesFixCallback");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_pushvalue(L, -2);
			LuaAPI.lua_remove(L, -3);
            LuaAPI.xlua_pushinteger(L, need_fix_count);
            LuaAPI.xlua_pushinteger(L, need_fix_total_zip_length);
			int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
			if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
    }
}
