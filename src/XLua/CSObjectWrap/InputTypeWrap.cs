/*
 * Exposes the InputType enum to Lua: __Register builds an empty instance table and a class table
 * holding the three named values plus __CastFrom, which turns a Lua number or member name into a
 * pushed InputType.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using System;
using XLua;
namespace XLua.CSObjectWrap
{
    public class InputTypeWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// All four counts are zero, so InputType values in Lua carry no methods, getters or
			// setters.
			Utils.BeginObjectRegister(typeof(InputType), L, translator, 0, 0, 0, 0);
			
			Utils.EndObjectRegister(typeof(InputType), L, translator, null, null, null, null, null);

		    // Four class slots cover the three values plus __CastFrom.
		    Utils.BeginClassRegister(typeof(InputType), L, null, 4, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Controller", InputType.Controller);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Keyboard", InputType.Keyboard);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Any", InputType.Any);
			
			Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
			Utils.EndClassRegister(typeof(InputType), L, translator);
        }
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			LuaTypes lua_type = LuaAPI.lua_type(L, 1);
			if (lua_type == LuaTypes.LUA_TNUMBER)
			{
				// Any integer is cast without a range check, so 7 yields an InputType of value 7
				// even if no member has it.
				translator.PushInputType(L, (InputType)LuaAPI.xlua_tointeger(L, 1));
			}
			
			else if(lua_type == LuaTypes.LUA_TSTRING)
			{
				// Only the exact member names match.
				if(LuaAPI.xlua_is_eq_str(L, 1, "Controller")) 
				{
					translator.PushInputType(L, InputType.Controller);
				}
				else if(LuaAPI.xlua_is_eq_str(L, 1, "Keyboard")) 
				{
					translator.PushInputType(L, InputType.Keyboard);
				}
				else if(LuaAPI.xlua_is_eq_str(L, 1, "Any")) 
				{
					translator.PushInputType(L, InputType.Any);
				}
				else
				{
					return LuaAPI.luaL_error(L, "invalid string for InputType!");
				}
			}
			else 
			{
			    return LuaAPI.luaL_error(L, "invalid lua type for InputType! Expect number or string, got + " + lua_type);
			}
			
			// One result, the pushed InputType, is returned on the Lua stack.
			return 1;
        }
    }
}
