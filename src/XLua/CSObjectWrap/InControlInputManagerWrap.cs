/*
 * Exposes the static members of InControl.InputManager to Lua scripts run by xLua. __Register
 * builds the Lua class table in four groups: static methods and event hooks, getters, setters, and
 * a Version value. Each callback follows the same path: it reads its arguments from the Lua stack
 * at L, calls or reads the matching static member, pushes any result, and returns how many values
 * it pushed. Any C# exception is caught and turned into a Lua error carrying the exception text.
 * No instance members are registered, so all state lives in InputManager's statics, which Lua and
 * C# read and write alike.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static callbacks and keeps no fields, so all state passes through the Lua stack
    /// and InputManager's static members.
    /// </summary>
    public class InControlInputManagerWrap
    {
        /// <summary>
        /// Must run once for a given Lua state before scripts touch the type, because the class
        /// table it fills is what Lua-side name lookups resolve against.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            // Gets the translator bound to this Lua state; it converts values between Lua and C#
            // in both directions for this registration.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(InControl.InputManager);
            // Passes zero counts and no instance callbacks, so objects of this type pushed to Lua
            // carry no InputManager-specific methods or fields from this class.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
            

			// Closes the empty instance registration; it has to come before the class registration
			// that follows.
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // Starts the static class table, with __CreateInstance as the handler for calling the
            // class like a constructor; the entries that follow go into the method, getter and
            // setter slots.
            Utils.BeginClassRegister(type, L, __CreateInstance, 15, 16, 3);
			// Static methods go into the class slot under their C# names, so Lua calls them
			// directly on the class with no self argument.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "Reload", _m_Reload_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "ClearInputState", _m_ClearInputState_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "AddDeviceManager", _m_AddDeviceManager_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "AttachDevice", _m_AttachDevice_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "DetachDevice", _m_DetachDevice_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "HideDevicesWithProfile", _m_HideDevicesWithProfile_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "AnyButtonIsPressed", _m_AnyButtonIsPressed_xlua_st_);
			// Events share the same class slot as methods; Lua subscribes by calling the entry
			// with an operator string and a function instead of using += syntax.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "OnSetup", _e_OnSetup);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "OnUpdate", _e_OnUpdate);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "OnReset", _e_OnReset);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "OnDeviceAttached", _e_OnDeviceAttached);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "OnDeviceDetached", _e_OnDeviceDetached);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "OnActiveDeviceChanged", _e_OnActiveDeviceChanged);
			// The value is read once at registration time and stored in the class table, so Lua
			// sees that snapshot, not a live read on each access.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Version", InControl.InputManager.Version);
            
			// Getter names map one-to-one to the _g_get_ callbacks below; reading a property in
			// Lua invokes the matching callback each time, so values are always current.
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "CommandWasPressed", _g_get_CommandWasPressed);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "InvertYAxis", _g_get_InvertYAxis);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "IsSetup", _g_get_IsSetup);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "AnyKeyIsPressed", _g_get_AnyKeyIsPressed);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "ActiveDevice", _g_get_ActiveDevice);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Enabled", _g_get_Enabled);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "SuspendInBackground", _g_get_SuspendInBackground);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "EnableNativeInput", _g_get_EnableNativeInput);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "EnableXInput", _g_get_EnableXInput);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "XInputUpdateRate", _g_get_XInputUpdateRate);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "XInputBufferSize", _g_get_XInputBufferSize);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "NativeInputEnableXInput", _g_get_NativeInputEnableXInput);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "NativeInputPreventSleep", _g_get_NativeInputPreventSleep);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "NativeInputUpdateRate", _g_get_NativeInputUpdateRate);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "EnableICade", _g_get_EnableICade);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Devices", _g_get_Devices);
            
			// Only three properties get setters, so Lua can assign InvertYAxis, Enabled and
			// Devices; the other getters have no matching setter entry.
			Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "InvertYAxis", _s_set_InvertYAxis);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "Enabled", _s_set_Enabled);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "Devices", _s_set_Devices);
            
			// Finishes the class table; the registrations above only take effect for Lua once this
			// call completes.
			Utils.EndClassRegister(type, L, translator);
        }
        
        
        /// <summary>
        /// The attribute lets the method be handed to native Lua code as a lua_CSFunction on
        /// ahead-of-time platforms; every callback below carries it for the same reason.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Accepts only a stack holding exactly one value. With any other count, nothing is
                // constructed and control falls through to the invalid-arguments error below.
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    // Creates a new InputManager and pushes it through the translator, giving Lua
                    // a handle to that object; the return value 1 tells Lua one result was pushed.
                    InControl.InputManager gen_ret = new InControl.InputManager();
                    translator.Push(L, gen_ret);
                        
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // luaL_error raises a Lua error and does not return normally; the return only
                // satisfies the C# signature. Concatenating the exception includes its full
                // ToString text in the message.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the argument count check fails, so Lua gets an argument error
            // instead of a nil result.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to InControl.InputManager constructor!");
            
        }
        
		/// <summary>
		/// Wraps the static Reload with no arguments read from the stack; any values Lua passes are
		/// ignored.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Reload_xlua_st_(RealStatePtr L)
        {
            try {
            
                
                    // Runs the reload synchronously inside the Lua call, so it has finished before
                    // Lua code after the call continues.
                    InControl.InputManager.Reload(  );
                    
                    
                    
                    // Returns zero because the method is void and nothing was pushed for Lua to
                    // receive.
                    return 0;
                
            } catch (System.Exception gen_e) {
                // Turns any exception thrown during the reload into a Lua error instead of letting
                // it unwind through native Lua frames.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ClearInputState_xlua_st_(RealStatePtr L)
        {
            try {
            
                
                    InControl.InputManager.ClearInputState(  );
                    
                    
                    
                    return 0;
                
            } catch (System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Static method, so the device manager is at stack index 1; there is no self value to
		/// skip.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddDeviceManager_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                    // The translator converts the Lua value at index 1 to the requested type. The
                    // explicit cast throws if the result is of another type, and the catch below
                    // turns that into a Lua error.
                    InControl.InputDeviceManager _deviceManager = (InControl.InputDeviceManager)translator.GetObject(L, 1, typeof(InControl.InputDeviceManager));
                    
                    // Passes the converted manager straight through; any checks on it are left to
                    // InputManager itself.
                    InControl.InputManager.AddDeviceManager( _deviceManager );
                    
                    
                    return 0;
                
            } catch (System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Same pattern as AddDeviceManager: reads one InputDevice from index 1 and forwards it to
		/// the static AttachDevice.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AttachDevice_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                    // A value that cannot be turned into an InputDevice ends in a Lua error
                    // through the catch, not in a silent no-op.
                    InControl.InputDevice _device = (InControl.InputDevice)translator.GetObject(L, 1, typeof(InControl.InputDevice));
                    
                    InControl.InputManager.AttachDevice( _device );
                    
                    
                    return 0;
                
            } catch (System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Mirror of the attach wrapper; it reads the device from index 1 and calls DetachDevice.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DetachDevice_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                    InControl.InputDevice _device = (InControl.InputDevice)translator.GetObject(L, 1, typeof(InControl.InputDevice));
                    
                    InControl.InputManager.DetachDevice( _device );
                    
                    
                    return 0;
                
            } catch (System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Lua must pass a System.Type object, for example one obtained through typeof on the Lua
		/// side; a plain type name string is not converted here.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_HideDevicesWithProfile_xlua_st_(RealStatePtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                    // The argument is fetched as System.Type, so a Lua value the translator cannot
                    // map to a Type fails the cast and becomes a Lua error.
                    System.Type _type = (System.Type)translator.GetObject(L, 1, typeof(System.Type));
                    
                    InControl.InputManager.HideDevicesWithProfile( _type );
                    
                    
                    return 0;
                
            } catch (System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		/// <summary>
		/// Takes no arguments and returns a single boolean to Lua.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AnyButtonIsPressed_xlua_st_(RealStatePtr L)
        {
            try {
            
            
                    // Calls InputManager at the moment of the Lua call, so the answer reflects the
                    // current input state and is not cached.
                    bool gen_ret = InControl.InputManager.AnyButtonIsPressed(  );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    // The return value 1 tells Lua to take the boolean just pushed as the only
                    // result.
                    return 1;
                
            } catch (System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
		
		
        /// <summary>
        /// Each getter below follows one shape: push the current static value inside try, return 1
        /// on success, or raise a Lua error on exception.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_CommandWasPressed(RealStatePtr L)
        {
            try {
			    // lua_pushboolean maps the C# bool onto Lua true or false.
			    LuaAPI.lua_pushboolean(L, InControl.InputManager.CommandWasPressed);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // The return sits after the try because only the success path reaches it; the catch
            // returns through luaL_error.
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_InvertYAxis(RealStatePtr L)
        {
            try {
			    LuaAPI.lua_pushboolean(L, InControl.InputManager.InvertYAxis);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_IsSetup(RealStatePtr L)
        {
            try {
			    LuaAPI.lua_pushboolean(L, InControl.InputManager.IsSetup);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_AnyKeyIsPressed(RealStatePtr L)
        {
            try {
			    LuaAPI.lua_pushboolean(L, InControl.InputManager.AnyKeyIsPressed);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Returns an object, not a primitive, so the translator is needed to push it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_ActiveDevice(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // The translator pushes the device so Lua can call its members through the
			    // InputDevice type's own registration.
			    translator.Push(L, InControl.InputManager.ActiveDevice);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Enabled(RealStatePtr L)
        {
            try {
			    LuaAPI.lua_pushboolean(L, InControl.InputManager.Enabled);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_SuspendInBackground(RealStatePtr L)
        {
            try {
			    LuaAPI.lua_pushboolean(L, InControl.InputManager.SuspendInBackground);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_EnableNativeInput(RealStatePtr L)
        {
            try {
			    LuaAPI.lua_pushboolean(L, InControl.InputManager.EnableNativeInput);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_EnableXInput(RealStatePtr L)
        {
            try {
			    LuaAPI.lua_pushboolean(L, InControl.InputManager.EnableXInput);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// This getter and the buffer-size and native update-rate getters below return unsigned
        /// values, so they use xlua_pushuint instead of the boolean push.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_XInputUpdateRate(RealStatePtr L)
        {
            try {
			    // xlua_pushuint keeps the full unsigned range instead of treating the value as a
			    // signed int.
			    LuaAPI.xlua_pushuint(L, InControl.InputManager.XInputUpdateRate);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_XInputBufferSize(RealStatePtr L)
        {
            try {
			    LuaAPI.xlua_pushuint(L, InControl.InputManager.XInputBufferSize);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_NativeInputEnableXInput(RealStatePtr L)
        {
            try {
			    LuaAPI.lua_pushboolean(L, InControl.InputManager.NativeInputEnableXInput);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_NativeInputPreventSleep(RealStatePtr L)
        {
            try {
			    LuaAPI.lua_pushboolean(L, InControl.InputManager.NativeInputPreventSleep);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_NativeInputUpdateRate(RealStatePtr L)
        {
            try {
			    LuaAPI.xlua_pushuint(L, InControl.InputManager.NativeInputUpdateRate);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_EnableICade(RealStatePtr L)
        {
            try {
			    LuaAPI.lua_pushboolean(L, InControl.InputManager.EnableICade);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the device collection as an object through the translator; Lua sees the C#
        /// collection itself, not a Lua table built from it.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Devices(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Reads Devices fresh on each access, so devices attached or detached since the
			    // last read are reflected.
			    translator.Push(L, InControl.InputManager.Devices);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        
        /// <summary>
        /// Setters take the new value at index 1 and return zero results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_InvertYAxis(RealStatePtr L)
        {
            try {
                // lua_toboolean follows Lua truthiness: nil and false become false, and every
                // other value, including 0 and the empty string, becomes true.
                InControl.InputManager.InvertYAxis = LuaAPI.lua_toboolean(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Nothing is pushed back, so a Lua assignment yields no value from this callback.
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Enabled(RealStatePtr L)
        {
            try {
                InControl.InputManager.Enabled = LuaAPI.lua_toboolean(L, 1);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Lets Lua replace the collection object; the value must convert to
        /// ReadOnlyCollection&lt;InputDevice&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Devices(RealStatePtr L)
        {
            try {
		        ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A value that does not convert to the exact collection type fails the cast, and
                // the catch reports that as a Lua error.
                InControl.InputManager.Devices = (System.Collections.ObjectModel.ReadOnlyCollection<InControl.InputDevice>)translator.GetObject(L, 1, typeof(System.Collections.ObjectModel.ReadOnlyCollection<InControl.InputDevice>));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Lua uses this as OnSetup("+", fn) to subscribe and OnSetup("-", fn) to unsubscribe; the
        /// other event wrappers below use the same protocol with their own delegate types.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnSetup(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The argument count is read first, so the exact-count checks below can reject
                // extra or missing arguments.
                int gen_param_count = LuaAPI.lua_gettop(L);
                // The function at index 2 is converted to the event's delegate type before the
                // operator is checked. Because of that order, a bad function is reported even when
                // the operator is also wrong.
                System.Action gen_delegate = translator.GetDelegate<System.Action>(L, 2);
                // A null delegate means index 2 could not be turned into System.Action, so the
                // call stops here with an error naming argument 2.
                if(gen_delegate == null) 
                {
                    return LuaDLL.Lua.luaL_error(L, "#2 need System.Action!");
                }
                
                // Subscribes only with exactly two arguments and "+" first; for example ("+", fn,
                // extra) has three and falls through to the invalid-arguments error.
                if(gen_param_count == 2  && LuaAPI.xlua_is_eq_str(L, 1, "+") )
                {
                    InControl.InputManager.OnSetup += gen_delegate;
                    return 0;
                }
                // Unsubscribes with "-"; whether this removes an earlier handler depends on the
                // delegate from GetDelegate comparing equal to the one added.
                if(gen_param_count == 2  && LuaAPI.xlua_is_eq_str(L, 1, "-") )
                {
                    InControl.InputManager.OnSetup -= gen_delegate;
                    return 0;
                }
                
            } catch (Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when the operator is neither "+" nor "-" or the count is not two, for
            // example OnSetup("*", fn).
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to InControl.InputManager.OnSetup!");
        }
        
        /// <summary>
        /// Same subscribe/unsubscribe protocol as OnSetup, with handlers that take a ulong and a
        /// float.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnUpdate(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                // The Lua function is wrapped as Action<ulong, float>, so at each raise it
                // receives those two numbers from C# as its arguments.
                System.Action<ulong, float> gen_delegate = translator.GetDelegate<System.Action<ulong, float>>(L, 2);
                if(gen_delegate == null) 
                {
                    return LuaDLL.Lua.luaL_error(L, "#2 need System.Action<ulong, float>!");
                }
                
                if(gen_param_count == 2  && LuaAPI.xlua_is_eq_str(L, 1, "+") )
                {
                    InControl.InputManager.OnUpdate += gen_delegate;
                    return 0;
                }
                if(gen_param_count == 2  && LuaAPI.xlua_is_eq_str(L, 1, "-") )
                {
                    InControl.InputManager.OnUpdate -= gen_delegate;
                    return 0;
                }
                
            } catch (Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to InControl.InputManager.OnUpdate!");
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnReset(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action gen_delegate = translator.GetDelegate<System.Action>(L, 2);
                if(gen_delegate == null) 
                {
                    return LuaDLL.Lua.luaL_error(L, "#2 need System.Action!");
                }
                
                if(gen_param_count == 2  && LuaAPI.xlua_is_eq_str(L, 1, "+") )
                {
                    InControl.InputManager.OnReset += gen_delegate;
                    return 0;
                }
                if(gen_param_count == 2  && LuaAPI.xlua_is_eq_str(L, 1, "-") )
                {
                    InControl.InputManager.OnReset -= gen_delegate;
                    return 0;
                }
                
            } catch (Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to InControl.InputManager.OnReset!");
        }
        
        /// <summary>
        /// Same protocol as OnSetup; the handler gets the attached InputDevice as its one argument.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnDeviceAttached(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                // The handler type carries an InputDevice, so Lua receives the device object when
                // the event fires.
                System.Action<InControl.InputDevice> gen_delegate = translator.GetDelegate<System.Action<InControl.InputDevice>>(L, 2);
                if(gen_delegate == null) 
                {
                    return LuaDLL.Lua.luaL_error(L, "#2 need System.Action<InControl.InputDevice>!");
                }
                
                if(gen_param_count == 2  && LuaAPI.xlua_is_eq_str(L, 1, "+") )
                {
                    InControl.InputManager.OnDeviceAttached += gen_delegate;
                    return 0;
                }
                if(gen_param_count == 2  && LuaAPI.xlua_is_eq_str(L, 1, "-") )
                {
                    InControl.InputManager.OnDeviceAttached -= gen_delegate;
                    return 0;
                }
                
            } catch (Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to InControl.InputManager.OnDeviceAttached!");
        }
        
        /// <summary>
        /// Same protocol and handler type as OnDeviceAttached, bound to the detach event.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnDeviceDetached(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action<InControl.InputDevice> gen_delegate = translator.GetDelegate<System.Action<InControl.InputDevice>>(L, 2);
                if(gen_delegate == null) 
                {
                    return LuaDLL.Lua.luaL_error(L, "#2 need System.Action<InControl.InputDevice>!");
                }
                
                if(gen_param_count == 2  && LuaAPI.xlua_is_eq_str(L, 1, "+") )
                {
                    InControl.InputManager.OnDeviceDetached += gen_delegate;
                    return 0;
                }
                if(gen_param_count == 2  && LuaAPI.xlua_is_eq_str(L, 1, "-") )
                {
                    InControl.InputManager.OnDeviceDetached -= gen_delegate;
                    return 0;
                }
                
            } catch (Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to InControl.InputManager.OnDeviceDetached!");
        }
        
        /// <summary>
        /// Same protocol as the device events; the handler gets the InputDevice that InputManager
        /// passes when the active device changes.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _e_OnActiveDeviceChanged(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int gen_param_count = LuaAPI.lua_gettop(L);
                System.Action<InControl.InputDevice> gen_delegate = translator.GetDelegate<System.Action<InControl.InputDevice>>(L, 2);
                if(gen_delegate == null) 
                {
                    return LuaDLL.Lua.luaL_error(L, "#2 need System.Action<InControl.InputDevice>!");
                }
                
                if(gen_param_count == 2  && LuaAPI.xlua_is_eq_str(L, 1, "+") )
                {
                    InControl.InputManager.OnActiveDeviceChanged += gen_delegate;
                    return 0;
                }
                if(gen_param_count == 2  && LuaAPI.xlua_is_eq_str(L, 1, "-") )
                {
                    InControl.InputManager.OnActiveDeviceChanged -= gen_delegate;
                    return 0;
                }
                
            } catch (Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // As in the other event wrappers, any call shape other than exactly ("+", fn) or ("-",
            // fn) ends here with a Lua error naming the event.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to InControl.InputManager.OnActiveDeviceChanged!");
        }
        
		
		
		
		
		
    }
}
