/*
 * Exposes LevelEditor.ResourcesManager to Lua through xLua. __Register installs one static
 * callback for each instance method, readable member and writable member on the object's
 * metatable, and puts the static Instance getter on the class table. Every instance callback
 * follows the same protocol: it looks up the ObjectTranslator for the Lua state, reads the
 * receiver from stack slot 1 with FastGetCSObj, converts the remaining slots to C# values, calls
 * the member, pushes any result and returns how many values it pushed. Methods with optional
 * arguments choose a branch by stack size and Lua slot types, passing -1 for an omitted int and
 * false for an omitted bool. Any C# exception is caught and returned to the script as a Lua error
 * whose text starts with "c# exception:".
 */
namespace XLua.CSObjectWrap
{
    using System;

    /// <summary>
    /// Holds only static members: the registration entry point and the callbacks it hands to Lua.
    /// It keeps no state between calls, so each callback gets everything it needs from the Lua
    /// stack it is given.
    /// </summary>
    public class LevelEditorResourcesManagerWrap
    {
        /// <summary>
        /// Builds the Lua view of ResourcesManager in two phases: instance members between
        /// BeginObjectRegister and EndObjectRegister, then class members between BeginClassRegister
        /// and EndClassRegister. Each phase's RegisterFunc calls must sit between its own Begin and
        /// End, because the entries go into the tables that the Begin call prepares.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            // One translator is looked up for this Lua state and shared by every registration call
            // below, so objects pushed later are tracked by the same translator.
            ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(LevelEditor.ResourcesManager);
            // The counts 0, 20, 7 and 6 match the registrations that follow: no metamethods,
            // twenty METHOD_IDX entries, seven GETTER_IDX entries and six SETTER_IDX entries.
            // Adding or removing a registration means updating the matching count here.
            Utils.BeginObjectRegister(type, L, objectTranslator, 0, 20, 7, 6, 
                -1);
            // Lua names are the C# member names, so a script writes rm:getFontRes(name, cb), and
            // each name maps to the callback with the same name and an _m_ prefix.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "getFontRes", _m_getFontRes);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitWeaponCategory", _m_InitWeaponCategory);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RecordWeaponPrefixId", _m_RecordWeaponPrefixId);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RecordWeaponCanUse", _m_RecordWeaponCanUse);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RecordWeaponRecoil", _m_RecordWeaponRecoil);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadPrefabs", _m_LoadPrefabs);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Destruct", _m_Destruct);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetNumberOfThemes", _m_GetNumberOfThemes);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetThemeName", _m_GetThemeName);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetThemeMaterial", _m_GetThemeMaterial);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddNewGround", _m_AddNewGround);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateGroundMaterial", _m_UpdateGroundMaterial);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateThemeMaterial", _m_UpdateThemeMaterial);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetRandomVegetationProps", _m_GetRandomVegetationProps);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetGroundObject", _m_GetGroundObject);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBackground", _m_GetBackground);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetObjectByName", _m_GetObjectByName);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetObjectById", _m_GetObjectById);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBossObjectById", _m_GetBossObjectById);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GenerateRandomThemeProps", _m_GenerateRandomThemeProps);
            // There are seven readable members but only six writable ones: NetworkSpawnableObjects
            // has a getter here and no SETTER_IDX entry below, so a Lua assignment to it is not
            // routed to C#.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "NetworkSpawnableObjects", _g_get_NetworkSpawnableObjects);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Place_objects", _g_get_Place_objects);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "allWeaponList", _g_get_allWeaponList);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "resInited", _g_get_resInited);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "weapon_path_to_prefix_id", _g_get_weapon_path_to_prefix_id);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "weapon_can_use", _g_get_weapon_can_use);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "weapon_recoil", _g_get_weapon_recoil);
            // Setter callbacks receive the receiver in slot 1 and the assigned value in slot 2,
            // the same layout every _s_set_ callback below reads.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Place_objects", _s_set_Place_objects);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "allWeaponList", _s_set_allWeaponList);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "resInited", _s_set_resInited);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "weapon_path_to_prefix_id", _s_set_weapon_path_to_prefix_id);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "weapon_can_use", _s_set_weapon_can_use);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "weapon_recoil", _s_set_weapon_recoil);
            Utils.EndObjectRegister(type, L, objectTranslator, null, null, 
                null, null, null);
            // The class table gets __CreateInstance as its constructor and exactly one class
            // getter, Instance. No class setter is registered, so Lua can read the shared instance
            // but not replace it.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 0);
            // Instance is read on every access, so a script always sees the current value of the
            // static property, not a copy taken at registration.
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Instance", _g_get_Instance);
            Utils.EndClassRegister(type, L, objectTranslator);
        }

