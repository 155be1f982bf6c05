/*
 * Relays resource download progress from C# into a Lua table. Each method looks up the function of
 * the same name on the referenced table and calls it with the table as self, followed by the
 * download's name, path or URI, lengths and retry counters. The stack sequence matches the other
 * bridges: error handler first, then a protected lookup, function-then-self, the arguments, and
 * lua_pcall with no results. Afterwards settop returns the stack to its height before the call.
 * Lua receives the arguments by position, so the order of the pushes here fixes the parameter
 * order each Lua function must declare.
 */
using System;
using XLua;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;



namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Only the reference and environment inherited from LuaBase are held. The Lua table decides
    /// what each notification does.
    /// </summary>
    public class ILuaResourceUpdaterBridge : LuaBase, ILuaResourceUpdater
    {
        
        public ILuaResourceUpdaterBridge(int reference, LuaEnv luaenv) : base(reference ,luaenv)
        {
        }
        
        /// <summary>
        /// Factory returning the bridge as LuaBase for callers that build it from a reference and
        /// environment.
        /// </summary>
        public static LuaBase __Create(int reference, LuaEnv luaenv)
        {
            return new ILuaResourceUpdaterBridge(reference, luaenv);
        }
        
        
        public void ResourceUpdateStart(string name, string download_path, string download_uri, int current_length, int zip_length, int retry_count){
            
            IntPtr L = luaEnv.L;
            // errFunc - 1 is the stack height before this method pushed anything. Every exit
            // restores or reports against that height.
            int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushasciistring(L, "ResourceUpdateStart");
            
            // Protected lookup: a nonzero return leaves an error value on top, which is passed to
            // the environment for reporting.
            if (0 != LuaAPI.xlua_pgettable(L, -2))
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            if (!LuaAPI.lua_isfunction(L, -1))
            {
                LuaAPI.xlua_pushasciistring(L, "no such function ResourceUpdateStart");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            // Turns table, function into function, self by copying the table up and removing the
            // lower copy.
            LuaAPI.lua_pushvalue(L, -2);
            LuaAPI.lua_remove(L, -3);
            // Strings go through lua_pushstring and the three ints through xlua_pushinteger, in
            // declaration order.
            LuaAPI.lua_pushstring(L, name);
            LuaAPI.lua_pushstring(L, download_path);
            LuaAPI.lua_pushstring(L, download_uri);
            LuaAPI.xlua_pushinteger(L, current_length);
            LuaAPI.xlua_pushinteger(L, zip_length);
            LuaAPI.xlua_pushinteger(L, retry_count);
            
            // The count is 1 self + 3 strings + 3 ints = 7. It must match the number of pushes
            // after the function, or lua_pcall would treat a stray value as the function.
            int __gen_error = LuaAPI.lua_pcall(L, 7, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
            
        }
        
        public void ResourceUpdateChanged(string name, string download_path, string download_uri, int current_length, int zip_length){
            
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushasciistring(L, "ResourceUpdateChanged");
            
            if (0 != LuaAPI.xlua_pgettable(L, -2))
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            if (!LuaAPI.lua_isfunction(L, -1))
            {
                LuaAPI.xlua_pushasciistring(L, "no such function ResourceUpdateChanged");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_pushvalue(L, -2);
            LuaAPI.lua_remove(L, -3);
            LuaAPI.lua_pushstring(L, name);
            LuaAPI.lua_pushstring(L, download_path);
            LuaAPI.lua_pushstring(L, download_uri);
            LuaAPI.xlua_pushinteger(L, current_length);
            LuaAPI.xlua_pushinteger(L, zip_length);
            
            // The count is 1 self + 3 strings + 2 ints = 6.
            int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
            
        }
        
        public void ResourceUpdateSuccess(string name, string download_path, string download_uri, int length, int zip_length){
            
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushasciistring(L, "ResourceUpdateSuccess");
            
            if (0 != LuaAPI.xlua_pgettable(L, -2))
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            if (!LuaAPI.lua_isfunction(L, -1))
            {
                LuaAPI.xlua_pushasciistring(L, "no such function ResourceUpdateSuccess");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_pushvalue(L, -2);
            LuaAPI.lua_remove(L, -3);
            LuaAPI.lua_pushstring(L, name);
            LuaAPI.lua_pushstring(L, download_path);
            LuaAPI.lua_pushstring(L, download_uri);
            // length fills the same fourth slot that current_length fills in
            // ResourceUpdateChanged.
            LuaAPI.xlua_pushinteger(L, length);
            LuaAPI.xlua_pushinteger(L, zip_length);
            
            int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
            
        }
        
        public void ResourceUpdateFailure(string name, string download_uri, int retry_count, int total_retry_count, string error_message){
            
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushasciistring(L, "ResourceUpdateFailure");
            
            if (0 != LuaAPI.xlua_pgettable(L, -2))
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            if (!LuaAPI.lua_isfunction(L, -1))
            {
                LuaAPI.xlua_pushasciistring(L, "no such function ResourceUpdateFailure");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_pushvalue(L, -2);
            LuaAPI.lua_remove(L, -3);
            // This order differs from the other notifications: name, URI, two counters, and the
            // error message last.
            LuaAPI.lua_pushstring(L, name);
            LuaAPI.lua_pushstring(L, download_uri);
            LuaAPI.xlua_pushinteger(L, retry_count);
            LuaAPI.xlua_pushinteger(L, total_retry_count);
            LuaAPI.lua_pushstring(L, error_message);
            
            // The count is 1 self + name + URI + 2 ints + error message = 6.
            int __gen_error = LuaAPI.lua_pcall(L, 6, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
            
        }
        
        public void UpdateResourcesCompleteCallback(){
            
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushasciistring(L, "UpdateResourcesCompleteCallback");
            
            if (0 != LuaAPI.xlua_pgettable(L, -2))
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            if (!LuaAPI.lua_isfunction(L, -1))
            {
                LuaAPI.xlua_pushasciistring(L, "no such function UpdateResourcesCompleteCallback");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_pushvalue(L, -2);
            LuaAPI.lua_remove(L, -3);
            
            // Only self is passed, so nargs is 1.
            int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Restores the pre-call height, removing the error handler pushed at the start.
            LuaAPI.lua_settop(L, errFunc - 1);
            
            
        }
        
        
    }
}
