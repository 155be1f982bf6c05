#if USE_UNI_LUA
using LuaAPI = UniLua.Lua;
using RealStatePtr = UniLua.ILuaState;
using LuaCSFunction = UniLua.CSharpFunctionDelegate;
#else
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
#endif

using XLua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class LevelEditorLevelManagerWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(LevelEditor.LevelManager);
			Utils.BeginObjectRegister(type, L, translator, 0, 18, 6, 0);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Destruct", _m_Destruct);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddSpawnPointRefs", _m_AddSpawnPointRefs);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddOnClearedAction", _m_AddOnClearedAction);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddOnObjectAddedAction", _m_AddOnObjectAddedAction);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddNewPlacedLevelObject", _m_AddNewPlacedLevelObject);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddNewPlacedLevelWeaponObject", _m_AddNewPlacedLevelWeaponObject);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "StripObject", _m_StripObject);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ContainsObject", _m_ContainsObject);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetLevelPlayerByHashCode", _m_GetLevelPlayerByHashCode);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetWeaponObjectByHashCode", _m_GetWeaponObjectByHashCode);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetLevelObjectByHashCode", _m_GetLevelObjectByHashCode);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemovePlacedLevelObject", _m_RemovePlacedLevelObject);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClearLevel", _m_ClearLevel);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetCamreSize", _m_SetCamreSize);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetNewMapTheme", _m_SetNewMapTheme);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GenerateNewVegetation", _m_GenerateNewVegetation);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetPlacedGameObjet", _m_GetPlacedGameObjet);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "PopulateLevel", _m_PopulateLevel);
			
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "CurrentMapSettings", _g_get_CurrentMapSettings);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SpawnPoints", _g_get_SpawnPoints);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "GetSaveableLevelObjects", _g_get_GetSaveableLevelObjects);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "GetSaveableLevelWeaponObjects", _g_get_GetSaveableLevelWeaponObjects);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "NumberOfPlacedObjects", _g_get_NumberOfPlacedObjects);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PlacedLevelObjects", _g_get_PlacedLevelObjects);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 0);
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Instance", _g_get_Instance);
            
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				if (LuaAPI.lua_gettop(L) == 1)
				{
					
					LevelEditor.LevelManager gen_ret = new LevelEditor.LevelManager();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
			return LuaAPI.luaL_error(L, "invalid arguments to LevelEditor.LevelManager constructor!");
            
        }
		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Destruct(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LevelEditor.LevelManager gen_to_be_invoked = (LevelEditor.LevelManager)translator.FastGetCSObj(L, 1);
                
                
                
                    
                    {
                        gen_to_be_invoked.Destruct(  );
                        
                        
                        
                        return 0;
                    }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AddSpawnPointRefs(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LevelEditor.LevelManager gen_to_be_invoked = (LevelEditor.LevelManager)translator.FastGetCSObj(L, 1);
            
			
			    
			    UnityEngine.Transform[] _refs = (UnityEngine.Transform[])translator.GetObject(L, 2, typeof(UnityEngine.Transform[]));
				
                
                
                    
                    {
                        gen_to_be_invoked.AddSpawnPointRefs( _refs );
                        
                        
                        
                        return 0;
                    }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AddOnClearedAction(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LevelEditor.LevelManager gen_to_be_invoked = (LevelEditor.LevelManager)translator.FastGetCSObj(L, 1);
            
			
			    
			    System.Action _onClearedAction = translator.GetDelegate<System.Action>(L, 2);
				
                
                
                    
                    {
                        gen_to_be_invoked.AddOnClearedAction( _onClearedAction );
                        
                        
                        
                        return 0;
                    }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AddOnObjectAddedAction(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LevelEditor.LevelManager gen_to_be_invoked = (LevelEditor.LevelManager)translator.FastGetCSObj(L, 1);
            
			
			    
			    System.Action _onObjectAddedAction = translator.GetDelegate<System.Action>(L, 2);
				
                
                
                    
                    {
                        gen_to_be_invoked.AddOnObjectAddedAction( _onObjectAddedAction );
                        
                        
                        
                        return 0;
                    }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AddNewPlacedLevelObject(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LevelEditor.LevelManager gen_to_be_invoked = (LevelEditor.LevelManager)translator.FastGetCSObj(L, 1);
            
				
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 4&& translator.Assignable<LevelEditor.LevelObject>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TBOOLEAN) 
                {
                    LevelEditor.LevelObject _levelObject = (LevelEditor.LevelObject)translator.GetObject(L, 2, typeof(LevelEditor.LevelObject));
                    bool _registerInUndoHistory = LuaAPI.lua_toboolean(L, 3);
                    bool _saveObject = LuaAPI.lua_toboolean(L, 4);
                    
					gen_to_be_invoked.AddNewPlacedLevelObject( _levelObject, _registerInUndoHistory, _saveObject );
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& translator.Assignable<LevelEditor.LevelObject>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                {
                    LevelEditor.LevelObject _levelObject = (LevelEditor.LevelObject)translator.GetObject(L, 2, typeof(LevelEditor.LevelObject));
                    bool _registerInUndoHistory = LuaAPI.lua_toboolean(L, 3);
                    
					gen_to_be_invoked.AddNewPlacedLevelObject( _levelObject, _registerInUndoHistory );
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<LevelEditor.LevelObject>(L, 2)) 
                {
                    LevelEditor.LevelObject _levelObject = (LevelEditor.LevelObject)translator.GetObject(L, 2, typeof(LevelEditor.LevelObject));
                    
					gen_to_be_invoked.AddNewPlacedLevelObject( _levelObject );
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to LevelEditor.LevelManager.AddNewPlacedLevelObject!");
        }
        
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AddNewPlacedLevelWeaponObject(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LevelEditor.LevelManager gen_to_be_invoked = (LevelEditor.LevelManager)translator.FastGetCSObj(L, 1);
            
				
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 3&& translator.Assignable<LevelEditor.WeaponObject>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                {
                    LevelEditor.WeaponObject _newWeaponObject = (LevelEditor.WeaponObject)translator.GetObject(L, 2, typeof(LevelEditor.WeaponObject));
                    bool _registerInUndoHistory = LuaAPI.lua_toboolean(L, 3);
                    
					gen_to_be_invoked.AddNewPlacedLevelWeaponObject( _newWeaponObject, _registerInUndoHistory );
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& translator.Assignable<LevelEditor.WeaponObject>(L, 2)) 
                {
                    LevelEditor.WeaponObject _newWeaponObject = (LevelEditor.WeaponObject)translator.GetObject(L, 2, typeof(LevelEditor.WeaponObject));
                    
					gen_to_be_invoked.AddNewPlacedLevelWeaponObject( _newWeaponObject );
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to LevelEditor.LevelManager.AddNewPlacedLevelWeaponObject!");
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_StripObject(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LevelEditor.LevelManager gen_to_be_invoked = (LevelEditor.LevelManager)translator.FastGetCSObj(L, 1);
            
			
			    
			    UnityEngine.GameObject _gameObject = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
				
                
                
                    
                    {
                        gen_to_be_invoked.StripObject( _gameObject );
                        
                        
                        
                        return 0;
                    }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ContainsObject(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LevelEditor.LevelManager gen_to_be_invoked = (LevelEditor.LevelManager)translator.FastGetCSObj(L, 1);
            
			
			    
			    UnityEngine.GameObject _gameObject = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
				
                
                    bool gen_ret = gen_to_be_invoked.ContainsObject( _gameObject );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                        
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetLevelPlayerByHashCode(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LevelEditor.LevelManager gen_to_be_invoked = (LevelEditor.LevelManager)translator.FastGetCSObj(L, 1);
            
			
			    
			    int _hashCode = LuaAPI.xlua_tointeger(L, 2);
				
                
                    UnityEngine.Transform gen_ret = gen_to_be_invoked.GetLevelPlayerByHashCode( _hashCode );
                    translator.Push(L, gen_ret);
                        
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetWeaponObjectByHashCode(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LevelEditor.LevelManager gen_to_be_invoked = (LevelEditor.LevelManager)translator.FastGetCSObj(L, 1);
            
			
			    
			    int _hashCode = LuaAPI.xlua_tointeger(L, 2);
				
                
                    LevelEditor.WeaponObject gen_ret = gen_to_be_invoked.GetWeaponObjectByHashCode( _hashCode );
                    translator.Push(L, gen_ret);
                        
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetLevelObjectByHashCode(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LevelEditor.LevelManager gen_to_be_invoked = (LevelEditor.LevelManager)translator.FastGetCSObj(L, 1);
            
			
			    
			    int _hashCode = LuaAPI.xlua_tointeger(L, 2);
				
                
                    LevelEditor.LevelObject gen_ret = gen_to_be_invoked.GetLevelObjectByHashCode( _hashCode );
                    translator.Push(L, gen_ret);
                        
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RemovePlacedLevelObject(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LevelEditor.LevelManager gen_to_be_invoked = (LevelEditor.LevelManager)translator.FastGetCSObj(L, 1);
            
				
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                {
                    UnityEngine.GameObject _gameObject = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    bool _removeFromUndoHistory = LuaAPI.lua_toboolean(L, 3);
                    
                        bool gen_ret = gen_to_be_invoked.RemovePlacedLevelObject( _gameObject, _removeFromUndoHistory );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                            
                        
                        
                        
                        return 1;
                    
                }
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.GameObject>(L, 2)) 
                {
                    UnityEngine.GameObject _gameObject = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    
                        bool gen_ret = gen_to_be_invoked.RemovePlacedLevelObject( _gameObject );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                            
                        
                        
                        
                        return 1;
                    
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to LevelEditor.LevelManager.RemovePlacedLevelObject!");
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ClearLevel(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LevelEditor.LevelManager gen_to_be_invoked = (LevelEditor.LevelManager)translator.FastGetCSObj(L, 1);
            
				
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 3&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN) 
                {
                    bool _clearWithUndoOperation = LuaAPI.lua_toboolean(L, 2);
                    bool _deleteFromDatabase = LuaAPI.lua_toboolean(L, 3);
                    
					gen_to_be_invoked.ClearLevel( _clearWithUndoOperation, _deleteFromDatabase );
                    
                    
                    return 0;
                }
                if(gen_param_count == 2&& LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN) 
                {
                    bool _clearWithUndoOperation = LuaAPI.lua_toboolean(L, 2);
                    
					gen_to_be_invoked.ClearLevel( _clearWithUndoOperation );
                    
                    
                    return 0;
                }
                if(gen_param_count == 1) 
                {
                    
					gen_to_be_invoked.ClearLevel(  );
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return LuaAPI.luaL_error(L, "invalid arguments to LevelEditor.LevelManager.ClearLevel!");
        }
        
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetCamreSize(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LevelEditor.LevelManager gen_to_be_invoked = (LevelEditor.LevelManager)translator.FastGetCSObj(L, 1);
            
			
			    
			    float _newSize = (float)LuaAPI.lua_tonumber(L, 2);
				
                
                
                    
                    {
                        gen_to_be_invoked.SetCamreSize( _newSize );
                        
                        
                        
                        return 0;
                    }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetNewMapTheme(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LevelEditor.LevelManager gen_to_be_invoked = (LevelEditor.LevelManager)translator.FastGetCSObj(L, 1);
            
			
			    
			    int _setIndex = LuaAPI.xlua_tointeger(L, 2);
				
                
                
                    
                    {
                        gen_to_be_invoked.SetNewMapTheme( _setIndex );
                        
                        
                        
                        return 0;
                    }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GenerateNewVegetation(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LevelEditor.LevelManager gen_to_be_invoked = (LevelEditor.LevelManager)translator.FastGetCSObj(L, 1);
            
                
                
                    
                    {
                        gen_to_be_invoked.GenerateNewVegetation(  );
                        
                        
                        
                        return 0;
                    }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetPlacedGameObjet(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LevelEditor.LevelManager gen_to_be_invoked = (LevelEditor.LevelManager)translator.FastGetCSObj(L, 1);
            
                
                    UnityEngine.GameObject gen_ret = gen_to_be_invoked.GetPlacedGameObjet(  );
                    translator.Push(L, gen_ret);
                        
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_PopulateLevel(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LevelEditor.LevelManager gen_to_be_invoked = (LevelEditor.LevelManager)translator.FastGetCSObj(L, 1);
            
                
                
                    
                    {
                        gen_to_be_invoked.PopulateLevel(  );
                        
                        
                        
                        return 0;
                    }
                
            }
            catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_CurrentMapSettings(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LevelEditor.LevelManager gen_to_be_invoked = (LevelEditor.LevelManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.CurrentMapSettings);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_SpawnPoints(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LevelEditor.LevelManager gen_to_be_invoked = (LevelEditor.LevelManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.SpawnPoints);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_GetSaveableLevelObjects(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LevelEditor.LevelManager gen_to_be_invoked = (LevelEditor.LevelManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.GetSaveableLevelObjects);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_GetSaveableLevelWeaponObjects(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LevelEditor.LevelManager gen_to_be_invoked = (LevelEditor.LevelManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.GetSaveableLevelWeaponObjects);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_NumberOfPlacedObjects(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LevelEditor.LevelManager gen_to_be_invoked = (LevelEditor.LevelManager)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.NumberOfPlacedObjects);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_PlacedLevelObjects(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    LevelEditor.LevelManager gen_to_be_invoked = (LevelEditor.LevelManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.PlacedLevelObjects);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }
        
		
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_Instance(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, LevelEditor.LevelManager.Instance);
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            return 1;
        }
        
		
		
		
		
    }
}
