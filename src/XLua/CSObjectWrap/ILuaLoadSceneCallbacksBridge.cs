using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class ILuaLoadSceneCallbacksBridge : LuaBase, ILuaLoadSceneCallbacks
    {
        public ILuaLoadSceneCallbacksBridge(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {

        }

        public static LuaBase __Create(int reference, LuaEnv luaenv)
        {
            return new ILuaLoadSceneCallbacksBridge(reference, luaenv);
        }

        public void OnLoadSceneSuccess(string scene_asset_name, float duration)
        {
            var L = luaEnv.L;

#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
    LuaAPI.lua_getref(L, luaReference);
			LuaAPI.xlua_pushasciistring(L, "OnLoadSceneSuccess");
			if (LuaAPI.xlua_pgettable(L, -2) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
            if (!LuaAPI.lua_isfunction(L, -1))
			{
				LuaAPI.xlua_pushasciistring(L, "no such function OnLoadSceneSuccess");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_pushvalue(L, -2);
			LuaAPI.lua_remove(L, -3);
            LuaAPI.lua_pushstring(L, scene_asset_name);
            LuaAPI.lua_pushnumber(L, duration);
			int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
			if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }

        public void OnLoadSceneFailure(string scene_asset_name, int status, string error_message)
        {
            var L = luaEnv.L;

#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
    LuaAPI.lua_getref(L, luaReference);
			LuaAPI.xlua_pushasciistring(L, "OnLoadSceneFailure");
			if (LuaAPI.xlua_pgettable(L, -2) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
            if (!LuaAPI.lua_isfunction(L, -1))
			{
				LuaAPI.xlua_pushasciistring(L, "no such function OnLoadSceneFailure");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_pushvalue(L, -2);
			LuaAPI.lua_remove(L, -3);
            LuaAPI.lua_pushstring(L, scene_asset_name);
            LuaAPI.xlua_pushinteger(L, status);
            LuaAPI.lua_pushstring(L, error_message);
			int __gen_error = LuaAPI.lua_pcall(L, 4, 0, errFunc);
			if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }

        public void OnLoadSceneUpdate(string scene_asset_name, float progress)
        {
            var L = luaEnv.L;

#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
    LuaAPI.lua_getref(L, luaReference);
			LuaAPI.xlua_pushasciistring(L, "OnLoadSceneUpdate");
			if (LuaAPI.xlua_pgettable(L, -2) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
            if (!LuaAPI.lua_isfunction(L, -1))
			{
				LuaAPI.xlua_pushasciistring(L, "no such function OnLoadSceneUpdate");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_pushvalue(L, -2);
			LuaAPI.lua_remove(L, -3);
            LuaAPI.lua_pushstring(L, scene_asset_name);
            LuaAPI.lua_pushnumber(L, progress);
			int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
			if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);

            LuaAPI.lua_settop(L, errFunc - 1);
#if THREAD_SAFT || HOTFIX_ENABLE
            }
#endif
        }

        public void OnLoadSceneDependencyAsset(string scene_asset_name, string dependency_asset_name, int loaded_count, int total_count)
        {
            var L = luaEnv.L;

#if THREAD_SAFT || HOTFIX_ENABLE
            lock (luaEnv.luaEnvLock)
            {
#endif
            var errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
    LuaAPI.lua_getref(L, luaReference);
			LuaAPI.xlua_pushasciistring(L, "OnLoadSceneDependencyAsset");
			if (LuaAPI.xlua_pgettable(L, -2) != 0)
				luaEnv.ThrowExceptionFromError(errFunc - 1);
            if (!LuaAPI.lua_isfunction(L, -1))
			{
				LuaAPI.xlua_pushasciistring(L, "no such function OnLoadSceneDependencyAsset");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_pushvalue(L, -2);
			LuaAPI.lua_remove(L, -3);
            LuaAPI.lua_pushstring(L, scene_asset_name);
            LuaAPI.lua_pushstring(L, dependency_asset_name);
            LuaAPI.xlua_pushinteger(L, loaded_count);
            LuaAPI.xlua_pushinteger(L, total_count);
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
