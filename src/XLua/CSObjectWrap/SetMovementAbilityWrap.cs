/*
 * Exposes the SetMovementAbility type to Lua. __Register builds the type's member tables, binding
 * two instance methods and get/set accessors for two fields to static callbacks, and sets a
 * constructor on the class. Each callback finds the translator for the Lua state, takes the C#
 * instance from stack slot 1, reads any argument from slot 2, and returns how many values it
 * pushed. Any C# exception becomes a Lua error carrying the exception text, so the exception does
 * not escape into the native Lua call.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public class SetMovementAbilityWrap
    {
		public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(SetMovementAbility);
			// The counts 0, 2, 2, 2 correspond to the metamethods, methods, getters and setters
			// registered below; keep them in step when members are added or removed.
			Utils.BeginObjectRegister(type, L, translator, 0, 2, 2, 2);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetAbility", _m_SetAbility);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Reset", _m_Reset);
			
			
			
			
			// Getters and setters are registered under the same field names, so both Lua reads and
			// Lua assignments of abilities and bossHealth reach the C# fields.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "abilities", _g_get_abilities);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "bossHealth", _g_get_bossHealth);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "abilities", _s_set_abilities);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "bossHealth", _s_set_bossHealth);
            
			Utils.EndObjectRegister(type, L, translator, null, null, 
			    null, null, null);

		    // Sets __CreateInstance as the constructor; no static members are registered before
		    // EndClassRegister.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// On a plain construction the only stack value is the object being called, so only
				// a call with no arguments creates an instance; any argument raises the count
				// above 1 and falls through to the invalid-arguments error.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					SetMovementAbility gen_ret = new SetMovementAbility();
					// Pushes the new object to Lua and returns 1, the number of results.
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			} catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to SetMovementAbility constructor!");
            
        }
        
		
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        
        static int _m_SetAbility(RealStatePtr L)
        {
		    try {
            
			
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The receiver is read from slot 1, so Lua must call this with colon syntax, as in
			// obj:SetAbility(n).
			SetMovementAbility gen_to_be_invoked = (SetMovementAbility)translator.FastGetCSObj(L, 1);
            
            
            
			    // The argument in slot 2 is read as an integer without first checking its type.
			    int gen_param_0 = LuaAPI.xlua_tointeger(L, 2);
                
				gen_to_be_invoked.SetAbility( gen_param_0 );
            
            
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        // SetAbility returns nothing, so no values are pushed for Lua.
        return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        
        static int _m_Reset(RealStatePtr L)
        {
		    try {
            
			
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			SetMovementAbility gen_to_be_invoked = (SetMovementAbility)translator.FastGetCSObj(L, 1);
            
            
            
                
                {
                    
                    // Reset needs only the receiver; any further Lua arguments are ignored.
                    gen_to_be_invoked.Reset(  );
                    
                    
                    
                    return 0;
                }
            
            
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_abilities(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SetMovementAbility gen_to_be_invoked = (SetMovementAbility)translator.FastGetCSObj(L, 1);
                // translator.Push chooses how the array appears in Lua; returning 1 tells Lua that
                // one value was pushed.
                translator.Push(L, gen_to_be_invoked.abilities);
            
			
                
                return 1;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_bossHealth(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SetMovementAbility gen_to_be_invoked = (SetMovementAbility)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.bossHealth);
            
			
                
                return 1;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        
        }
        
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_abilities(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SetMovementAbility gen_to_be_invoked = (SetMovementAbility)translator.FastGetCSObj(L, 1);
                // GetObject converts the Lua value in slot 2 to MovementAbility[], and the cast
                // types it for the field.
                gen_to_be_invoked.abilities = (MovementAbility[])translator.GetObject(L, 2, typeof(MovementAbility[]));
            
			
                
                return 0;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_bossHealth(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SetMovementAbility gen_to_be_invoked = (SetMovementAbility)translator.FastGetCSObj(L, 1);
                // Same conversion as the abilities setter, with BossHealth as the target type.
                gen_to_be_invoked.bossHealth = (BossHealth)translator.GetObject(L, 2, typeof(BossHealth));
            
			
                
                return 0;
            
        } catch(System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        }
    }
}
