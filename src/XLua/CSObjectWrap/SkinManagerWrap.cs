/*
 * Lets Lua scripts create SkinManager objects and call their methods and read and write their
 * fields. __Register fills the Lua state's tables so that each Lua member name points to one
 * static callback here. Every method, getter and setter callback works the same way: it finds the
 * ObjectTranslator for the state, takes the SkinManager at stack index 1, reads any further
 * arguments from index 2 onward, calls or touches the matching member, pushes the results and
 * returns how many it pushed. Any C# exception is caught and raised again as a Lua error whose
 * message starts with "c# exception:".
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

using System;
using System.Collections.Generic;
using XLua;
using UnityEngine;
 using System.Collections.Generic;
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static callbacks and keeps no state of its own between calls; each callback looks
    /// up what it needs from the Lua state pointer it is handed.
    /// </summary>
    public class SkinManagerWrap
    {
        
        
        /// <summary>
        /// Must run once per Lua state before scripts touch SkinManager. The object part must be
        /// opened by BeginObjectRegister and closed by EndObjectRegister before the class part
        /// starts. The RegisterFunc calls in between write into tables that the begin call leaves
        /// on the Lua stack, and they reach those tables through the fixed positions METHOD_IDX,
        /// GETTER_IDX and SETTER_IDX. Nothing else may be pushed or popped in between, or those
        /// positions would point at the wrong tables.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
            // Each Lua state has its own translator, which turns C# objects into Lua userdata and
            // back for that state.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(SkinManager);
            // The counts 0, 16, 11 and 11 match what is registered below: no meta-methods, sixteen
            // methods, eleven getters and eleven setters. When a member is added or removed,
            // change the matching count as well.
            Utils.BeginObjectRegister(type, L, translator, 0, 16, 11, 11);
            
			
			// Each Lua name maps to the callback that unpacks arguments for the SkinManager method
			// of the same name. A Lua call obj:LoadSkeleton(p) arrives with obj at stack index 1
			// and p at index 2, so scripts must use colon syntax.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadSkeleton", _m_LoadSkeleton);
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadFX", _m_LoadFX);
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddSkinPart", _m_AddSkinPart);
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DelSkinPart", _m_DelSkinPart);
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HasSkinPart", _m_HasSkinPart);
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "HasSkeleton", _m_HasSkeleton);
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetColorMaterial", _m_SetColorMaterial);
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetLineMaterialDir", _m_SetLineMaterialDir);
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RestoreWear", _m_RestoreWear);
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SaveWear", _m_SaveWear);
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadWear", _m_LoadWear);
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSaveSkinPartType", _m_GetSaveSkinPartType);
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSaveFXPartType", _m_GetSaveFXPartType);
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSaveFXAssetName", _m_GetSaveFXAssetName);
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSaveSkinAssetName", _m_GetSaveSkinAssetName);
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ClearFx", _m_ClearFx);
			
			
			// Reading a field from Lua, for example obj.skeleton_, goes through these getters, and
			// each getter pushes exactly one value.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "skin_part_dict_", _g_get_skin_part_dict_);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "fx_part_dict_", _g_get_fx_part_dict_);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "physics_bone_dict_", _g_get_physics_bone_dict_);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "skeleton_bone_dict_", _g_get_skeleton_bone_dict_);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "res_part_dict_", _g_get_res_part_dict_);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "loading_part_asset_name_dict_", _g_get_loading_part_asset_name_dict_);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "skeleton_", _g_get_skeleton_);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "color_material_name_", _g_get_color_material_name_);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "color_material_name_pre", _g_get_color_material_name_pre);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "skin_part_dict_pre", _g_get_skin_part_dict_pre);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "fx_part_dict_pre", _g_get_fx_part_dict_pre);
            
			// Writing a field from Lua, for example obj.skeleton_ = go, goes through these
			// setters. Every name here is also in the getter list above, so each of the eleven
			// exposed fields can be both read and written.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "skin_part_dict_", _s_set_skin_part_dict_);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "fx_part_dict_", _s_set_fx_part_dict_);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "physics_bone_dict_", _s_set_physics_bone_dict_);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "skeleton_bone_dict_", _s_set_skeleton_bone_dict_);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "res_part_dict_", _s_set_res_part_dict_);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "loading_part_asset_name_dict_", _s_set_loading_part_asset_name_dict_);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "skeleton_", _s_set_skeleton_);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "color_material_name_", _s_set_color_material_name_);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "color_material_name_pre", _s_set_color_material_name_pre);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "skin_part_dict_pre", _s_set_skin_part_dict_pre);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "fx_part_dict_pre", _s_set_fx_part_dict_pre);
            
			
			// The five extra handlers passed here are all null. Member lookup on a SkinManager
			// therefore relies only on the method, getter and setter tables filled above.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Starts the class table and makes __CreateInstance the handler for calling that
		    // table. There are no static getters or setters, so nothing static of SkinManager is
		    // exposed beyond construction.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			// Closes class registration. After this, SkinManager() in Lua reaches
			// __CreateInstance.
			Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Calling the class table puts that table itself at index 1, so a call with no constructor
        /// arguments leaves exactly one value on the stack. MonoPInvokeCallback marks this static
        /// method as one that native Lua code may call back into, which AOT platforms need.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only the no-argument form is accepted. SkinManager() gives a top of 1 and builds
                // an instance. SkinManager(5) gives a top of 2, skips this block and ends in the
                // invalid-arguments error below.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    // The new object goes to the translator, which hands Lua a userdata tied to
                    // it; returning 1 tells Lua that one result was pushed.
                    SkinManager gen_ret = new SkinManager();
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // Turning the exception into a Lua error keeps it from crossing the native
                // boundary. The Lua caller sees the exception's full text after "c# exception:".
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the argument count is not 1 and no exception was thrown, so an
            // argument count mismatch is reported as a Lua error rather than returning nothing.
            return LuaAPI.luaL_error(L, "invalid arguments to SkinManager constructor!");
            
        }
        
        
        /// <summary>
        /// Handles obj:LoadSkeleton(path). lua_tostring turns a number argument into its string
        /// form and gives null for nil, so a missing path reaches LoadSkeleton as null instead of
        /// failing here.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_LoadSkeleton(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // FastGetCSObj fetches the C# object behind the userdata at index 1. If that slot
			    // does not hold a SkinManager, the cast or the later member access throws and the
			    // catch below turns it into a Lua error.
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
                
			    
			    {
				    string path = LuaAPI.lua_tostring(L, 2);
				    
				    gen_to_be_invoked.LoadSkeleton( path );
				    
				    
				    
			    }
			    
			    
			    
			    // LoadSkeleton returns nothing, so zero results are reported to Lua.
			    return 0;
		    } catch(System.Exception gen_e) {
                // Every exception, whether from argument conversion or from LoadSkeleton itself,
                // ends here and becomes a Lua error. A script can catch it with pcall.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            } finally {
            }
        }
        
        
        /// <summary>
        /// Handles obj:LoadFX(partType, fxName): the part type is at index 2 and the effect name at
        /// index 3.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_LoadFX(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
            
			    
			    {
				    // The translator converts the Lua value at index 2 into the SkinPartType enum.
				    // A value it cannot convert throws and becomes a Lua error through the catch.
				    SkinPartType skinPartType;translator.Get(L, 2, out skinPartType);
				    string fxName = LuaAPI.lua_tostring(L, 3);
				    
				    gen_to_be_invoked.LoadFX( skinPartType, fxName );
				    
				    
				    
			    }
			    
			    
			    
			    return 0;
		    } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            } finally {
            }
        }
        
        
        /// <summary>
        /// Handles obj:AddSkinPart(partType, assetName) and returns AddSkinPart's bool to Lua as
        /// one boolean result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_AddSkinPart(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
            
			    
			    {
				    SkinPartType skinPartType;translator.Get(L, 2, out skinPartType);
				    string assetName = LuaAPI.lua_tostring(L, 3);
				    
				    bool gen_ret = gen_to_be_invoked.AddSkinPart( skinPartType, assetName );
				    // The bool is pushed as a real Lua boolean, so false tests as false in Lua and
				    // not as a truthy number.
				    LuaAPI.lua_pushboolean(L, gen_ret);
				    
				    
				    
			    }
			    
			    
			    
			    // One result, the boolean pushed above.
			    return 1;
		    } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            } finally {
            }
        }
        
        
        /// <summary>
        /// Handles obj:DelSkinPart(partType). The local named type shadows nothing here; it only
        /// holds the converted enum from index 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_DelSkinPart(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
            
			    
			    {
				    SkinPartType type;translator.Get(L, 2, out type);
				    
				    gen_to_be_invoked.DelSkinPart( type );
				    
				    
				    
			    }
			    
			    
			    
			    return 0;
		    } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            } finally {
            }
        }
        
        
        /// <summary>
        /// Handles obj:HasSkinPart(partType) and pushes its bool result as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_HasSkinPart(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
            
			    
			    {
				    SkinPartType type;translator.Get(L, 2, out type);
				    
				    bool gen_ret = gen_to_be_invoked.HasSkinPart( type );
				    LuaAPI.lua_pushboolean(L, gen_ret);
				    
				    
				    
			    }
			    
			    
			    
			    return 1;
		    } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            } finally {
            }
        }
        
        
        /// <summary>
        /// Handles obj:HasSkeleton(). Only self is read, so any extra Lua arguments are ignored
        /// rather than rejected.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_HasSkeleton(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
                
			    
			    {
				    
				    bool gen_ret = gen_to_be_invoked.HasSkeleton(  );
				    LuaAPI.lua_pushboolean(L, gen_ret);
				    
				    
				    
			    }
			    
			    
			    
			    return 1;
		    } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            } finally {
            }
        }
        
        
        /// <summary>
        /// Handles obj:SetColorMaterial(dir). The string at index 2 follows the same lua_tostring
        /// rules as LoadSkeleton's path: numbers become text and nil becomes null.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetColorMaterial(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
                
			    
			    {
				    string colorMaterialDir = LuaAPI.lua_tostring(L, 2);
				    
				    gen_to_be_invoked.SetColorMaterial( colorMaterialDir );
				    
				    
				    
			    }
			    
			    
			    
			    return 0;
		    } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            } finally {
            }
        }
        
        
        /// <summary>
        /// Handles obj:SetLineMaterialDir(dir). The value at index 2 is passed on as lindParmsDir.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetLineMaterialDir(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
                
			    
			    {
				    string lindParmsDir = LuaAPI.lua_tostring(L, 2);
				    
				    gen_to_be_invoked.SetLineMaterialDir( lindParmsDir );
				    
				    
				    
			    }
			    
			    
			    
			    return 0;
		    } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            } finally {
            }
        }
        
        
        /// <summary>
        /// Handles obj:RestoreWear(), which takes no arguments and returns nothing to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_RestoreWear(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
                
			    
			    {
				    
				    gen_to_be_invoked.RestoreWear(  );
				    
				    
				    
			    }
			    
			    
			    
			    return 0;
		    } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            } finally {
            }
        }
        
        
        /// <summary>
        /// Handles obj:SaveWear(), which takes no arguments and returns nothing to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SaveWear(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
                
			    
			    {
				    
				    gen_to_be_invoked.SaveWear(  );
				    
				    
				    
			    }
			    
			    
			    
			    return 0;
		    } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            } finally {
            }
        }
        
        
        /// <summary>
        /// Handles obj:LoadWear(path, skinPath, fxPath). The stack holds self at 1, the path string
        /// at 2 and the two lists at 3 and 4.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_LoadWear(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
            
			    
			    {
				    string path = LuaAPI.lua_tostring(L, 2);
				    // GetObject asks the translator to turn the Lua value at index 3 into a
				    // List<string>. The same conversion is done for index 4 below. The explicit
				    // cast matches the type that was requested.
				    System.Collections.Generic.List<string> skinPath = (System.Collections.Generic.List<string>)translator.GetObject(L, 3, typeof(System.Collections.Generic.List<string>));
				    System.Collections.Generic.List<string> fxPath = (System.Collections.Generic.List<string>)translator.GetObject(L, 4, typeof(System.Collections.Generic.List<string>));
				    
				    gen_to_be_invoked.LoadWear( path, skinPath, fxPath );
				    
				    
				    
			    }
			    
			    
			    
			    return 0;
		    } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            } finally {
            }
        }
        
        
        /// <summary>
        /// Handles obj:GetSaveSkinPartType(). The List&lt;int&gt; result goes through
        /// translator.Push and reaches Lua as one value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetSaveSkinPartType(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
                
			    
			    {
				    
				    System.Collections.Generic.List<int> gen_ret = gen_to_be_invoked.GetSaveSkinPartType(  );
				    translator.Push(L, gen_ret);
                    
				    
				    
			    }
			    
			    
			    
			    return 1;
		    } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            } finally {
            }
        }
        
        
        /// <summary>
        /// Handles obj:GetSaveFXPartType() and returns its List&lt;int&gt; to Lua as a single
        /// result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetSaveFXPartType(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
                
			    
			    {
				    
				    System.Collections.Generic.List<int> gen_ret = gen_to_be_invoked.GetSaveFXPartType(  );
				    translator.Push(L, gen_ret);
                    
				    
				    
			    }
			    
			    
			    
			    return 1;
		    } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            } finally {
            }
        }
        
        
        /// <summary>
        /// Handles obj:GetSaveFXAssetName() and returns its List&lt;string&gt; to Lua as a single
        /// result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetSaveFXAssetName(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
                
			    
			    {
				    
				    System.Collections.Generic.List<string> gen_ret = gen_to_be_invoked.GetSaveFXAssetName(  );
				    translator.Push(L, gen_ret);
                    
				    
				    
			    }
			    
			    
			    
			    return 1;
		    } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            } finally {
            }
        }
        
        
        /// <summary>
        /// Handles obj:GetSaveSkinAssetName() and returns its List&lt;string&gt; to Lua as a single
        /// result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetSaveSkinAssetName(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
                
			    
			    {
				    
				    System.Collections.Generic.List<string> gen_ret = gen_to_be_invoked.GetSaveSkinAssetName(  );
				    translator.Push(L, gen_ret);
                    
				    
				    
			    }
			    
			    
			    
			    return 1;
		    } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            } finally {
            }
        }
        
        
        /// <summary>
        /// Handles obj:ClearFx(), which takes no arguments and pushes nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ClearFx(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
                
			    
			    {
				    
				    gen_to_be_invoked.ClearFx(  );
				    
				    
				    
			    }
			    
			    
			    
			    return 0;
		    } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            } finally {
            }
        }
        
        
		
        
        
        /// <summary>
        /// Getter for skin_part_dict_. As with every getter here, self is at index 1 and exactly
        /// one value is returned. An exception is reported as a Lua error instead of a value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_skin_part_dict_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
                // The dictionary goes to the translator, which decides how Lua sees it. No
                // conversion is done in this callback.
                translator.Push(L, gen_to_be_invoked.skin_part_dict_);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Getter for fx_part_dict_, which pushes the field through the translator like the getter
        /// above.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_fx_part_dict_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.fx_part_dict_);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Getter for physics_bone_dict_, which pushes the field through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_physics_bone_dict_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.physics_bone_dict_);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Getter for skeleton_bone_dict_, which pushes the field through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_skeleton_bone_dict_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.skeleton_bone_dict_);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Getter for res_part_dict_, which pushes the field through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_res_part_dict_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.res_part_dict_);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Getter for loading_part_asset_name_dict_, which pushes the field through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_loading_part_asset_name_dict_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.loading_part_asset_name_dict_);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Getter for skeleton_, a GameObject field, which pushes it through the translator like
        /// the dictionaries.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_skeleton_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.skeleton_);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_color_material_name_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.color_material_name_);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_color_material_name_pre(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
                // Pushes color_material_name_pre as a Lua string, the same way as
                // color_material_name_ above.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.color_material_name_pre);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Getter for skin_part_dict_pre, which pushes the field through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_skin_part_dict_pre(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.skin_part_dict_pre);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// Getter for fx_part_dict_pre, which pushes the field through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_fx_part_dict_pre(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.fx_part_dict_pre);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
		
        
        
        /// <summary>
        /// Setter for skin_part_dict_. Lua passes self at index 1 and the new value at index 2, and
        /// the setter returns zero results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_skin_part_dict_(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
			    // GetObject converts the value at index 2 to the requested dictionary type, and
			    // the cast matches that request. Any failure throws and becomes a Lua error, which
			    // leaves the field unchanged because the assignment never happens.
			    gen_to_be_invoked.skin_part_dict_ = (System.Collections.Generic.Dictionary<SkinPartType, global::SkinPart>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<SkinPartType, global::SkinPart>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for fx_part_dict_. It converts index 2 to a dictionary from SkinPartType to
        /// FxPart before assigning.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_fx_part_dict_(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
			    gen_to_be_invoked.fx_part_dict_ = (System.Collections.Generic.Dictionary<SkinPartType, global::FxPart>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<SkinPartType, global::FxPart>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for physics_bone_dict_. It converts index 2 to a dictionary from SkinPartType to
        /// Transform.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_physics_bone_dict_(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
			    gen_to_be_invoked.physics_bone_dict_ = (System.Collections.Generic.Dictionary<SkinPartType, UnityEngine.Transform>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<SkinPartType, UnityEngine.Transform>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for skeleton_bone_dict_. It uses the same dictionary type as physics_bone_dict_.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_skeleton_bone_dict_(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
			    gen_to_be_invoked.skeleton_bone_dict_ = (System.Collections.Generic.Dictionary<SkinPartType, UnityEngine.Transform>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<SkinPartType, UnityEngine.Transform>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for res_part_dict_. Its values are of the nested type SkinManager.SkinRes.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_res_part_dict_(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
			    gen_to_be_invoked.res_part_dict_ = (System.Collections.Generic.Dictionary<SkinPartType, SkinManager.SkinRes>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<SkinPartType, SkinManager.SkinRes>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for loading_part_asset_name_dict_. It converts index 2 to a dictionary from
        /// SkinPartType to string.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_loading_part_asset_name_dict_(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
			    gen_to_be_invoked.loading_part_asset_name_dict_ = (System.Collections.Generic.Dictionary<SkinPartType, string>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<SkinPartType, string>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for skeleton_. It converts index 2 to a GameObject through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_skeleton_(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
			    // The cast matches the GameObject type requested from GetObject.
			    gen_to_be_invoked.skeleton_ = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for color_material_name_. String fields use lua_tostring directly, so a number
        /// assigned from Lua is stored as its text.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_color_material_name_(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
			    // A nil value at index 2 gives null from lua_tostring, so the field is then stored
			    // as null.
			    gen_to_be_invoked.color_material_name_ = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for color_material_name_pre. It follows the same string rules as
        /// color_material_name_.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_color_material_name_pre(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
			    gen_to_be_invoked.color_material_name_pre = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for skin_part_dict_pre. It converts index 2 to a dictionary from SkinPartType to
        /// string.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_skin_part_dict_pre(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
			    gen_to_be_invoked.skin_part_dict_pre = (System.Collections.Generic.Dictionary<SkinPartType, string>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<SkinPartType, string>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Setter for fx_part_dict_pre. It uses the same dictionary type as skin_part_dict_pre.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_fx_part_dict_pre(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    SkinManager gen_to_be_invoked = (SkinManager)translator.FastGetCSObj(L, 1);
			    gen_to_be_invoked.fx_part_dict_pre = (System.Collections.Generic.Dictionary<SkinPartType, string>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<SkinPartType, string>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
    }
}