        /// <summary>
        /// Builds a new ResourcesManager only when exactly one value is on the Lua stack. Any other
        /// count skips the return inside the try and reaches the invalid-arguments error at the
        /// end. The attribute marks this static method as a native lua_CSFunction callback, which
        /// ahead-of-time platforms such as IL2CPP need in order to call it from Lua; every callback
        /// below carries it for the same reason.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    LevelEditor.ResourcesManager obj = new LevelEditor.ResourcesManager();
                    // Push wraps the new object for Lua, and returning 1 tells Lua that one result
                    // is on the stack.
                    objectTranslator.Push(L, obj);
                    return 1;
                }
            }
            catch (Exception exception)
            {
                // Concatenating the exception calls its ToString, so the Lua error carries the C#
                // message and stack trace. Every catch in this class reports failures the same
                // way.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }

            // Reached only when the stack size did not match, which keeps a count mismatch apart
            // from a failure thrown inside the constructor.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to LevelEditor.ResourcesManager constructor!");
        }

        /// <summary>
        /// Forwards a name from slot 2 and a Lua function from slot 3, converted to
        /// Action&lt;object&gt;. Nothing is pushed and the callback returns 0, so any value meant
        /// for the script has to come back through the delegate. Neither slot is count- or
        /// type-checked here, unlike the overloaded callbacks further down.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_getFontRes(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                string name = LuaDLL.Lua.lua_tostring(L, 2);
                // GetDelegate turns the Lua function in slot 3 into a C# delegate that calls back
                // into Lua when it is invoked.
                Action<object> callback = objectTranslator.GetDelegate<Action<object>>(L, 3);
                resourcesManager.getFontRes(name, callback);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Forwards an int category from slot 2 and a List&lt;string&gt; from slot 3. There is no
        /// stack-size or type check; whatever sits in those slots is converted as it is.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_InitWeaponCategory(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                int category = LuaDLL.Lua.xlua_tointeger(L, 2);
                // GetObject converts slot 3 toward the requested List<string> type, and the cast
                // fixes its static type for the call.
                System.Collections.Generic.List<string> list = (System.Collections.Generic.List<string>)objectTranslator.GetObject(L, 3, typeof(System.Collections.Generic.List<string>));
                resourcesManager.InitWeaponCategory(category, list);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Forwards a Dictionary&lt;string, int&gt; from slot 2 and returns nothing. The
        /// weapon_path_to_prefix_id member, which has the same dictionary type, is also exposed
        /// below through a getter and setter, so scripts can read or replace it directly.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_RecordWeaponPrefixId(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                System.Collections.Generic.Dictionary<string, int> dictionary = (System.Collections.Generic.Dictionary<string, int>)objectTranslator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, int>));
                resourcesManager.RecordWeaponPrefixId(dictionary);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Same shape as RecordWeaponPrefixId: a Dictionary&lt;string, int&gt; from slot 2, no
        /// result pushed. Only the C# method called differs; weapon_can_use has the same type and
        /// is exposed below.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_RecordWeaponCanUse(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                System.Collections.Generic.Dictionary<string, int> dictionary = (System.Collections.Generic.Dictionary<string, int>)objectTranslator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, int>));
                resourcesManager.RecordWeaponCanUse(dictionary);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Like the other Record callbacks, but the dictionary values are floats, matching the
        /// Dictionary&lt;string, float&gt; type of the weapon_recoil member exposed below.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_RecordWeaponRecoil(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                System.Collections.Generic.Dictionary<string, float> dictionary = (System.Collections.Generic.Dictionary<string, float>)objectTranslator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, float>));
                resourcesManager.RecordWeaponRecoil(dictionary);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Dispatches among three call shapes by stack size, with slot 1 always the receiver. With
        /// 3 values the shape is (list, onDone). With 2 it is (list), and the callback passed is
        /// null. With 5 it is (name, dir, onLoaded, onDone). Example: rm:LoadPrefabs(names) has
        /// gettop 2 and reaches LoadPrefabs(names, null). A call with four stack values matches no
        /// branch and ends at the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_LoadPrefabs(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                int paramCount = LuaDLL.Lua.lua_gettop(L);
                // Assignable only tests whether each slot can be converted; the actual conversion
                // happens inside the branch, after every test has passed.
                if (paramCount == 3 && objectTranslator.Assignable<System.Collections.Generic.List<string>>(L, 2) && objectTranslator.Assignable<Action>(L, 3))
                {
                    System.Collections.Generic.List<string> list = (System.Collections.Generic.List<string>)objectTranslator.GetObject(L, 2, typeof(System.Collections.Generic.List<string>));
                    Action action = objectTranslator.GetDelegate<Action>(L, 3);
                    resourcesManager.LoadPrefabs(list, action);
                    return 0;
                }

                // Stack sizes make the three branches mutually exclusive, so their order does not
                // change which one runs.
                if (paramCount == 2 && objectTranslator.Assignable<System.Collections.Generic.List<string>>(L, 2))
                {
                    System.Collections.Generic.List<string> list = (System.Collections.Generic.List<string>)objectTranslator.GetObject(L, 2, typeof(System.Collections.Generic.List<string>));
                    resourcesManager.LoadPrefabs(list, null);
                    return 0;
                }

                // In the five-value form, name and dir may each be a Lua string or nil. Any other
                // Lua type, a number included, fails the strict LUA_TSTRING test and falls through
                // to the error.
                if (paramCount == 5 && 
                    (LuaDLL.Lua.lua_isnil(L, 2) || LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING) && 
                    (LuaDLL.Lua.lua_isnil(L, 3) || LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TSTRING) && 
                    (objectTranslator.Assignable<Action<UnityEngine.GameObject>>(L, 4) && objectTranslator.Assignable<Action>(L, 5)))
                {
                    string name = LuaDLL.Lua.lua_tostring(L, 2);
                    string dir = LuaDLL.Lua.lua_tostring(L, 3);
                    Action<UnityEngine.GameObject> loaded = objectTranslator.GetDelegate<Action<UnityEngine.GameObject>>(L, 4);
                    Action finished = objectTranslator.GetDelegate<Action>(L, 5);
                    // loaded is an Action<GameObject> and finished is a plain Action, matching the
                    // Assignable checks on slots 4 and 5.
                    resourcesManager.LoadPrefabs(name, dir, loaded, finished);
                    return 0;
                }
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }

            // Reached when no shape matched, so a wrong argument list gets a specific message
            // rather than a conversion failure.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to LevelEditor.ResourcesManager.LoadPrefabs!");
        }

        /// <summary>
        /// Takes only the receiver, calls Destruct on it and pushes nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Destruct(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                resourcesManager.Destruct();
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Pushes the returned int with xlua_pushinteger and returns 1, so Lua receives a number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetNumberOfThemes(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                int numberOfThemes = resourcesManager.GetNumberOfThemes();
                LuaDLL.Lua.xlua_pushinteger(L, numberOfThemes);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Reads slot 2 as an int with no type check, then pushes the returned string as the single
        /// result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetThemeName(IntPtr L)
        {
            try
            {

                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                int idx = LuaDLL.Lua.xlua_tointeger(L, 2);
                string value = resourcesManager.GetThemeName(idx);
                LuaDLL.Lua.lua_pushstring(L, value);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Accepts an optional index. rm:GetThemeMaterial(3) takes the first branch with idx 3,
        /// while rm:GetThemeMaterial() leaves only the receiver on the stack and calls
        /// GetThemeMaterial(-1). A second value that is not a number, such as a string, passes
        /// neither test and produces the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetThemeMaterial(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                int paramCount = LuaDLL.Lua.lua_gettop(L);
                // The LUA_TNUMBER test runs before xlua_tointeger reads the slot, so a non-number
                // in slot 2 never reaches the conversion.
                if (paramCount == 2 && LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
                {
                    int idx = LuaDLL.Lua.xlua_tointeger(L, 2);
                    UnityEngine.Material value = resourcesManager.GetThemeMaterial(idx);
                    objectTranslator.Push(L, value);
                    return 1;
                }
                if (paramCount == 1)
                {
                    // When the index is omitted, -1 is passed.
                    UnityEngine.Material value = resourcesManager.GetThemeMaterial(-1);
                    objectTranslator.Push(L, value);
                    return 1;
                }
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to LevelEditor.ResourcesManager.GetThemeMaterial!");
        }

        /// <summary>
        /// Converts slot 2 to a GameObject, passes it to AddNewGround and pushes the GameObject
        /// that call returns as the single result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_AddNewGround(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                UnityEngine.GameObject go = (UnityEngine.GameObject)objectTranslator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                UnityEngine.GameObject value = resourcesManager.AddNewGround(go);
                objectTranslator.Push(L, value);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Converts slot 2 to a GameObject, hands it to UpdateGroundMaterial and pushes nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_UpdateGroundMaterial(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                UnityEngine.GameObject go = (UnityEngine.GameObject)objectTranslator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                resourcesManager.UpdateGroundMaterial(go);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Same shape as UpdateGroundMaterial: one GameObject in, nothing pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_UpdateThemeMaterial(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                UnityEngine.GameObject go = (UnityEngine.GameObject)objectTranslator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                resourcesManager.UpdateThemeMaterial(go);
                return 0;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Accepts an optional numeric seed. A number in slot 2 is passed as it reads; when only
        /// the receiver is on the stack, -1 is passed. Any other second value falls through to the
        /// invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetRandomVegetationProps(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                int paramCount = LuaDLL.Lua.lua_gettop(L);
                if (paramCount == 2 && LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)
                {
                    int seed = LuaDLL.Lua.xlua_tointeger(L, 2);
                    UnityEngine.GameObject[] randomVegetationProps = resourcesManager.GetRandomVegetationProps(seed);
                    // Push hands the whole GameObject[] to Lua as one value, so the callback
                    // returns 1 whatever the array's length.
                    objectTranslator.Push(L, randomVegetationProps);
                    return 1;
                }

                if (paramCount == 1)
                {
                    UnityEngine.GameObject[] randomVegetationProps = resourcesManager.GetRandomVegetationProps(-1);
                    objectTranslator.Push(L, randomVegetationProps);
                    return 1;
                }
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }

            return LuaDLL.Lua.luaL_error(L, "invalid arguments to LevelEditor.ResourcesManager.GetRandomVegetationProps!");
        }

        /// <summary>
        /// Takes only the receiver and pushes the single GameObject returned.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetGroundObject(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                UnityEngine.GameObject groundObject = resourcesManager.GetGroundObject();
                objectTranslator.Push(L, groundObject);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Reads slot 2 as an int with no type check and pushes the GameObject returned for that
        /// index.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetBackground(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                int idx = LuaDLL.Lua.xlua_tointeger(L, 2);
                UnityEngine.GameObject background = resourcesManager.GetBackground(idx);
                objectTranslator.Push(L, background);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// path may be a string or nil, and the optional second argument must be a real Lua
        /// boolean. rm:GetObjectByName(p, true) has 3 values and uses fromBoss true.
        /// rm:GetObjectByName(p) has 2 and uses false. rm:GetObjectByName(p, 1) fails the
        /// LUA_TBOOLEAN test, matches neither branch and raises the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetObjectByName(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                int paramCount = LuaDLL.Lua.lua_gettop(L);
                if (paramCount == 3 && 
                    (LuaDLL.Lua.lua_isnil(L, 2) || LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING) && 
                    LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)
                {
                    string path = LuaDLL.Lua.lua_tostring(L, 2);
                    // The type test above already guarantees slot 3 is a boolean, so lua_toboolean
                    // reads its actual value here.
                    bool fromBoss = LuaDLL.Lua.lua_toboolean(L, 3);
                    UnityEngine.GameObject objectByName = resourcesManager.GetObjectByName(path, fromBoss);
                    objectTranslator.Push(L, objectByName);
                    return 1;
                }

                if (paramCount == 2 && (LuaDLL.Lua.lua_isnil(L, 2) || LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TSTRING))
                {
                    string path = LuaDLL.Lua.lua_tostring(L, 2);
                    UnityEngine.GameObject objectByName = resourcesManager.GetObjectByName(path, false);
                    objectTranslator.Push(L, objectByName);
                    return 1;
                }
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }

            return LuaDLL.Lua.luaL_error(L, "invalid arguments to LevelEditor.ResourcesManager.GetObjectByName!");
        }

        /// <summary>
        /// Reads slot 2 as an int with no type check and pushes the looked-up GameObject.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetObjectById(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                int idx = LuaDLL.Lua.xlua_tointeger(L, 2);
                UnityEngine.GameObject objectById = resourcesManager.GetObjectById(idx);
                objectTranslator.Push(L, objectById);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Same shape as GetObjectById, but it calls GetBossObjectById for the lookup.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GetBossObjectById(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                int idx = LuaDLL.Lua.xlua_tointeger(L, 2);
                UnityEngine.GameObject bossObjectById = resourcesManager.GetBossObjectById(idx);
                objectTranslator.Push(L, bossObjectById);
                return 1;
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }
        }

        /// <summary>
        /// Takes a GameObject, a count n and an optional themduration.
        /// rm:GenerateRandomThemeProps(go, 4, 10) calls (go, 4, 10), and
        /// rm:GenerateRandomThemeProps(go, 4) calls (go, 4, -1). Both branches require slot 2 to be
        /// assignable to GameObject and the numeric slots to have Lua type number; anything else
        /// reaches the invalid-arguments error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_GenerateRandomThemeProps(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                int paramCount = LuaDLL.Lua.lua_gettop(L);
                if (paramCount == 4 && objectTranslator.Assignable<UnityEngine.GameObject>(L, 2) && 
                    LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TNUMBER && LuaDLL.Lua.lua_type(L, 4) == LuaTypes.LUA_TNUMBER)
                {
                    UnityEngine.GameObject go = (UnityEngine.GameObject)objectTranslator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    int n = LuaDLL.Lua.xlua_tointeger(L, 3);
                    int themduration = LuaDLL.Lua.xlua_tointeger(L, 4);
                    UnityEngine.GameObject[] value = resourcesManager.GenerateRandomThemeProps(go, n, themduration);
                    // The resulting array goes to Lua as one value, so one result is reported.
                    objectTranslator.Push(L, value);
                    return 1;
                }

                if (paramCount == 3 && objectTranslator.Assignable<UnityEngine.GameObject>(L, 2) && LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)
                {
                    UnityEngine.GameObject go = (UnityEngine.GameObject)objectTranslator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    int n = LuaDLL.Lua.xlua_tointeger(L, 3);
                    UnityEngine.GameObject[] value = resourcesManager.GenerateRandomThemeProps(go, n, -1);
                    objectTranslator.Push(L, value);
                    return 1;
                }

            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }

            return LuaDLL.Lua.luaL_error(L, "invalid arguments to LevelEditor.ResourcesManager.GenerateRandomThemeProps!");
        }

        /// <summary>
        /// Getters push one value and return 1 after the try block, while their catch returns the
        /// Lua error instead. NetworkSpawnableObjects has no matching setter.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_NetworkSpawnableObjects(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                objectTranslator.Push(L, resourcesManager.NetworkSpawnableObjects);
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }

            return 1;
        }

        /// <summary>
        /// Class getter: there is no receiver in slot 1, so it reads the static
        /// ResourcesManager.Instance directly.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_Instance(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                objectTranslator.Push(L, LevelEditor.ResourcesManager.Instance);
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }

            return 1;
        }

        /// <summary>
        /// Pushes the Place_objects member. Its setter below assigns it a Dictionary&lt;string,
        /// GameObject&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_Place_objects(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                objectTranslator.Push(L, resourcesManager.Place_objects);
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }

            return 1;
        }

        /// <summary>
        /// Pushes allWeaponList. Its setter below assigns it a Dictionary&lt;int,
        /// List&lt;string&gt;&gt;, which maps an int key to a list of strings.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_allWeaponList(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                objectTranslator.Push(L, resourcesManager.allWeaponList);
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }

            return 1;
        }

        /// <summary>
        /// Pushes resInited as a Lua boolean rather than as a wrapped object.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_resInited(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushboolean(L, resourcesManager.resInited);
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }

            return 1;
        }

        /// <summary>
        /// Pushes weapon_path_to_prefix_id. It has the same Dictionary&lt;string, int&gt; type that
        /// RecordWeaponPrefixId receives.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_weapon_path_to_prefix_id(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                objectTranslator.Push(L, resourcesManager.weapon_path_to_prefix_id);
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }

            return 1;
        }

        /// <summary>
        /// Pushes weapon_can_use. It has the same Dictionary&lt;string, int&gt; type that
        /// RecordWeaponCanUse receives.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_weapon_can_use(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                objectTranslator.Push(L, resourcesManager.weapon_can_use);
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }

            return 1;
        }

        /// <summary>
        /// Pushes weapon_recoil. It has the same Dictionary&lt;string, float&gt; type that
        /// RecordWeaponRecoil receives.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_weapon_recoil(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                objectTranslator.Push(L, resourcesManager.weapon_recoil);
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }

            return 1;
        }

        /// <summary>
        /// Setters convert the value in slot 2 to the member's type, assign it and return 0 because
        /// they push nothing. Here Place_objects is replaced wholesale with the converted
        /// Dictionary&lt;string, GameObject&gt;, not merged into the existing one.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_Place_objects(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                resourcesManager.Place_objects = (System.Collections.Generic.Dictionary<string, UnityEngine.GameObject>)objectTranslator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, UnityEngine.GameObject>));
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }

            return 0;
        }

        /// <summary>
        /// Replaces allWeaponList with the value in slot 2, converted to Dictionary&lt;int,
        /// List&lt;string&gt;&gt;.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_allWeaponList(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                resourcesManager.allWeaponList = (System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<string>>)objectTranslator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<string>>));
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }

            return 0;
        }

        /// <summary>
        /// lua_toboolean follows Lua truthiness: only nil and false give false. Example:
        /// rm.resInited = 0 stores true, because 0 is truthy in Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_resInited(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                resourcesManager.resInited = LuaDLL.Lua.lua_toboolean(L, 2);
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }

            return 0;
        }

        /// <summary>
        /// Replaces weapon_path_to_prefix_id with slot 2 converted to Dictionary&lt;string,
        /// int&gt;, the same type RecordWeaponPrefixId accepts.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_weapon_path_to_prefix_id(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                resourcesManager.weapon_path_to_prefix_id = (System.Collections.Generic.Dictionary<string, int>)objectTranslator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, int>));
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }

            return 0;
        }

        /// <summary>
        /// Replaces weapon_can_use with slot 2 converted to Dictionary&lt;string, int&gt;, the same
        /// type RecordWeaponCanUse accepts.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_weapon_can_use(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                resourcesManager.weapon_can_use = (System.Collections.Generic.Dictionary<string, int>)objectTranslator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, int>));
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }

            return 0;
        }

        /// <summary>
        /// Replaces weapon_recoil with slot 2 converted to Dictionary&lt;string, float&gt;, the
        /// same type RecordWeaponRecoil accepts.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_weapon_recoil(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                LevelEditor.ResourcesManager resourcesManager = (LevelEditor.ResourcesManager)objectTranslator.FastGetCSObj(L, 1);
                resourcesManager.weapon_recoil = (System.Collections.Generic.Dictionary<string, float>)objectTranslator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, float>));
            }
            catch (Exception exception)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + exception);
            }

            return 0;
        }
    }
}
