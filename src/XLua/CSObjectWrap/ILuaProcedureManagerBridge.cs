/*
 * Forwards each ILuaProcedureManager call from C# to the function of the same name in the Lua
 * table held by luaReference. Lua receives the call method-style: the table comes first as self,
 * followed by the C# arguments. Every method uses one stack sequence. It pushes the error handler,
 * fetches the table and looks up the function, and rearranges the stack to function-then-self. It
 * then pushes the arguments, runs lua_pcall with zero results and sets the stack back to its
 * starting height. A failed lookup, a non-function value and an error raised inside Lua all go to
 * luaEnv.ThrowExceptionFromError.
 */
using System;
using XLua;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;



namespace XLua.CSObjectWrap
{
    /// <summary>
    /// The bridge keeps no state beyond what LuaBase holds. Each method looks its function up by
    /// name on every call, so Lua code that replaces a function on the table changes what the next
    /// C# call runs.
    /// </summary>
    public class ILuaProcedureManagerBridge : LuaBase, ILuaProcedureManager
    {
        
        public ILuaProcedureManagerBridge(int reference, LuaEnv luaenv) : base(reference ,luaenv)
        {
        }
        
        /// <summary>
        /// Static factory with the (reference, env) signature, returning the new bridge typed as
        /// LuaBase.
        /// </summary>
        public static LuaBase __Create(int reference, LuaEnv luaenv)
        {
            return new ILuaProcedureManagerBridge(reference, luaenv);
        }
        
        
        public void Update(float elapse_second, float real_elapse_second){
            
            IntPtr L = luaEnv.L;
            // load_error_func pushes the handler and returns its stack index. One below that index
            // is the stack height before this call, and every error path and the final settop pass
            // that height to discard what this method pushed.
            int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushasciistring(L, "Update");
            
            // Looks up "Update" on the table at -2 in protected mode, replacing the key with the
            // value. A nonzero result means the lookup itself raised an error, such as one from a
            // metamethod.
            if (0 != LuaAPI.xlua_pgettable(L, -2))
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            // A missing field yields nil, which fails this check and is reported with a message
            // naming the method.
            if (!LuaAPI.lua_isfunction(L, -1))
            {
                LuaAPI.xlua_pushasciistring(L, "no such function Update");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            // Copies the table to the top as the self argument, then removes the original below
            // the function, leaving handler, function, self in that order.
            LuaAPI.lua_pushvalue(L, -2);
            LuaAPI.lua_remove(L, -3);
            LuaAPI.lua_pushnumber(L, elapse_second);
            LuaAPI.lua_pushnumber(L, real_elapse_second);
            
            // Three arguments: self plus the two floats, which are pushed as Lua numbers. Zero
            // results are requested, so nothing is left to pop on success.
            int __gen_error = LuaAPI.lua_pcall(L, 3, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Pops the handler, so repeated calls, one per frame for example, do not grow the
            // stack.
            LuaAPI.lua_settop(L, errFunc - 1);
            
            
        }
        
        public void OnLuaBundleLoaded(){
            
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushasciistring(L, "OnLuaBundleLoaded");
            
            if (0 != LuaAPI.xlua_pgettable(L, -2))
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            if (!LuaAPI.lua_isfunction(L, -1))
            {
                LuaAPI.xlua_pushasciistring(L, "no such function OnLuaBundleLoaded");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_pushvalue(L, -2);
            LuaAPI.lua_remove(L, -3);
            
            // Only self is passed, so nargs is 1.
            int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
            
        }
        
        public void OnInitResources(){
            
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushasciistring(L, "OnInitResources");
            
            if (0 != LuaAPI.xlua_pgettable(L, -2))
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            if (!LuaAPI.lua_isfunction(L, -1))
            {
                LuaAPI.xlua_pushasciistring(L, "no such function OnInitResources");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_pushvalue(L, -2);
            LuaAPI.lua_remove(L, -3);
            
            int __gen_error = LuaAPI.lua_pcall(L, 1, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
            
        }
        
        public void OnPermissionGrantCallBack(int ret){
            
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushasciistring(L, "OnPermissionGrantCallBack");
            
            if (0 != LuaAPI.xlua_pgettable(L, -2))
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            if (!LuaAPI.lua_isfunction(L, -1))
            {
                LuaAPI.xlua_pushasciistring(L, "no such function OnPermissionGrantCallBack");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_pushvalue(L, -2);
            LuaAPI.lua_remove(L, -3);
            // ret goes to Lua as an integer. The count of 2 covers self and ret.
            LuaAPI.xlua_pushinteger(L, ret);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            LuaAPI.lua_settop(L, errFunc - 1);
            
            
        }
        
        
    }
}
