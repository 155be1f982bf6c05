/*
 * Notifies a Lua table that a scene unload succeeded or failed, passing the scene asset name. Each
 * method looks up the function of the same name on the referenced table, calls it as a method with
 * self and the name, and discards any results. The stack then returns to its pre-call height.
 * Errors from the lookup, a non-function value and errors raised while the function runs all go to
 * luaEnv.ThrowExceptionFromError.
 */
using System;
using XLua;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;



namespace XLua.CSObjectWrap
{
    public class ILuaUnLoadSceneCallbacksBridge : LuaBase, ILuaUnLoadSceneCallbacks
    {
        
        public ILuaUnLoadSceneCallbacksBridge(int reference, LuaEnv luaenv) : base(reference ,luaenv)
        {
        }
        
        public static LuaBase __Create(int reference, LuaEnv luaenv)
        {
            return new ILuaUnLoadSceneCallbacksBridge(reference, luaenv);
        }
        
        
        public void OnUnLoadSceneSuccess(string scene_asset_name){
            
            IntPtr L = luaEnv.L;
            // One below the handler's index is the stack height before the call, and that height
            // is used for every exit.
            int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushasciistring(L, "OnUnLoadSceneSuccess");
            
            if (0 != LuaAPI.xlua_pgettable(L, -2))
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            // If the field holds anything other than a function, including nil when it is absent,
            // a message naming the method is pushed as the error value before reporting.
            if (!LuaAPI.lua_isfunction(L, -1))
            {
                LuaAPI.xlua_pushasciistring(L, "no such function OnUnLoadSceneSuccess");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            // Reorders the stack to handler, function, self so the table becomes the first Lua
            // argument.
            LuaAPI.lua_pushvalue(L, -2);
            LuaAPI.lua_remove(L, -3);
            LuaAPI.lua_pushstring(L, scene_asset_name);
            
            // The count of 2 is self and scene_asset_name.
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
            
        }
        
        public void OnUnLoadSceneFailure(string scene_asset_name){
            
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushasciistring(L, "OnUnLoadSceneFailure");
            
            if (0 != LuaAPI.xlua_pgettable(L, -2))
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            if (!LuaAPI.lua_isfunction(L, -1))
            {
                LuaAPI.xlua_pushasciistring(L, "no such function OnUnLoadSceneFailure");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_pushvalue(L, -2);
            LuaAPI.lua_remove(L, -3);
            // Only the looked-up key differs from OnUnLoadSceneSuccess, so the table needs its own
            // function under this name for failures to reach Lua.
            LuaAPI.lua_pushstring(L, scene_asset_name);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Drops the handler and anything left from the call.
            LuaAPI.lua_settop(L, errFunc - 1);
            
            
        }
        
        
    }
}
