/*
 * Lets C# code call into a Lua table through a connection-manager interface. Each interface method
 * looks up the function of the same name on the referenced table and calls it with the table as
 * its first argument, so Lua methods written with colon syntax receive self. Every call follows
 * the same stack steps: push the error handler, fetch the function, call it protected, then cut
 * the stack back to its height before the call.
 */
using System;
using XLua;
using MiroLin;
using LuaAPI = XLua.LuaDLL.Lua;
	
namespace XLua.CSObjectWrap
{
    public class MiroLinIGac2GasConnMgrBridge : LuaBase, MiroLin.IGac2GasConnMgr
    {
        public MiroLinIGac2GasConnMgrBridge(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }
		
		/// <summary>
		/// Factory that builds a bridge for a given table reference and Lua environment, matching
		/// the constructor's arguments.
		/// </summary>
		public static LuaBase __Create(int reference, LuaEnv luaenv)
		{
			return new MiroLinIGac2GasConnMgrBridge(reference, luaenv);
		}
		

		public void OnConnectFailed(int err_code)  
        {
            IntPtr L = luaEnv.L;
            // load_error_func pushes the error handler and returns its stack index, so __gen_error
            // - 1 is the stack height before this call; every error path and the final settop
            // return the stack to that height.
            int __gen_error = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
		    LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushasciistring(L, "OnConnectFailed");
            // The field lookup is protected, so an error raised by the table's __index metamethod
            // becomes a C# exception instead of an unprotected Lua error.
            if (0 != LuaAPI.xlua_pgettable(L, -2))
            {
                 luaEnv.ThrowExceptionFromError(__gen_error - 1);
            }
            
            // If the field is missing or is not a function, such as nil or a number, this raises a
            // C# exception with a named message instead of letting pcall fail on a non-callable
            // value.
            if (!LuaAPI.lua_isfunction(L, -1))
            {
                LuaAPI.xlua_pushasciistring(L, "no such function OnConnectFailed");
                luaEnv.ThrowExceptionFromError(__gen_error - 1);
            }
            // Copying the table above the function and removing the original leaves the stack as
            // handler, function, table, so the table is passed as the first argument.
            LuaAPI.lua_pushvalue(L, -2);
            LuaAPI.lua_remove(L, -3);
            LuaAPI.xlua_pushinteger(L, err_code);
            
            // Two arguments (the table and err_code) and no results; a Lua error goes through the
            // handler at __gen_error and is then rethrown as a C# exception.
            int __gen_ret = LuaAPI.lua_pcall(L, 2, 0, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            // Drops the handler and restores the caller's stack height, so repeated callbacks do
            // not grow the Lua stack.
            LuaAPI.lua_settop(L, __gen_error - 1);
        }
        
		
		
		public void OnConnected()  
        {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
		    LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushasciistring(L, "OnConnected");
            if (0 != LuaAPI.xlua_pgettable(L, -2))
            {
                 luaEnv.ThrowExceptionFromError(__gen_error - 1);
            }
            
            if (!LuaAPI.lua_isfunction(L, -1))
            {
                LuaAPI.xlua_pushasciistring(L, "no such function OnConnected");
                luaEnv.ThrowExceptionFromError(__gen_error - 1);
            }
            LuaAPI.lua_pushvalue(L, -2);
            LuaAPI.lua_remove(L, -3);
            // Same steps as OnConnectFailed, but the table is the only argument, so pcall is told
            // one argument.
            int __gen_ret = LuaAPI.lua_pcall(L, 1, 0, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            LuaAPI.lua_settop(L, __gen_error - 1);
        }
        
		
		
		public void OnDisConnected()  
        {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
		    LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushasciistring(L, "OnDisConnected");
            if (0 != LuaAPI.xlua_pgettable(L, -2))
            {
                 luaEnv.ThrowExceptionFromError(__gen_error - 1);
            }
            
            if (!LuaAPI.lua_isfunction(L, -1))
            {
                LuaAPI.xlua_pushasciistring(L, "no such function OnDisConnected");
                luaEnv.ThrowExceptionFromError(__gen_error - 1);
            }
            LuaAPI.lua_pushvalue(L, -2);
            LuaAPI.lua_remove(L, -3);
            int __gen_ret = LuaAPI.lua_pcall(L, 1, 0, __gen_error);
            if (__gen_ret != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            LuaAPI.lua_settop(L, __gen_error - 1);
        }
        
		
    }
}
