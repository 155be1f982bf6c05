/*
 * Lets C# code query a Lua table through a language interface. Each method fetches the function of
 * the same name from the referenced table, calls it protected with the table as self plus one
 * argument, and returns the single result as a string. On success and on every error path, the
 * stack is cut back to its height before the call.
 */
using System;
using XLua;
using MiroLin;
using LuaAPI = XLua.LuaDLL.Lua;
	
namespace XLua.CSObjectWrap
{
    public class MiroLinILanguageBridge : LuaBase, MiroLin.ILanguage
    {
        public MiroLinILanguageBridge(int reference, LuaEnv luaenv) : base(reference, luaenv)
        {
        }
		
		public static LuaBase __Create(int reference, LuaEnv luaenv)
		{
			return new MiroLinILanguageBridge(reference, luaenv);
		}
		

		public string GetLanguageResName(int text_type)  
        {
            IntPtr L = luaEnv.L;
            // __gen_error - 1 is the stack height before the call, which the error paths and the
            // final settop restore.
            int __gen_error = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
		    LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushasciistring(L, "GetLanguageResName");
            if (0 != LuaAPI.xlua_pgettable(L, -2))
            {
                 luaEnv.ThrowExceptionFromError(__gen_error - 1);
            }
            
            if (!LuaAPI.lua_isfunction(L, -1))
            {
                // A missing or non-function field raises a C# exception with this message instead
                // of a failed call on a non-callable value.
                LuaAPI.xlua_pushasciistring(L, "no such function GetLanguageResName");
                luaEnv.ThrowExceptionFromError(__gen_error - 1);
            }
            LuaAPI.lua_pushvalue(L, -2);
            LuaAPI.lua_remove(L, -3);
            LuaAPI.xlua_pushinteger(L, text_type);
            
            // The stack is handler, function, table, text_type; pcall is asked for exactly one
            // result, which takes the function's slot at __gen_error + 1.
            int __gen_ret2 = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
            if (__gen_ret2 != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            // The result is read before settop, because settop discards it.
            string __gen_ret = LuaAPI.lua_tostring(L, __gen_error + 1);
            
            LuaAPI.lua_settop(L, __gen_error - 1);
            return __gen_ret;
        }
        
		
		
		public string GetLanguageContent(string origal_conent)  
        {
            IntPtr L = luaEnv.L;
            int __gen_error = LuaAPI.load_error_func(L, luaEnv.errorFuncRef);
		    LuaAPI.lua_getref(L, luaReference);
            LuaAPI.xlua_pushasciistring(L, "GetLanguageContent");
            if (0 != LuaAPI.xlua_pgettable(L, -2))
            {
                 luaEnv.ThrowExceptionFromError(__gen_error - 1);
            }
            
            if (!LuaAPI.lua_isfunction(L, -1))
            {
                LuaAPI.xlua_pushasciistring(L, "no such function GetLanguageContent");
                luaEnv.ThrowExceptionFromError(__gen_error - 1);
            }
            LuaAPI.lua_pushvalue(L, -2);
            LuaAPI.lua_remove(L, -3);
            // Same flow as GetLanguageResName, except that the argument is pushed as a Lua string
            // instead of an integer.
            LuaAPI.lua_pushstring(L, origal_conent);
            
            int __gen_ret2 = LuaAPI.lua_pcall(L, 2, 1, __gen_error);
            if (__gen_ret2 != 0) luaEnv.ThrowExceptionFromError(__gen_error - 1);
            string __gen_ret = LuaAPI.lua_tostring(L, __gen_error + 1);
            
            LuaAPI.lua_settop(L, __gen_error - 1);
            return __gen_ret;
        }
        
		
    }
}
