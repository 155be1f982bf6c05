/*
 * Exposes InControl.InControlInputModule to Lua scripts under xLua by registering native callbacks
 * for five instance methods, twelve readable and writable instance members and one static member,
 * IsStartTick. __Register has to run for a Lua state before scripts in that state use the type. It
 * fills the instance table between BeginObjectRegister and EndObjectRegister, and the class table
 * between BeginClassRegister and EndClassRegister. Every callback follows the same path: find the
 * ObjectTranslator for the state, read the target object from stack slot 1, convert any argument,
 * call into C#, push results and return how many values were pushed. Exceptions thrown inside a
 * callback are caught and raised again as Lua errors.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds no state of its own; every member is static and only the methods handed to xLua in
    /// __Register are reached from Lua.
    /// </summary>
    public class InControlInControlInputModuleWrap 
    {
        public static void __Register(System.IntPtr L)
        {
			// The translator is the per-state bridge that maps Lua userdata to C# objects, so it
			// is looked up for the state L being registered rather than shared across states.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(InControl.InControlInputModule);
			// The counts 0, 5, 12 and 12 match what is registered below: no metamethods, five
			// methods, twelve getters and twelve setters. Keep them in step when a registration is
			// added or removed.
			Utils.BeginObjectRegister(type, L, translator, 0, 5, 12, 12);
			
			// The string is the exact key Lua code indexes with, so its spelling and case must
			// match what scripts write, as with the lower-case "submitButton" further down.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateModule", _m_UpdateModule);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "IsModuleSupported", _m_IsModuleSupported);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ShouldActivateModule", _m_ShouldActivateModule);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ActivateModule", _m_ActivateModule);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Process", _m_Process);
			
			
			
			// Each name below also appears in the setter list, so all twelve instance members can
			// be both read and assigned from Lua.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "SubmitAction", _g_get_SubmitAction);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CancelAction", _g_get_CancelAction);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MoveAction", _g_get_MoveAction);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Device", _g_get_Device);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "submitButton", _g_get_submitButton);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "cancelButton", _g_get_cancelButton);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "analogMoveThreshold", _g_get_analogMoveThreshold);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "moveRepeatFirstDuration", _g_get_moveRepeatFirstDuration);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "moveRepeatDelayDuration", _g_get_moveRepeatDelayDuration);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "forceModuleActive", _g_get_forceModuleActive);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "allowMouseInput", _g_get_allowMouseInput);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "focusOnMouseHover", _g_get_focusOnMouseHover);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "SubmitAction", _s_set_SubmitAction);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CancelAction", _s_set_CancelAction);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MoveAction", _s_set_MoveAction);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Device", _s_set_Device);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "submitButton", _s_set_submitButton);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "cancelButton", _s_set_cancelButton);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "analogMoveThreshold", _s_set_analogMoveThreshold);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "moveRepeatFirstDuration", _s_set_moveRepeatFirstDuration);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "moveRepeatDelayDuration", _s_set_moveRepeatDelayDuration);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "forceModuleActive", _s_set_forceModuleActive);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "allowMouseInput", _s_set_allowMouseInput);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "focusOnMouseHover", _s_set_focusOnMouseHover);
            
			
			// Passes null for every optional handler argument, so instance lookups resolve only to
			// the functions registered between Begin and End.
			Utils.EndObjectRegister(type, L, translator, null, null, null,
                null, null);

		    // Static side of the type: __CreateInstance is the function run when Lua calls the
		    // type itself, and the single static getter and setter pair for IsStartTick follows.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 1);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsStartTick", _g_get_IsStartTick);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsStartTick", _s_set_IsStartTick);
            
			Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// The attribute marks the static method as a native callback, which ahead-of-time compiled
        /// Unity players need before a managed method can be handed to native Lua as a function
        /// pointer.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            // Calling the type from Lua always ends here, so scripts cannot create an instance and
            // have to obtain an existing one from C#.
            return LuaAPI.luaL_error(L, "InControl.InControlInputModule does not have a constructor!");
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_UpdateModule(System.IntPtr L)
        {
            // Method wrappers take only the target object and no arguments, because each wrapped
            // method is called with an empty argument list.
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // Slot 1 holds the object because Lua's colon syntax, module:UpdateModule(),
                // passes it as the first argument. If a script uses a dot and omits it, the cast
                // or the call throws and the catch below reports it.
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
            
                    
                    gen_to_be_invoked.UpdateModule(  );
                    
                    
                    // Zero tells Lua that nothing was pushed, so the call yields no values for a
                    // void method.
                    return 0;
            } catch(System.Exception gen_e) {
                // Concatenating the exception uses its ToString, so the Lua error message carries
                // the exception type, message and stack trace after the "c# exception:" prefix.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsModuleSupported(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
            
                    
                    // The C# bool is pushed as a Lua boolean and the return of 1 tells Lua to take
                    // that single value from the stack.
                    bool gen_ret = gen_to_be_invoked.IsModuleSupported(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    return 1;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ShouldActivateModule(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
            
                    
                    // Same shape as IsModuleSupported: one boolean result pushed, one value
                    // returned.
                    bool gen_ret = gen_to_be_invoked.ShouldActivateModule(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    return 1;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ActivateModule(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
            
                    
                    // Void call, so the wrapper pushes nothing and returns 0, like UpdateModule.
                    gen_to_be_invoked.ActivateModule(  );
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Process(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
            
                    
                    // Runs Process once per Lua call. Nothing in this wrapper checks whether the
                    // module was activated first; any exception it throws is turned into a Lua
                    // error.
                    gen_to_be_invoked.Process(  );
                    
                    
                    return 0;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_SubmitAction(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Getters receive the object in slot 1 because Lua's index lookup passes the
                // indexed userdata first.
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
                
                    // Push chooses the Lua form of the value from its C# type, so a reference
                    // object comes back as userdata that scripts can index further.
                    translator.Push(L, gen_to_be_invoked.SubmitAction);
                return 1;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_CancelAction(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
                
                    // Same as SubmitAction: a single value pushed, so the getter returns 1.
                    translator.Push(L, gen_to_be_invoked.CancelAction);
                return 1;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_MoveAction(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
                
                    // MoveAction is pushed through the same generic Push, whatever its concrete
                    // type.
                    translator.Push(L, gen_to_be_invoked.MoveAction);
                return 1;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_IsStartTick(System.IntPtr L)
        {
            // The static getter needs no translator and no target object, since it reads the
            // static member directly.
            try {
                
                    LuaAPI.lua_pushboolean(L, InControl.InControlInputModule.IsStartTick);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // The return sits after the try, so it is only reached when the push succeeded. On
            // failure the catch has already returned the Lua error.
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Device(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
                
                    // Device is pushed through the generic Push like the action members.
                    translator.Push(L, gen_to_be_invoked.Device);
                return 1;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_submitButton(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
                
                    // submitButton and cancelButton are pushed with the generic Push, so their Lua
                    // form depends on the type of InControlInputModule.Button.
                    translator.Push(L, gen_to_be_invoked.submitButton);
                return 1;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_cancelButton(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
                
                    translator.Push(L, gen_to_be_invoked.cancelButton);
                return 1;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_analogMoveThreshold(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
                
                    // The float member is widened to a Lua double. For example, 0.5f arrives as
                    // exactly 0.5, while 0.1f arrives as the slightly different double nearest
                    // that float.
                    LuaAPI.lua_pushnumber(L, gen_to_be_invoked.analogMoveThreshold);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_moveRepeatFirstDuration(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
                
                    // Pushed the same way as analogMoveThreshold, widened from float to a Lua
                    // number.
                    LuaAPI.lua_pushnumber(L, gen_to_be_invoked.moveRepeatFirstDuration);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_moveRepeatDelayDuration(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
                
                    // Pushed the same way, widened from float to a Lua number.
                    LuaAPI.lua_pushnumber(L, gen_to_be_invoked.moveRepeatDelayDuration);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_forceModuleActive(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
                
                    // The bool member is pushed as a Lua boolean, so scripts see true or false and
                    // never a number.
                    LuaAPI.lua_pushboolean(L, gen_to_be_invoked.forceModuleActive);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_allowMouseInput(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
                
                    // Pushed as a Lua boolean, like forceModuleActive.
                    LuaAPI.lua_pushboolean(L, gen_to_be_invoked.allowMouseInput);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_focusOnMouseHover(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
                
                    // Pushed as a Lua boolean, like forceModuleActive.
                    LuaAPI.lua_pushboolean(L, gen_to_be_invoked.focusOnMouseHover);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_SubmitAction(System.IntPtr L)
        {
            // Setters have the object in slot 1 and the new value in slot 2, because an assignment
            // such as module.SubmitAction = v is routed here with (module, v).
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
                // GetObject converts slot 2 toward PlayerAction and the cast then checks it. A
                // value of another type makes the cast throw, which the catch turns into a Lua
                // error.
                gen_to_be_invoked.SubmitAction = (InControl.PlayerAction)translator.GetObject(L, 2, typeof(InControl.PlayerAction));
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_CancelAction(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
                // Converted and cast exactly as in the SubmitAction setter.
                gen_to_be_invoked.CancelAction = (InControl.PlayerAction)translator.GetObject(L, 2, typeof(InControl.PlayerAction));
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_MoveAction(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
                // MoveAction asks GetObject for PlayerTwoAxisAction, not PlayerAction, so the Lua
                // value has to convert to that type.
                gen_to_be_invoked.MoveAction = (InControl.PlayerTwoAxisAction)translator.GetObject(L, 2, typeof(InControl.PlayerTwoAxisAction));
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_IsStartTick(System.IntPtr L)
        {
            try {
                // The static setter reads slot 1 rather than 2 because there is no target object
                // ahead of the value. Lua truthiness applies: only nil and false give false.
                InControl.InControlInputModule.IsStartTick = LuaAPI.lua_toboolean(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Device(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
                // Converted to InputDevice and cast like the action setters.
                gen_to_be_invoked.Device = (InControl.InputDevice)translator.GetObject(L, 2, typeof(InControl.InputDevice));
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_submitButton(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
                // The generic out overload fills gen_value from slot 2 for the Button type,
                // instead of going through GetObject and a cast.
                InControl.InControlInputModule.Button gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.submitButton = gen_value;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_cancelButton(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
                // Same conversion as the submitButton setter.
                InControl.InControlInputModule.Button gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.cancelButton = gen_value;
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_analogMoveThreshold(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
                // lua_tonumber gives 0 when slot 2 is neither a number nor a numeric string, and
                // the double is narrowed to float. For example, 0.1 loses precision, and 1e39 is
                // beyond float range and becomes positive infinity.
                gen_to_be_invoked.analogMoveThreshold = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_moveRepeatFirstDuration(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
                // Converted like analogMoveThreshold: non-numbers become 0 and the double is
                // narrowed to float.
                gen_to_be_invoked.moveRepeatFirstDuration = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_moveRepeatDelayDuration(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
                // Converted like analogMoveThreshold: non-numbers become 0 and the double is
                // narrowed to float.
                gen_to_be_invoked.moveRepeatDelayDuration = (float)LuaAPI.lua_tonumber(L, 2);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_forceModuleActive(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
                // Any Lua value other than nil or false sets the member to true, so assigning 0 or
                // an empty string turns it on.
                gen_to_be_invoked.forceModuleActive = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_allowMouseInput(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
                // Same truthiness rule as forceModuleActive: only nil and false store false.
                gen_to_be_invoked.allowMouseInput = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_focusOnMouseHover(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                InControl.InControlInputModule gen_to_be_invoked = (InControl.InControlInputModule)translator.FastGetCSObj(L, 1);
                // Same truthiness rule as forceModuleActive: only nil and false store false.
                gen_to_be_invoked.focusOnMouseHover = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
	}
}
