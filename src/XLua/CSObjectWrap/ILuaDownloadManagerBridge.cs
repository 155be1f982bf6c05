using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class ILuaDownloadManagerBridge : LuaBase, ILuaDownloadManager
    {
        public ILuaDownloadManagerBridge(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {

        }

        public static LuaBase __Create(int reference, LuaEnv luaenv)
        {
            return new ILuaDownloadManagerBridge(reference, luaenv);
        }

        public void OnDownloadStart(int download_id, string download_url, string download_path, int downloaded_file_size)
        {
            var L = luaEnv.L;

#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
    LuaAPI.lua_getref(L, luaReference);
			LuaAPI.xlua_pushasciistring(L, "OnDownloadStart");
			if (LuaAPI.xlua_pgettable(L, -2) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
            if (!LuaAPI.lua_isfunction(L, -1))
			{
				LuaAPI.xlua_pushasciistring(L, "no such function OnDownloadStart");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_pushvalue(L, -2);
			LuaAPI.lua_remove(L, -3);
            LuaAPI.xlua_pushinteger(L, download_id);
            LuaAPI.lua_pushstring(L, download_url);
            LuaAPI.lua_pushstring(L, download_path);
            LuaAPI.xlua_pushinteger(L, downloaded_file_size);
			int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
			if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }

        public void OnDownloadUpdate(int download_id, string download_url, string download_path, int downloaded_file_size)
        {
            var L = luaEnv.L;

#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
    LuaAPI.lua_getref(L, luaReference);
			LuaAPI.xlua_pushasciistring(L, "OnDownloadUpdate");
			if (LuaAPI.xlua_pgettable(L, -2) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
            if (!LuaAPI.lua_isfunction(L, -1))
			{
				LuaAPI.xlua_pushasciistring(L, "no such function OnDownloadUpdate");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_pushvalue(L, -2);
			LuaAPI.lua_remove(L, -3);
            LuaAPI.xlua_pushinteger(L, download_id);
            LuaAPI.lua_pushstring(L, download_url);
            LuaAPI.lua_pushstring(L, download_path);
            LuaAPI.xlua_pushinteger(L, downloaded_file_size);
			int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
			if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }

        public void OnDownloadSuccess(int download_id, string download_url, string download_path, int downloaded_file_size)
        {
            var L = luaEnv.L;

#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
    LuaAPI.lua_getref(L, luaReference);
			LuaAPI.xlua_pushasciistring(L, "OnDownloadSuccess");
			if (LuaAPI.xlua_pgettable(L, -2) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
            if (!LuaAPI.lua_isfunction(L, -1))
			{
				LuaAPI.xlua_pushasciistring(L, "no such function OnDownloadSuccess");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_pushvalue(L, -2);
			LuaAPI.lua_remove(L, -3);
            LuaAPI.xlua_pushinteger(L, download_id);
            LuaAPI.lua_pushstring(L, download_url);
            LuaAPI.lua_pushstring(L, download_path);
            LuaAPI.xlua_pushinteger(L, downloaded_file_size);
			int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
			if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }

        public void OnDownloadFailure(int download_id, string download_url, string download_path, string error_message)
        {
            var L = luaEnv.L;

#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
    LuaAPI.lua_getref(L, luaReference);
			LuaAPI.xlua_pushasciistring(L, "OnDownloadFailure");
			if (LuaAPI.xlua_pgettable(L, -2) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
            if (!LuaAPI.lua_isfunction(L, -1))
			{
				LuaAPI.xlua_pushasciistring(L, "no such function OnDownloadFailure");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_pushvalue(L, -2);
			LuaAPI.lua_remove(L, -3);
            LuaAPI.xlua_pushinteger(L, download_id);
            LuaAPI.lua_pushstring(L, download_url);
            LuaAPI.lua_pushstring(L, download_path);
            LuaAPI.lua_pushstring(L, error_message);
			int __gen_error = LuaAPI.lua_pcall(L, 5, 0, errFunc);
			if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }
    }
}
