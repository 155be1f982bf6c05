/*
 * Exposes the ShrinkOverTime type to Lua with a constructor that takes no arguments and one field,
 * secondsToShrink, which Lua can read and write. The field callbacks take the instance from stack
 * slot 1, and every callback turns any C# exception into a Lua error carrying the exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public class ShrinkOverTimeWrap
    {
		public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(ShrinkOverTime);
			// The counts declare no metamethods or methods, one getter and one setter, matching
			// the two registrations below.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 1, 1);
			
			
			
			
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "secondsToShrink", _g_get_secondsToShrink);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "secondsToShrink", _s_set_secondsToShrink);
            
			Utils.EndObjectRegister(type, L, translator, null, null, 
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Only a call with no arguments is accepted: the object being called is the one
				// stack value, and any extra argument leads to the invalid-arguments error.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					ShrinkOverTime gen_ret = new ShrinkOverTime();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to ShrinkOverTime constructor!");
            
        }
        
        
        
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_secondsToShrink(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ShrinkOverTime gen_to_be_invoked = (ShrinkOverTime)translator.FastGetCSObj(L, 1);
                // The field is pushed as a Lua number and one result is reported.
                LuaAPI.lua_pushnumber(L, gen_to_be_invoked.secondsToShrink);
            
			
                
                return 1;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        
        }
        
        
        
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_secondsToShrink(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    ShrinkOverTime gen_to_be_invoked = (ShrinkOverTime)translator.FastGetCSObj(L, 1);
                // lua_tonumber gives a double that is narrowed to float, so a value such as 0.1 is
                // stored as the nearest float; under the standard Lua C API a non-numeric argument
                // is read as 0.
                gen_to_be_invoked.secondsToShrink = (float)LuaAPI.lua_tonumber(L, 2);
            
			
                
                return 0;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        }
    }
}
