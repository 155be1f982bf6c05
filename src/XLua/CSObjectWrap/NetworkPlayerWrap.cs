/*
 * Exposes NetworkPlayer to Lua through xLua: __Register builds the Lua-side tables that map each
 * method and property name to a static callback, and __CreateInstance lets Lua call the class to
 * build a new instance. Every callback follows the same path: it looks up the ObjectTranslator for
 * the calling Lua state, takes the target NetworkPlayer from stack slot 1, and reads the arguments
 * from slot 2 onward in a fixed order. It then calls the C# member and returns how many values it
 * pushed back. Any C# exception is caught and re-raised as a Lua error, so it never crosses the
 * native boundary. Numeric arguments are narrowed by plain casts, so out-of-range values wrap
 * instead of failing.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;
    using RealStatePtr = System.IntPtr;
    using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

    public class NetworkPlayerWrap 
    {
        /// <summary>
        /// Must run once per Lua state before Lua scripts touch NetworkPlayer objects. The
        /// registration calls come in pairs: every RegisterFunc between BeginObjectRegister and
        /// EndObjectRegister goes into the instance tables, and the class-level Begin/End pair
        /// comes after that.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			// The translator is tied to this particular Lua state, which is why each callback
			// below looks it up again from L rather than caching one.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(NetworkPlayer);
			
			// The trailing counts are 0 metamethods, 24 methods, 3 getters and 1 setter, and they
			// size the tables filled below. If a RegisterFunc line is added or removed, the
			// matching count should follow.
			Utils.BeginObjectRegister(type, L, translator, 0, 24, 3, 1);
			
			// Each name here becomes a key that Lua looks up on an instance. The string is what
			// scripts call, for example player:DoDie(), and it does not have to equal the C#
			// callback's name.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitNetworkSpawnID", _m_InitNetworkSpawnID);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FlushChannels", _m_FlushChannels);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SyncAddedForceAndPlayBlock", _m_SyncAddedForceAndPlayBlock);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SyncAddedLavaForce", _m_SyncAddedLavaForce);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SyncAddedForce", _m_SyncAddedForce);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SyncClientFallOut", _m_SyncClientFallOut);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "TakeLocalControl", _m_TakeLocalControl);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SyncClienthealth", _m_SyncClienthealth);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DoDie", _m_DoDie);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SyncClientWonWithRicochet", _m_SyncClientWonWithRicochet);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SyncClientWeaponThrow", _m_SyncClientWeaponThrow);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SyncClientState", _m_SyncClientState);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SyncProjectilePackage", _m_SyncProjectilePackage);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DelaySyncingBy", _m_DelaySyncingBy);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FallOut", _m_FallOut);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UnitWasDamaged", _m_UnitWasDamaged);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ThrowWeapon", _m_ThrowWeapon);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "WonWithRicochet", _m_WonWithRicochet);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DropWeapon", _m_DropWeapon);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SendAddedForceAndPlayBlock", _m_SendAddedForceAndPlayBlock);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SendAddedLavaForce", _m_SendAddedLavaForce);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SendAddedForce", _m_SendAddedForce);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnTalked", _m_OnTalked);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetActive", _m_SetActive);
			
			
			// Getters and setters are registered separately, so HasLocalControl shows up in both
			// lists. NetworkSpawnID and FallOutParticleSystem appear only as getters, which leaves
			// them read-only from Lua.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "NetworkSpawnID", _g_get_NetworkSpawnID);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasLocalControl", _g_get_HasLocalControl);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "FallOutParticleSystem", _g_get_FallOutParticleSystem);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "HasLocalControl", _s_set_HasLocalControl);
            
			// The null arguments mean no custom index or newindex handlers are layered over the
			// registered tables.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // __CreateInstance is installed as the constructor, and the zero counts mean no static
		    // getters or setters are exposed.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Builds a NetworkPlayer with the parameterless constructor and pushes it to Lua as the
        /// single return value.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
                // Calling the class from Lua passes the class table itself as the first value, so
                // a top of exactly 1 means zero real arguments. With NetworkPlayer(5), for
                // example, the top is 2, this branch is skipped, and the invalid-arguments error
                // below is raised.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    NetworkPlayer gen_ret = new NetworkPlayer();
					translator.Push(L, gen_ret);
					
                    return 1;
                }
                
			} catch(System.Exception gen_e) {
				// luaL_error raises a Lua error and does not return normally, so the return only
				// satisfies the C# compiler. The message carries the exception's full text, stack
				// trace included.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            // Reached only when the argument count is wrong, because every successful path has
            // already returned.
            return LuaAPI.luaL_error(L, "invalid arguments to NetworkPlayer constructor!");
            
        }
        
        
        /// <summary>
        /// Slot 1 holds the object a Lua call such as player:InitNetworkSpawnID(7) targets. If that
        /// slot does not hold a NetworkPlayer, the cast throws and the catch turns it into a Lua
        /// error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_InitNetworkSpawnID(RealStatePtr L)
        {
            try {
            		ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    NetworkPlayer gen_to_be_invoked = (NetworkPlayer)translator.FastGetCSObj(L, 1);
            
			    // The int read from Lua is truncated to 16 bits without a check. A value of 70000
			    // arrives as 70000 − 65536 = 4464, and −1 arrives as 65535.
			    ushort newid = (ushort)LuaAPI.xlua_tointeger(L, 2);
            
			    gen_to_be_invoked.InitNetworkSpawnID( newid );
            
			    return 0;
		    } catch(System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		    }
            
        }
        
        /// <summary>
        /// Takes no arguments, so any extra values the Lua caller passes are ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_FlushChannels(RealStatePtr L)
        {
            try {
            		ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    NetworkPlayer gen_to_be_invoked = (NetworkPlayer)translator.FastGetCSObj(L, 1);
            
			    gen_to_be_invoked.FlushChannels(  );
            
			    return 0;
		    } catch(System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		    }
            
        }
        
        /// <summary>
        /// The six arguments must come in slots 2 through 7 in this order, and a missing one reads
        /// as 0 because Lua's integer conversion gives 0 for nil.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SyncAddedForceAndPlayBlock(RealStatePtr L)
        {
            try {
            		ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    NetworkPlayer gen_to_be_invoked = (NetworkPlayer)translator.FastGetCSObj(L, 1);
            
			    // A byte cast keeps only the low 8 bits, so a projId of 300 becomes 44 and a value
			    // of 256 becomes 0. The same applies to force and mode below.
			    byte projId = (byte)LuaAPI.xlua_tointeger(L, 2);
			    // The three block coordinates keep the full int range and are not narrowed.
			    int block_x = LuaAPI.xlua_tointeger(L, 3);
			    int block_y = LuaAPI.xlua_tointeger(L, 4);
			    int block_z = LuaAPI.xlua_tointeger(L, 5);
			    byte force = (byte)LuaAPI.xlua_tointeger(L, 6);
			    byte mode = (byte)LuaAPI.xlua_tointeger(L, 7);
            
			    gen_to_be_invoked.SyncAddedForceAndPlayBlock( projId, block_x, block_y, block_z, force, mode );
            
			    return 0;
		    } catch(System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		    }
            
        }
        
        /// <summary>
        /// Reads the same argument layout as SyncAddedForce below but calls the lava variant, so
        /// the two differ only in which C# method receives the values.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SyncAddedLavaForce(RealStatePtr L)
        {
            try {
            		ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    NetworkPlayer gen_to_be_invoked = (NetworkPlayer)translator.FastGetCSObj(L, 1);
            
			    byte projId = (byte)LuaAPI.xlua_tointeger(L, 2);
			    // lua_tonumber yields a double, and the cast to float drops precision beyond about
			    // seven significant digits.
			    float velX = (float)LuaAPI.lua_tonumber(L, 3);
			    float velZ = (float)LuaAPI.lua_tonumber(L, 4);
			    byte magnitude = (byte)LuaAPI.xlua_tointeger(L, 5);
            
			    gen_to_be_invoked.SyncAddedLavaForce( projId, velX, velZ, magnitude );
            
			    return 0;
		    } catch(System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		    }
            
        }
        
        /// <summary>
        /// Takes a byte id, two float velocity components and a byte magnitude, in slots 2 to 5.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SyncAddedForce(RealStatePtr L)
        {
            try {
            		ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    NetworkPlayer gen_to_be_invoked = (NetworkPlayer)translator.FastGetCSObj(L, 1);
            
			    byte projId = (byte)LuaAPI.xlua_tointeger(L, 2);
			    float velX = (float)LuaAPI.lua_tonumber(L, 3);
			    float velZ = (float)LuaAPI.lua_tonumber(L, 4);
			    byte magnitude = (byte)LuaAPI.xlua_tointeger(L, 5);
            
			    gen_to_be_invoked.SyncAddedForce( projId, velX, velZ, magnitude );
            
			    return 0;
		    } catch(System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		    }
            
        }
        
        /// <summary>
        /// Takes a byte room id followed by seven floats: a position in slots 3–5 and four rotation
        /// components in slots 6–9, each passed separately rather than as Unity structs.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SyncClientFallOut(RealStatePtr L)
        {
            try {
            		ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    NetworkPlayer gen_to_be_invoked = (NetworkPlayer)translator.FastGetCSObj(L, 1);
            
			    byte roomId = (byte)LuaAPI.xlua_tointeger(L, 2);
			    float pX = (float)LuaAPI.lua_tonumber(L, 3);
			    float pY = (float)LuaAPI.lua_tonumber(L, 4);
			    float pZ = (float)LuaAPI.lua_tonumber(L, 5);
			    // The rotation components are forwarded as given. Nothing here normalizes them or
			    // checks that they form a unit quaternion.
			    float rX = (float)LuaAPI.lua_tonumber(L, 6);
			    float rY = (float)LuaAPI.lua_tonumber(L, 7);
			    float rZ = (float)LuaAPI.lua_tonumber(L, 8);
			    float rW = (float)LuaAPI.lua_tonumber(L, 9);
            
			    gen_to_be_invoked.SyncClientFallOut( roomId, pX, pY, pZ, rX, rY, rZ, rW );
            
			    return 0;
		    } catch(System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		    }
            
        }
        
        /// <summary>
        /// Takes no arguments beyond the target object.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_TakeLocalControl(RealStatePtr L)
        {
            try {
            		ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    NetworkPlayer gen_to_be_invoked = (NetworkPlayer)translator.FastGetCSObj(L, 1);
            
			    gen_to_be_invoked.TakeLocalControl(  );
            
			    return 0;
		    } catch(System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		    }
            
        }
        
        /// <summary>
        /// shooter_playerID, damage and bulletCount stay full ints, while weaponClass is wrapped
        /// into a byte by its cast.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SyncClienthealth(RealStatePtr L)
        {
            try {
            		ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    NetworkPlayer gen_to_be_invoked = (NetworkPlayer)translator.FastGetCSObj(L, 1);
            
			    int shooter_playerID = LuaAPI.xlua_tointeger(L, 2);
			    int damage = LuaAPI.xlua_tointeger(L, 3);
			    float multiplier = (float)LuaAPI.lua_tonumber(L, 4);
			    int bulletCount = LuaAPI.xlua_tointeger(L, 5);
			    float dirX = (float)LuaAPI.lua_tonumber(L, 6);
			    float dirZ = (float)LuaAPI.lua_tonumber(L, 7);
			    byte weaponClass = (byte)LuaAPI.xlua_tointeger(L, 8);
            
			    gen_to_be_invoked.SyncClienthealth( shooter_playerID, damage, multiplier, bulletCount, dirX, dirZ, weaponClass );
            
			    return 0;
		    } catch(System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		    }
            
        }
        
        /// <summary>
        /// Takes no arguments beyond the target object and pushes no result.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_DoDie(RealStatePtr L)
        {
            try {
            		ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    NetworkPlayer gen_to_be_invoked = (NetworkPlayer)translator.FastGetCSObj(L, 1);
            
			    gen_to_be_invoked.DoDie(  );
            
			    return 0;
		    } catch(System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		    }
            
        }
        
        /// <summary>
        /// The ricochet count is passed through as an int with no range check.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SyncClientWonWithRicochet(RealStatePtr L)
        {
            try {
            		ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    NetworkPlayer gen_to_be_invoked = (NetworkPlayer)translator.FastGetCSObj(L, 1);
            
			    int ricochetCount = LuaAPI.xlua_tointeger(L, 2);
            
			    gen_to_be_invoked.SyncClientWonWithRicochet( ricochetCount );
            
			    return 0;
		    } catch(System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		    }
            
        }
        
        /// <summary>
        /// Uses the widest fixed layout in this class, eleven arguments in slots 2 through 11.
        /// Shifting one value moves every later argument into the wrong parameter without raising
        /// any error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SyncClientWeaponThrow(RealStatePtr L)
        {
            try {
            		ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    NetworkPlayer gen_to_be_invoked = (NetworkPlayer)translator.FastGetCSObj(L, 1);
            
			    int playerId = LuaAPI.xlua_tointeger(L, 2);
			    byte weapon_type = (byte)LuaAPI.xlua_tointeger(L, 3);
			    float pX = (float)LuaAPI.lua_tonumber(L, 4);
			    float pY = (float)LuaAPI.lua_tonumber(L, 5);
			    float pZ = (float)LuaAPI.lua_tonumber(L, 6);
			    float vX = (float)LuaAPI.lua_tonumber(L, 7);
			    float vY = (float)LuaAPI.lua_tonumber(L, 8);
			    float vZ = (float)LuaAPI.lua_tonumber(L, 9);
			    // cartridge and bullets are cut to 16 bits, so 65536 arrives as 0.
			    ushort cartridge = (ushort)LuaAPI.xlua_tointeger(L, 10);
			    ushort bullets = (ushort)LuaAPI.xlua_tointeger(L, 11);
            
			    gen_to_be_invoked.SyncClientWeaponThrow( playerId, weapon_type, pX, pY, pZ, vX, vY, vZ, cartridge, bullets );
            
			    return 0;
		    } catch(System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		    }
            
        }
        
        /// <summary>
        /// Position and angle are read as floats, time as an int, and the three ids as bytes, all
        /// by position.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SyncClientState(RealStatePtr L)
        {
            try {
            		ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    NetworkPlayer gen_to_be_invoked = (NetworkPlayer)translator.FastGetCSObj(L, 1);
            
			    float pointX = (float)LuaAPI.lua_tonumber(L, 2);
			    float pointY = (float)LuaAPI.lua_tonumber(L, 3);
			    float pointZ = (float)LuaAPI.lua_tonumber(L, 4);
			    float angle = (float)LuaAPI.lua_tonumber(L, 5);
			    // time is kept as a full int rather than a float.
			    int time = LuaAPI.xlua_tointeger(L, 6);
			    byte state_id = (byte)LuaAPI.xlua_tointeger(L, 7);
			    byte weapon_id = (byte)LuaAPI.xlua_tointeger(L, 8);
			    byte melee_anim_id = (byte)LuaAPI.xlua_tointeger(L, 9);
            
			    gen_to_be_invoked.SyncClientState( pointX, pointY, pointZ, angle, time, state_id, weapon_id, melee_anim_id );
            
			    return 0;
		    } catch(System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		    }
            
        }
        
        /// <summary>
        /// Only the X and Z components of position and velocity are read, so the Lua side sends no
        /// Y values.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SyncProjectilePackage(RealStatePtr L)
        {
            try {
            		ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    NetworkPlayer gen_to_be_invoked = (NetworkPlayer)translator.FastGetCSObj(L, 1);
            
			    float pX = (float)LuaAPI.lua_tonumber(L, 2);
			    float pZ = (float)LuaAPI.lua_tonumber(L, 3);
			    float vX = (float)LuaAPI.lua_tonumber(L, 4);
			    float vZ = (float)LuaAPI.lua_tonumber(L, 5);
			    byte mod = (byte)LuaAPI.xlua_tointeger(L, 6);
            
			    gen_to_be_invoked.SyncProjectilePackage( pX, pZ, vX, vZ, mod );
            
			    return 0;
		    } catch(System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		    }
            
        }
        
        /// <summary>
        /// The frame count is passed as an int. Whether zero or negative values are accepted is
        /// left to NetworkPlayer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_DelaySyncingBy(RealStatePtr L)
        {
            try {
            		ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    NetworkPlayer gen_to_be_invoked = (NetworkPlayer)translator.FastGetCSObj(L, 1);
            
			    int sleepTimeFrames = LuaAPI.xlua_tointeger(L, 2);
            
			    gen_to_be_invoked.DelaySyncingBy( sleepTimeFrames );
            
			    return 0;
		    } catch(System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		    }
            
        }
        
        /// <summary>
        /// Rotation comes before position in the argument order, so the Lua call must be
        /// FallOut(rotation, position).
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_FallOut(RealStatePtr L)
        {
            try {
            		ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    NetworkPlayer gen_to_be_invoked = (NetworkPlayer)translator.FastGetCSObj(L, 1);
                // The translator converts the Lua value in slot 2 into a Unity Quaternion struct,
                // and slot 3 is converted to a Vector3 the same way.
                UnityEngine.Quaternion lastRotation;translator.Get(L, 2, out lastRotation);
                UnityEngine.Vector3 lastPosition;translator.Get(L, 3, out lastPosition);
            
			    gen_to_be_invoked.FallOut( lastRotation, lastPosition );
            
			    return 0;
		    } catch(System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		    }
            
        }
        
        /// <summary>
        /// The only overloaded method here. The matching C# overload is chosen by argument count
        /// and Lua types, because Lua itself has no overloads.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_UnitWasDamaged(RealStatePtr L)
        {
            try {
            		ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    NetworkPlayer gen_to_be_invoked = (NetworkPlayer)translator.FastGetCSObj(L, 1);
            
            
                // The count includes the target object in slot 1, so a call with two real
                // arguments gives a count of 3.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Checks run from the longest overload (six arguments) down to the shortest (two),
                // and the first match wins. For player:UnitWasDamaged(10, true, dt, false, origin,
                // dir), the count is 7 and this branch is taken.
                if(gen_param_count == 7&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3)&& translator.Assignable<DamageType>(L, 4)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5)&& translator.Assignable<UnityEngine.Vector3>(L, 6)&& translator.Assignable<UnityEngine.Vector3>(L, 7)) 
                {
                    float damage = (float)LuaAPI.lua_tonumber(L, 2);
                    bool ricochet = LuaAPI.lua_toboolean(L, 3);
                    DamageType damageType;translator.Get(L, 4, out damageType);
                    bool withExplosion = LuaAPI.lua_toboolean(L, 5);
                    UnityEngine.Vector3 exploionOrigin;translator.Get(L, 6, out exploionOrigin);
                    UnityEngine.Vector3 attackDirection;translator.Get(L, 7, out attackDirection);
                    
                    gen_to_be_invoked.UnitWasDamaged( damage, ricochet, damageType, withExplosion, exploionOrigin, attackDirection );
                    
                    return 0;
                }
                // Each shorter branch tests the same leading types, so a call can only land here
                // when the count is exactly 6.
                if(gen_param_count == 6&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3)&& translator.Assignable<DamageType>(L, 4)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5)&& translator.Assignable<UnityEngine.Vector3>(L, 6)) 
                {
                    float damage = (float)LuaAPI.lua_tonumber(L, 2);
                    bool ricochet = LuaAPI.lua_toboolean(L, 3);
                    DamageType damageType;translator.Get(L, 4, out damageType);
                    bool withExplosion = LuaAPI.lua_toboolean(L, 5);
                    UnityEngine.Vector3 exploionOrigin;translator.Get(L, 6, out exploionOrigin);
                    
                    gen_to_be_invoked.UnitWasDamaged( damage, ricochet, damageType, withExplosion, exploionOrigin );
                    
                    return 0;
                }
                if(gen_param_count == 5&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3)&& translator.Assignable<DamageType>(L, 4)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 5)) 
                {
                    float damage = (float)LuaAPI.lua_tonumber(L, 2);
                    bool ricochet = LuaAPI.lua_toboolean(L, 3);
                    DamageType damageType;translator.Get(L, 4, out damageType);
                    bool withExplosion = LuaAPI.lua_toboolean(L, 5);
                    
                    gen_to_be_invoked.UnitWasDamaged( damage, ricochet, damageType, withExplosion );
                    
                    return 0;
                }
                if(gen_param_count == 4&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3)&& translator.Assignable<DamageType>(L, 4)) 
                {
                    float damage = (float)LuaAPI.lua_tonumber(L, 2);
                    bool ricochet = LuaAPI.lua_toboolean(L, 3);
                    DamageType damageType;translator.Get(L, 4, out damageType);
                    
                    gen_to_be_invoked.UnitWasDamaged( damage, ricochet, damageType );
                    
                    return 0;
                }
                // Slot 2 must be a real Lua number and slot 3 a real boolean. A numeric string
                // such as "10" or the number 0 used as a flag fails these checks and falls through
                // to the error.
                if(gen_param_count == 3&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TBOOLEAN == LuaAPI.lua_type(L, 3)) 
                {
                    float damage = (float)LuaAPI.lua_tonumber(L, 2);
                    bool ricochet = LuaAPI.lua_toboolean(L, 3);
                    
                    gen_to_be_invoked.UnitWasDamaged( damage, ricochet );
                    
                    return 0;
                }
                
			    // Reached when no branch matches the count or the types. For example, with four
			    // real arguments the count is 5, and if slot 5 is nil the count check for 5 still
			    // passes but the boolean test fails.
			    return LuaAPI.luaL_error(L, "invalid arguments to NetworkPlayer.UnitWasDamaged!");
                
		    } catch(System.Exception gen_e) {
			    // Exceptions thrown inside the chosen overload, or by the conversions, end up here
			    // rather than at the invalid-arguments error.
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		    }
            
        }
        
        /// <summary>
        /// The argument order is a flag, a byte weapon type, then three Vector3 values in slots 4
        /// to 6.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_ThrowWeapon(RealStatePtr L)
        {
            try {
            		ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    NetworkPlayer gen_to_be_invoked = (NetworkPlayer)translator.FastGetCSObj(L, 1);
            
			    // Uses Lua truthiness: only nil and false give false, so passing 0 counts as a
			    // soft throw.
			    bool softThrow = LuaAPI.lua_toboolean(L, 2);
			    byte weapon_type = (byte)LuaAPI.xlua_tointeger(L, 3);
                UnityEngine.Vector3 spawnPosition;translator.Get(L, 4, out spawnPosition);
                UnityEngine.Vector3 throwOffset;translator.Get(L, 5, out throwOffset);
                UnityEngine.Vector3 throwForce;translator.Get(L, 6, out throwForce);
            
			    gen_to_be_invoked.ThrowWeapon( softThrow, weapon_type, spawnPosition, throwOffset, throwForce );
            
			    return 0;
		    } catch(System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		    }
            
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_WonWithRicochet(RealStatePtr L)
        {
            try {
            		ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    NetworkPlayer gen_to_be_invoked = (NetworkPlayer)translator.FastGetCSObj(L, 1);
            
			    gen_to_be_invoked.WonWithRicochet(  );
            
			    return 0;
		    } catch(System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		    }
            
        }
        
        /// <summary>
        /// Takes a byte weapon type followed by a position and a velocity, each converted to a
        /// Vector3 by the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_DropWeapon(RealStatePtr L)
        {
            try {
            		ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    NetworkPlayer gen_to_be_invoked = (NetworkPlayer)translator.FastGetCSObj(L, 1);
            
			    byte weapon_type = (byte)LuaAPI.xlua_tointeger(L, 2);
                UnityEngine.Vector3 position;translator.Get(L, 3, out position);
                UnityEngine.Vector3 velocity;translator.Get(L, 4, out velocity);
            
			    gen_to_be_invoked.DropWeapon( weapon_type, position, velocity );
            
			    return 0;
		    } catch(System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		    }
            
        }
        
        /// <summary>
        /// Takes a byte id, a direction, a Unity ForceMode and a byte mode, in slots 2 to 5.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SendAddedForceAndPlayBlock(RealStatePtr L)
        {
            try {
            		ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    NetworkPlayer gen_to_be_invoked = (NetworkPlayer)translator.FastGetCSObj(L, 1);
            
			    byte projId = (byte)LuaAPI.xlua_tointeger(L, 2);
                UnityEngine.Vector3 direction;translator.Get(L, 3, out direction);
                // ForceMode is an enum, so the translator converts the Lua value in slot 4 rather
                // than reading a raw integer as the byte arguments do.
                UnityEngine.ForceMode force;translator.Get(L, 4, out force);
			    byte mode = (byte)LuaAPI.xlua_tointeger(L, 5);
            
			    gen_to_be_invoked.SendAddedForceAndPlayBlock( projId, direction, force, mode );
            
			    return 0;
		    } catch(System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		    }
            
        }
        
        /// <summary>
        /// Same slot layout as SendAddedForce below, and also without the trailing mode byte.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SendAddedLavaForce(RealStatePtr L)
        {
            try {
            		ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    NetworkPlayer gen_to_be_invoked = (NetworkPlayer)translator.FastGetCSObj(L, 1);
            
			    byte projId = (byte)LuaAPI.xlua_tointeger(L, 2);
                UnityEngine.Vector3 direction;translator.Get(L, 3, out direction);
                UnityEngine.ForceMode force;translator.Get(L, 4, out force);
            
			    gen_to_be_invoked.SendAddedLavaForce( projId, direction, force );
            
			    return 0;
		    } catch(System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		    }
            
        }
        
        /// <summary>
        /// Takes a byte id, a Vector3 direction and a ForceMode, in slots 2 to 4.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SendAddedForce(RealStatePtr L)
        {
            try {
            		ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    NetworkPlayer gen_to_be_invoked = (NetworkPlayer)translator.FastGetCSObj(L, 1);
            
			    byte projId = (byte)LuaAPI.xlua_tointeger(L, 2);
                UnityEngine.Vector3 direction;translator.Get(L, 3, out direction);
                UnityEngine.ForceMode force;translator.Get(L, 4, out force);
            
			    gen_to_be_invoked.SendAddedForce( projId, direction, force );
            
			    return 0;
		    } catch(System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		    }
            
        }
        
        /// <summary>
        /// Takes a single text argument from slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_OnTalked(RealStatePtr L)
        {
            try {
            		ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    NetworkPlayer gen_to_be_invoked = (NetworkPlayer)translator.FastGetCSObj(L, 1);
            
			    // The string is read directly from slot 2, with no separate type check before
			    // OnTalked receives it.
			    string text = LuaAPI.lua_tostring(L, 2);
            
			    gen_to_be_invoked.OnTalked( text );
            
			    return 0;
		    } catch(System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		    }
            
        }
        
        /// <summary>
        /// Forwards a single flag to the C# SetActive of the same name.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetActive(RealStatePtr L)
        {
            try {
            		ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    NetworkPlayer gen_to_be_invoked = (NetworkPlayer)translator.FastGetCSObj(L, 1);
            
			    // Lua truthiness applies, so any value other than nil and false, including 0 or an
			    // empty table, sets the flag to true.
			    bool flag = LuaAPI.lua_toboolean(L, 2);
            
			    gen_to_be_invoked.SetActive( flag );
            
			    return 0;
		    } catch(System.Exception gen_e) {
			    return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
		    }
            
        }
        
        
        /// <summary>
        /// Property getter. It returns 1 because exactly one value, the id, is left on the stack
        /// for Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_NetworkSpawnID(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NetworkPlayer gen_to_be_invoked = (NetworkPlayer)translator.FastGetCSObj(L, 1);
            
			    // The id is pushed as a Lua integer, so from Lua it reads as a plain number.
			    LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.NetworkSpawnID);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // The count is returned only after the push inside the try has succeeded, and the
            // catch path exits through luaL_error before this line.
            return 1;
        }
        
        /// <summary>
        /// Pushes the property as a Lua boolean, so the result is a real true or false rather than
        /// a number.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_HasLocalControl(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NetworkPlayer gen_to_be_invoked = (NetworkPlayer)translator.FastGetCSObj(L, 1);
            
			    LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasLocalControl);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Returns the particle system object to Lua through the translator.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_FallOutParticleSystem(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                NetworkPlayer gen_to_be_invoked = (NetworkPlayer)translator.FastGetCSObj(L, 1);
            
			    // The translator wraps the object so Lua scripts can call its members. Whatever
			    // the property holds is passed along without a check.
			    translator.Push(L, gen_to_be_invoked.FallOutParticleSystem);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Setter for HasLocalControl. Slot 1 is the object and slot 2 the value assigned from Lua,
        /// as in player.HasLocalControl = true.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_HasLocalControl(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    NetworkPlayer gen_to_be_invoked = (NetworkPlayer)translator.FastGetCSObj(L, 1);
			    // Only nil and false clear the flag, so assigning 0 or a string sets it to true.
			    gen_to_be_invoked.HasLocalControl = LuaAPI.lua_toboolean(L, 2);
            
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // A setter leaves nothing on the Lua stack, so it reports zero results.
            return 0;
        }
    }
}
