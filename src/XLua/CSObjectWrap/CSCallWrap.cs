/*
 * Makes the static members of CSCall callable from Lua as one class table. Each wrapper reads its
 * arguments from the Lua stack L by position, calls the matching CSCall method, pushes any result
 * and returns the number of values it pushed. __Register builds that table for a Lua state: it
 * binds each Lua-facing name to a wrapper, passes __CreateInstance as the constructor and
 * registers nothing on instances. The wrappers share the ObjectTranslator that
 * ObjectTranslatorPool keeps for the state, which converts Unity objects, enums and Lua functions
 * to and from C#. Byte arrays cross as Lua strings, so bytes from GetImageData can go straight
 * back into LoadImage, and any C# exception becomes a Lua error carrying the exception text.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using UnityEngine;
    using LuaAPI = XLua.LuaDLL.Lua;
    using RealStatePtr = System.IntPtr;


    /// <summary>
    /// Holds only static members and no fields, so every call works from the Lua stack it is given
    /// and the translator it looks up. Overloaded CSCall methods are chosen from the argument count
    /// and types inside a single wrapper.
    /// </summary>
    public class CSCallWrap
    {
        /// <summary>
        /// The attribute marks the method as a native lua_CSFunction callback, which ahead-of-time
        /// compiled Unity builds need before a managed static method can be handed to the Lua
        /// runtime. Every wrapper below carries it for the same reason.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(RealStatePtr L)
        {
            
            // Exceptions must not cross back into the native Lua runtime, so each wrapper catches
            // everything and converts it into a Lua error.
            try {
                // The translator is looked up on each call from the state pointer, so the wrapper
                // serves whichever Lua state invoked it rather than one cached state.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // An object is built only when exactly one value is on the stack. Any other count
                // skips this block and reaches the invalid-arguments error below.
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    
                    CSCall gen_ret = new CSCall();
                    // Push hands the new object to Lua through the translator, and returning 1
                    // tells Lua that one result is on the stack.
                    translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch(Exception gen_e) {
                // luaL_error raises a Lua error, and its result is returned only to satisfy the C#
                // signature. Concatenating the exception puts its type, message and stack trace
                // into the error text.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the count check fails without an exception being thrown.
            return LuaAPI.luaL_error(L, "invalid arguments to CSCall constructor!");
            
        }
        
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetImageData_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                    // No count or type check is made here, so whatever value sits in slot 1 is
                    // converted as it is, and any extra arguments are ignored.
                    string _url = LuaAPI.lua_tostring(L, 1);
                    
                        byte[] gen_ret = CSCall.GetImageData( _url );
                        // The byte array is pushed as a Lua string, so it arrives in Lua as binary
                        // string data rather than as a table. LoadImage reads that same form back
                        // with lua_tobytes.
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    // Returns 1 because exactly one value was pushed.
                    return 1;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CaptureScreenshot_xlua_st_(RealStatePtr L)
        {
            try {
                
                // The translator is needed here to push a C# object rather than a plain Lua value.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                
                    
                        UnityEngine.Texture2D gen_ret = CSCall.CaptureScreenshot(  );
                        // The texture reaches Lua as a reference to the C# object. Lua can
                        // therefore hand the same object back later, for example as slot 1 of
                        // LoadImage.
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_AddPointEvent_xlua_st_(RealStatePtr L)
        {
            try {
                
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The overload is chosen from the argument count: three arguments select the
                // overload with an explicit event type, and two select the one that uses the
                // default.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
            
                // All three slots must pass their Assignable test. If any one fails, this branch
                // is skipped and the two-argument test runs next.
                if (gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.Events.UnityAction>(L, 2)&& translator.Assignable<CSCall.EventType>(L, 3)) 
                {
                    UnityEngine.GameObject _obj = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    // GetDelegate turns the Lua value in slot 2 into the UnityAction that
                    // CSCall.AddPointEvent receives.
                    UnityEngine.Events.UnityAction _p = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 2);
                    // The out overload of Get converts the value in slot 3 into a CSCall.EventType
                    // enum.
                    CSCall.EventType _type;translator.Get(L, 3, out _type);
                    
                    CSCall.AddPointEvent( _obj, _p, _type );
                    
                    
                    
                    // Returns 0 because AddPointEvent is void and nothing was pushed.
                    return 0;
                }
                // Only the first two slots are tested here, because this branch supplies the event
                // type itself.
                if (gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 1)&& translator.Assignable<UnityEngine.Events.UnityAction>(L, 2)) 
                {
                    UnityEngine.GameObject _obj = (UnityEngine.GameObject)translator.GetObject(L, 1, typeof(UnityEngine.GameObject));
                    UnityEngine.Events.UnityAction _p = translator.GetDelegate<UnityEngine.Events.UnityAction>(L, 2);
                    
                    // With two arguments the event type defaults to kPointDown. For example,
                    // AddPointEvent(go, fn) from Lua behaves like passing
                    // CSCall.EventType.kPointDown as the third argument.
                    CSCall.AddPointEvent( _obj, _p, CSCall.EventType.kPointDown );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when the count is neither 2 nor 3, or when a slot has the wrong type, such
            // as a string where the GameObject is expected.
            return LuaAPI.luaL_error(L, "invalid arguments to CSCall.AddPointEvent!");
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ReleaseAllUnused_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                
                    
                    // No arguments are read, so any values Lua passes are ignored.
                    CSCall.ReleaseAllUnused(  );
                    
                    
                    
                    return 0;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadLevel_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                    // Slot 1 is converted to the level name without a type check.
                    string _levelName = LuaAPI.lua_tostring(L, 1);
                    
                    CSCall.LoadLevel( _levelName );
                    
                    
                    
                    return 0;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_UnLoadLevel_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                
                    
                    // Takes no arguments, and values passed from Lua have no effect.
                    CSCall.UnLoadLevel(  );
                    
                    
                    
                    return 0;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ClearLevel_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                
                    
                    // Like UnLoadLevel, this reads nothing from the stack and pushes nothing back.
                    CSCall.ClearLevel(  );
                    
                    
                    
                    return 0;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetCurLevelState_xlua_st_(RealStatePtr L)
        {
            try {
                
                    // lua_toboolean follows Lua truth rules, where only nil and false give false.
                    // So SetCurLevelState() with no argument passes false, and a value such as 0
                    // passes true.
                    bool _isOpenMap = LuaAPI.lua_toboolean(L, 1);
                    
                    CSCall.SetCurLevelState( _isOpenMap );
                    
                    
                    
                    return 0;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetHome_xlua_st_(RealStatePtr L)
        {
            try {
                // The translator is needed here only to convert slot 4 into a delegate.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                
                    // Slots 1 to 3 are read as strings in order and slot 4 as a callback. No count
                    // or type check guards them, so Lua callers must keep this order.
                    string _url = LuaAPI.lua_tostring(L, 1);
                    string _filePath = LuaAPI.lua_tostring(L, 2);
                    string _filePerfir = LuaAPI.lua_tostring(L, 3);
                    // Slot 4 becomes an Action taking a string, a long and a string, so the Lua
                    // function should accept those three values whenever CSCall invokes it.
                    System.Action<string, long, string> _act = translator.GetDelegate<System.Action<string, long, string>>(L, 4);
                    
                    CSCall.SetHome( _url, _filePath, _filePerfir, _act );
                    
                    
                    
                    return 0;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DownLoadFile_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                
                    // Same positional layout as SetHome: three strings followed by a callback in
                    // slot 4.
                    string _url = LuaAPI.lua_tostring(L, 1);
                    string _filePath = LuaAPI.lua_tostring(L, 2);
                    string _sign = LuaAPI.lua_tostring(L, 3);
                    // Unlike the SetHome callback, this one takes only a string and a long.
                    System.Action<string, long> _act = translator.GetDelegate<System.Action<string, long>>(L, 4);
                    
                    CSCall.DownLoadFile( _url, _filePath, _sign, _act );
                    
                    
                    
                    return 0;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DeleteFile_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The count selects the overload: three arguments for the one with a callback, two
                // for the one without.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
            
                // Both string slots accept nil as well as a string, so DeleteFile(nil, path, fn)
                // still matches. The callback slot must also pass its Assignable test, or the call
                // falls to the final error.
                if (gen_param_count == 3&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<System.Action<string, long>>(L, 3)) 
                {
                    string _url = LuaAPI.lua_tostring(L, 1);
                    string _filePath = LuaAPI.lua_tostring(L, 2);
                    System.Action<string, long> _act = translator.GetDelegate<System.Action<string, long>>(L, 3);
                    
                    CSCall.DeleteFile( _url, _filePath, _act );
                    
                    
                    
                    return 0;
                }
                // The two-string overload needs exactly two values. A call with a third argument
                // that is not a valid callback does not fall back here; it ends in the
                // invalid-arguments error.
                if (gen_param_count == 2&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)) 
                {
                    string _url = LuaAPI.lua_tostring(L, 1);
                    string _filePath = LuaAPI.lua_tostring(L, 2);
                    
                    // Calls the CSCall.DeleteFile overload without a completion callback.
                    CSCall.DeleteFile( _url, _filePath );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // For example, DeleteFile(5, path) reaches this error, because a number is neither nil
            // nor a string.
            return LuaAPI.luaL_error(L, "invalid arguments to CSCall.DeleteFile!");
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DeleteOnlineMap_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                
                    
                    // Reads nothing from the stack and returns no values.
                    CSCall.DeleteOnlineMap(  );
                    
                    
                    
                    return 0;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DownLoadNotice_xlua_st_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The count decides between the overload with an Action<string> callback and the
                // one that takes only a URL.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
            
                // With two arguments, slot 1 may be nil or a string, and slot 2 must be assignable
                // to Action<string>.
                if (gen_param_count == 2&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& translator.Assignable<System.Action<string>>(L, 2)) 
                {
                    string _url = LuaAPI.lua_tostring(L, 1);
                    System.Action<string> _act = translator.GetDelegate<System.Action<string>>(L, 2);
                    
                    CSCall.DownLoadNotice( _url, _act );
                    
                    
                    
                    return 0;
                }
                // With one argument, the URL-only overload is called, and nil is accepted in place
                // of the string.
                if (gen_param_count == 1&& (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)) 
                {
                    string _url = LuaAPI.lua_tostring(L, 1);
                    
                    CSCall.DownLoadNotice( _url );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // For example, DownLoadNotice() with no arguments, or with a number in slot 1, ends
            // here.
            return LuaAPI.luaL_error(L, "invalid arguments to CSCall.DownLoadNotice!");
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CheckHome_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                    // Slot 1 is read without a type check, as in the other single-string wrappers.
                    string _url = LuaAPI.lua_tostring(L, 1);
                    
                        bool gen_ret = CSCall.CheckHome( _url );
                        // The bool result is pushed as a Lua boolean, and returning 1 exposes it
                        // to the caller.
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ResetMapEditorState_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                
                    
                    // Takes no arguments and returns nothing to Lua.
                    CSCall.ResetMapEditorState(  );
                    
                    
                    
                    return 0;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetDefaultHome_xlua_st_(RealStatePtr L)
        {
            try {
                
                // Unlike SetCurLevelState, this wrapper checks its argument count and argument
                // type.
                int gen_param_count = LuaAPI.lua_gettop(L);
                
                // Requires a real boolean. SetDefaultHome(nil) leaves one slot whose type is nil,
                // so neither branch matches and the call ends in the error below. SetDefaultHome()
                // with no arguments takes the zero-argument branch.
                if(gen_param_count == 1&& LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TBOOLEAN) 
                {
                    bool _value = LuaAPI.lua_toboolean(L, 1);
                    
                    CSCall.SetDefaultHome( _value );
                    
                    
                    
                    return 0;
                }
                // With no arguments, the parameterless CSCall.SetDefaultHome overload is used.
                if(gen_param_count == 0) 
                {
                    
                    CSCall.SetDefaultHome(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached for two or more arguments, or for one argument that is not a boolean.
            return LuaAPI.luaL_error(L, "invalid arguments to CSCall.SetDefaultHome!");
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_OnlinePlayerUIInit_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                
                    
                    // Reads nothing from the stack and returns no values.
                    CSCall.OnlinePlayerUIInit(  );
                    
                    
                    
                    return 0;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SetEmoticonNode_xlua_st_(RealStatePtr L)
        {
            try {
                // The translator is needed to convert the GameObject in slot 2.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                
                    // Slot 1 is read as an integer index and slot 2 as a GameObject. Neither is
                    // checked before conversion.
                    int _index = LuaAPI.xlua_tointeger(L, 1);
                    UnityEngine.GameObject _obj = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    
                    CSCall.SetEmoticonNode( _index, _obj );
                    
                    
                    
                    return 0;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DrpfLog_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                    // Slot 1 is passed on as the content string without a check.
                    string _content = LuaAPI.lua_tostring(L, 1);
                    
                    CSCall.DrpfLog( _content );
                    
                    
                    
                    return 0;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetIp_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                    
                        // Like the other parameterless string getters below, this ignores any
                        // arguments, pushes the returned string and returns 1.
                        string gen_ret = CSCall.GetIp(  );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetUdid_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                    
                        // Same pattern as GetIp: nothing is read and one string is pushed.
                        string gen_ret = CSCall.GetUdid(  );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetSdkVersion_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                    
                        // Same pattern: the result of CSCall.GetSdkVersion becomes the single Lua
                        // return value.
                        string gen_ret = CSCall.GetSdkVersion(  );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetAppChannel_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                    
                        string gen_ret = CSCall.GetAppChannel(  );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetMacAddress_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                    
                        string gen_ret = CSCall.GetMacAddress(  );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetNetworkState_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                    
                        // Same pattern: the result is returned to Lua as a string.
                        string gen_ret = CSCall.GetNetworkState(  );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetIdfa_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                    
                        string gen_ret = CSCall.GetIdfa(  );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetBundleId_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                    
                        string gen_ret = CSCall.GetBundleId(  );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetSysVersion_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                    
                        string gen_ret = CSCall.GetSysVersion(  );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetSdkInfo_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                    
                        // Same pattern: one string result and no arguments read.
                        string gen_ret = CSCall.GetSdkInfo(  );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadImage_xlua_st_(RealStatePtr L)
        {
            try {
                // The translator is needed to read the Texture2D object from slot 1.
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                
                
                    // Slot 1 must hold the Texture2D to be filled, for example one obtained from
                    // CaptureScreenshot.
                    UnityEngine.Texture2D _tex = (UnityEngine.Texture2D)translator.GetObject(L, 1, typeof(UnityEngine.Texture2D));
                    // lua_tobytes reads the Lua string in slot 2 as a byte array, the same form
                    // GetImageData pushes, so its result can be passed here unchanged.
                    byte[] _data = LuaAPI.lua_tobytes(L, 2);
                    
                    CSCall.LoadImage( _tex, _data );
                    
                    
                    
                    // Returns 0 because LoadImage is void.
                    return 0;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetIMEI_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                    
                        // Same parameterless string getter pattern as GetIp.
                        string gen_ret = CSCall.GetIMEI(  );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetISP_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                    
                        string gen_ret = CSCall.GetISP(  );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_IsRoot_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                    
                        // Takes no arguments and pushes one Lua boolean.
                        bool gen_ret = CSCall.IsRoot(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_isShowingEmoticon_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                    // Slot 1 is read as an integer id without a type check.
                    int _id = LuaAPI.xlua_tointeger(L, 1);
                    
                        bool gen_ret = CSCall.isShowingEmoticon( _id );
                        // The result is returned to Lua as a boolean, which gives one return
                        // value.
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_getNativeLanguage_xlua_st_(RealStatePtr L)
        {
            try {
                
                
                    
                        // Same parameterless string getter pattern as GetIp.
                        string gen_ret = CSCall.getNativeLanguage(  );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
        }
        
        
        
        /// <summary>
        /// Builds the Lua-side CSCall table for the state L. The object part is registered with
        /// nothing in it, because every exposed member is static.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(CSCall);
            // The object registration is still opened and closed as a pair, even though nothing is
            // registered between the two calls.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
            
			
			
            
			
			
            
            Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

            // __CreateInstance is passed here as the constructor callback, and the RegisterFunc
            // calls that follow fill the class table at Utils.CLS_IDX.
            Utils.BeginClassRegister(type, L, __CreateInstance, 36, 0, 0);
            // Each string is the name Lua code calls, so renaming a string changes the
            // script-facing API, while the C# wrapper names can change freely. All 35 entries stay
            // between BeginClassRegister and EndClassRegister.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetImageData", _m_GetImageData_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CaptureScreenshot", _m_CaptureScreenshot_xlua_st_);
            // One Lua name maps to one wrapper, so both AddPointEvent overloads are reached
            // through this single entry.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "AddPointEvent", _m_AddPointEvent_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ReleaseAllUnused", _m_ReleaseAllUnused_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LoadLevel", _m_LoadLevel_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "UnLoadLevel", _m_UnLoadLevel_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ClearLevel", _m_ClearLevel_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SetCurLevelState", _m_SetCurLevelState_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SetHome", _m_SetHome_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "DownLoadFile", _m_DownLoadFile_xlua_st_);
            // DeleteFile, DownLoadNotice and SetDefaultHome are likewise single entries whose
            // wrappers choose the overload.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "DeleteFile", _m_DeleteFile_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "DeleteOnlineMap", _m_DeleteOnlineMap_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "DownLoadNotice", _m_DownLoadNotice_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CheckHome", _m_CheckHome_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ResetMapEditorState", _m_ResetMapEditorState_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SetDefaultHome", _m_SetDefaultHome_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "OnlinePlayerUIInit", _m_OnlinePlayerUIInit_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "SetEmoticonNode", _m_SetEmoticonNode_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "DrpfLog", _m_DrpfLog_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetIp", _m_GetIp_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetUdid", _m_GetUdid_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSdkVersion", _m_GetSdkVersion_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetAppChannel", _m_GetAppChannel_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetMacAddress", _m_GetMacAddress_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetNetworkState", _m_GetNetworkState_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetIdfa", _m_GetIdfa_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetBundleId", _m_GetBundleId_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSysVersion", _m_GetSysVersion_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSdkInfo", _m_GetSdkInfo_xlua_st_);
            // LoadImage pairs with GetImageData above: one hands out bytes as a Lua string, and
            // the other takes them back.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "LoadImage", _m_LoadImage_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetIMEI", _m_GetIMEI_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetISP", _m_GetISP_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "IsRoot", _m_IsRoot_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "isShowingEmoticon", _m_isShowingEmoticon_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "getNativeLanguage", _m_getNativeLanguage_xlua_st_);
            
			
            
			// Closes the class registration opened above, so any new RegisterFunc entry must be
			// added before this line.
			Utils.EndClassRegister(type, L, translator);
        }
    }
}
