/*
 * Calls the OnTick function of a Lua table with the table as self and a uint id. It uses the same
 * protected lookup-then-pcall stack sequence as the other bridges and restores the stack height
 * afterwards.
 */
using System;
using XLua;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;



namespace XLua.CSObjectWrap
{
    public class ILuaTickManagerBridge : LuaBase, ILuaTickManager
    {
        
        public ILuaTickManagerBridge(int reference, LuaEnv luaenv) : base(reference ,luaenv)
        {
        }
        
        public static LuaBase __Create(int reference, LuaEnv luaenv)
        {
            return new ILuaTickManagerBridge(reference, luaenv);
        }
        
        
        public void OnTick(uint func_id){
            
            IntPtr L = luaEnv.L;
            int errFunc = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
            LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushasciistring(L, "OnTick");
            
            if (0 != LuaAPI.xlua_pgettable(L, -2))
            {
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            
            if (!LuaAPI.lua_isfunction(L, -1))
            {
                LuaAPI.xlua_pushasciistring(L, "no such function OnTick");
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            }
            LuaAPI.lua_pushvalue(L, -2);
            LuaAPI.lua_remove(L, -3);
            // xlua_pushuint is used for the uint id. The count of 2 is self plus func_id.
            LuaAPI.xlua_pushuint(L, func_id);
            
            int __gen_error = LuaAPI.lua_pcall(L, 2, 0, errFunc);
            if (__gen_error != 0)
                luaEnv.ThrowExceptionFromError(errFunc - 1);
            // Removes the handler so repeated ticks leave the stack at its original height.
            LuaAPI.lua_settop(L, errFunc - 1);
            
            
        }
        
        
    }
}
