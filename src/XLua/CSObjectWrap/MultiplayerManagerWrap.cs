/*
 * Exposes MultiplayerManager to Lua scripts through xLua. __Register fills the per-object method,
 * getter and setter tables and the class-level function, getter and setter tables for one Lua
 * state, pointing each Lua name at a static callback below. Each callback finds the
 * ObjectTranslator for the calling state, takes the target object from stack slot 1 for instance
 * members, converts the remaining slots to C# types, calls the member and pushes any result,
 * returning how many values it pushed. Overloaded members are chosen by argument count and Lua
 * type checks tried in a fixed order, with defaults filled in for omitted trailing arguments. Any
 * C# exception raised inside a callback is turned into a Lua error that carries the exception
 * text.
 */
namespace XLua.CSObjectWrap
{
    using System;
	using System.Collections.Generic;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;
    using RealStatePtr = System.IntPtr;

    /// <summary>
    /// The class holds only static members, so one set of callbacks serves every Lua state.
    /// Anything specific to a state is reached through the translator looked up from the L pointer
    /// at the start of each call, never through a field of this class.
    /// </summary>
    public class MultiplayerManagerWrap 
    {
		
        /// <summary>
        /// Static delegate slots of xLua's C# function type, one per wrapped member name, each
        /// starting as null. Being static, each slot is shared by every Lua state in the process
        /// rather than belonging to one of them.
        /// </summary>
        private static LuaDLL.lua_CSFunction XYNew_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_GetPlayersInLobby_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_SetNetWorkMatch_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnPlayerJoined_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_SpawnWeapon_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_AddDestructiblePiece_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_DestructivePieceCollide_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_InvokeDestructionEvent_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnDestructionCollision_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_AddSyncableObject_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_GetSyncableObject_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_SyncalbeOjbAddedForce_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_SyncSnakeUpdate_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_SyncObjectUpdate_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnPlayerBlockedAddedForce_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_AddPreSpawnedWeapon_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_CheckForGroundWeapons_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_DoBlockForPlayer_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnGroundWeaponsInit_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_ReadyUp_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_KickPlayer_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_InitDestructibles_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_UpdateUI_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_UpdateClient_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_RequestWeaponPickUp_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_SendObjectHello_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_SyncObjectHello_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnObjectSpawned_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_InitSyncedObjects_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnWeaponDropped_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnPlayerRequestingWeaponDrop_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnPlayerFallOut_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnPlayerRequestingWeaponPickUp_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_SpawnObject_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnPlayerLeft_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnNewWorkshopMapsRecieved_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnPlayerKicked_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnMapChanged_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_ChangeMap_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnSceneStarted_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_AddMapDataObject_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_InitMapDataObjects_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_SyncMapData_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnMapDataRecieved_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnMapInfoRecieved_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_SendMapInfo_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnPlayerTookDamage_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnPlayerAddedForce_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnPlayerAddedLavaForce_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnWeaponSpawned_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnWeaponWasPickedUp_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnInitFromServer_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnPlayerMoved_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnPlayerTalked_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnObjectMoved_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnPlayerThrowWeapon_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnPlayerWonWithRicochet_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnPlayerDroppedWeapon_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnPlayerSpawned_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_AddPlayer_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_RemovePlayer_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_GetPlayerController_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_UpdateLocalClientsData_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnPlayerRequestingToSpawn_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_RequestSpawnPlayer_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnPlayerRequestingIndex_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnClientAcceptedByServer_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnClientJoined_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OptionsChanged_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnDisconnected_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_FlushChannel_xlua_st__hotfix = null;
		private static LuaDLL.lua_CSFunction XY_AssignBox_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_GetGUIInfo_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnMatchStart_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_CheckReadyPlayers_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnClientReadyUp_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnKicked_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnServerJoined_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_UpdatePingForUser_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnSocketServerJoined_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnSocketServerCreated_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_OnServerCreated_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_get_ConnectedClients_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_get_SpawnedWeapons_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_get_PlayerControllers_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_get_Instance_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_get_k_MAX_SECONDS_UNTIL_AUTO_START_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_get_IsServer_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_get_CurBattleCount_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_get_IsAllowedToChangeOptions_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_get_LocalPlayerIndex_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_get_LastTimeStamp_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_get_HasBeenInitializedFromServer_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_get_gid_2_player_index__hotfix = null;
        private static LuaDLL.lua_CSFunction XY_get_isserver__hotfix = null;
        private static LuaDLL.lua_CSFunction XY_get_cur_battle_count__hotfix = null;
        private static LuaDLL.lua_CSFunction XY_get_mUnassignedID_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_set_IsServer_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_set_CurBattleCount_hotfix = null;
        private static LuaDLL.lua_CSFunction XY_set_gid_2_player_index__hotfix = null;
        private static LuaDLL.lua_CSFunction XY_set_isserver__hotfix = null;
        private static LuaDLL.lua_CSFunction XY_set_cur_battle_count__hotfix = null;
        
		
        /// <summary>
        /// Builds the Lua-side tables for MultiplayerManager in two phases: instance members
        /// between BeginObjectRegister and EndObjectRegister, then static members between
        /// BeginClassRegister and EndClassRegister. Each Begin must be closed by its End before the
        /// next phase starts, because the registrations in between write into the tables that Begin
        /// set up for that phase.
        /// </summary>
        public static void __Register(IntPtr L)
        {
			// The Type object keys the registration, so when Lua code later looks up
			// MultiplayerManager it finds the tables built in this method.
			System.Type type = typeof(MultiplayerManager);
            // The pool maps each Lua state pointer to its own translator, so registering here
            // makes these members visible only in the state L belongs to; another state needs its
            // own call.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
			// The counts are size hints for metamethods, methods, getters and setters: 0, 80, 7
			// and 1, which match exactly the registrations that follow. Adding or removing a
			// registration below should keep these numbers in step.
			Utils.BeginObjectRegister(type, L, translator, 0, 80, 7, 1, -1);
            
			
            // Each string is the exact key Lua code uses after a colon, for example
            // mgr:GetPlayersInLobby(true). One key maps to one _m_ callback, and that callback
            // handles every overload sharing the name.
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetPlayersInLobby", _m_GetPlayersInLobby);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetNetWorkMatch", _m_SetNetWorkMatch);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPlayerJoined", _m_OnPlayerJoined);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SpawnWeapon", _m_SpawnWeapon);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddDestructiblePiece", _m_AddDestructiblePiece);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "DestructivePieceCollide", _m_DestructivePieceCollide);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "InvokeDestructionEvent", _m_InvokeDestructionEvent);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnDestructionCollision", _m_OnDestructionCollision);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddSyncableObject", _m_AddSyncableObject);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSyncableObject", _m_GetSyncableObject);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SyncalbeOjbAddedForce", _m_SyncalbeOjbAddedForce);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SyncSnakeUpdate", _m_SyncSnakeUpdate);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SyncObjectUpdate", _m_SyncObjectUpdate);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPlayerBlockedAddedForce", _m_OnPlayerBlockedAddedForce);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddPreSpawnedWeapon", _m_AddPreSpawnedWeapon);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckForGroundWeapons", _m_CheckForGroundWeapons);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "DoBlockForPlayer", _m_DoBlockForPlayer);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnGroundWeaponsInit", _m_OnGroundWeaponsInit);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ReadyUp", _m_ReadyUp);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "KickPlayer", _m_KickPlayer);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitDestructibles", _m_InitDestructibles);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateUI", _m_UpdateUI);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateClient", _m_UpdateClient);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RequestWeaponPickUp", _m_RequestWeaponPickUp);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SendObjectHello", _m_SendObjectHello);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SyncObjectHello", _m_SyncObjectHello);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnObjectSpawned", _m_OnObjectSpawned);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitSyncedObjects", _m_InitSyncedObjects);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnWeaponDropped", _m_OnWeaponDropped);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPlayerRequestingWeaponDrop", _m_OnPlayerRequestingWeaponDrop);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPlayerFallOut", _m_OnPlayerFallOut);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPlayerRequestingWeaponPickUp", _m_OnPlayerRequestingWeaponPickUp);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SpawnObject", _m_SpawnObject);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPlayerLeft", _m_OnPlayerLeft);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnNewWorkshopMapsRecieved", _m_OnNewWorkshopMapsRecieved);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPlayerKicked", _m_OnPlayerKicked);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnMapChanged", _m_OnMapChanged);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "ChangeMap", _m_ChangeMap);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnSceneStarted", _m_OnSceneStarted);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddMapDataObject", _m_AddMapDataObject);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitMapDataObjects", _m_InitMapDataObjects);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SyncMapData", _m_SyncMapData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnMapDataRecieved", _m_OnMapDataRecieved);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnMapInfoRecieved", _m_OnMapInfoRecieved);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SendMapInfo", _m_SendMapInfo);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPlayerTookDamage", _m_OnPlayerTookDamage);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPlayerAddedForce", _m_OnPlayerAddedForce);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPlayerAddedLavaForce", _m_OnPlayerAddedLavaForce);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnWeaponSpawned", _m_OnWeaponSpawned);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnWeaponWasPickedUp", _m_OnWeaponWasPickedUp);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnInitFromServer", _m_OnInitFromServer);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPlayerMoved", _m_OnPlayerMoved);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPlayerTalked", _m_OnPlayerTalked);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnObjectMoved", _m_OnObjectMoved);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPlayerThrowWeapon", _m_OnPlayerThrowWeapon);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPlayerWonWithRicochet", _m_OnPlayerWonWithRicochet);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPlayerDroppedWeapon", _m_OnPlayerDroppedWeapon);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPlayerSpawned", _m_OnPlayerSpawned);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddPlayer", _m_AddPlayer);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RemovePlayer", _m_RemovePlayer);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetPlayerController", _m_GetPlayerController);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdateLocalClientsData", _m_UpdateLocalClientsData);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPlayerRequestingToSpawn", _m_OnPlayerRequestingToSpawn);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "RequestSpawnPlayer", _m_RequestSpawnPlayer);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnPlayerRequestingIndex", _m_OnPlayerRequestingIndex);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnClientAcceptedByServer", _m_OnClientAcceptedByServer);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnClientJoined", _m_OnClientJoined);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OptionsChanged", _m_OptionsChanged);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnDisconnected", _m_OnDisconnected);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "AssignBox", _m_AssignBox);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetGUIInfo", _m_GetGUIInfo);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnMatchStart", _m_OnMatchStart);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckReadyPlayers", _m_CheckReadyPlayers);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnClientReadyUp", _m_OnClientReadyUp);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnKicked", _m_OnKicked);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnServerJoined", _m_OnServerJoined);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "UpdatePingForUser", _m_UpdatePingForUser);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnSocketServerJoined", _m_OnSocketServerJoined);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnSocketServerCreated", _m_OnSocketServerCreated);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "OnServerCreated", _m_OnServerCreated);
			
			
            // Instance getters appear to Lua as fields: reading mgr.ConnectedClients runs
            // _g_get_ConnectedClients with the object at slot 1. There are seven of them, matching
            // the getter count passed to BeginObjectRegister.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ConnectedClients", _g_get_ConnectedClients);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SpawnedWeapons", _g_get_SpawnedWeapons);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PlayerControllers", _g_get_PlayerControllers);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "LocalPlayerIndex", _g_get_LocalPlayerIndex);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HasBeenInitializedFromServer", _g_get_HasBeenInitializedFromServer);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "gid_2_player_index_", _g_get_gid_2_player_index_);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "mUnassignedID", _g_get_mUnassignedID);
            
			// gid_2_player_index_ is the only instance member registered as writable, so it is the
			// one instance key whose assignment from Lua reaches a setter registered here.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "gid_2_player_index_", _s_set_gid_2_player_index_);
            
			// No custom index, new-index or array handlers are supplied, so lookups on a
			// MultiplayerManager object rely only on the method, getter and setter entries filled
			// above. Closing the object tables here must come before BeginClassRegister.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // __CreateInstance becomes the constructor Lua reaches by calling the class table. The
		    // last two counts, 8 and 4, match the static getters and static setters registered
		    // next.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 2, 8, 4);
			// FlushChannel is the one static method exposed. Lua calls it with a dot, as
			// MultiplayerManager.FlushChannel(ch), so its channel argument is the first stack
			// value rather than the second.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "FlushChannel", _m_FlushChannel_xlua_st_);
            // Static getters need no object on the stack: Instance, IsServer and the rest are read
            // straight from the class, as in MultiplayerManager.IsServer.
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Instance", _g_get_Instance);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "k_MAX_SECONDS_UNTIL_AUTO_START", _g_get_k_MAX_SECONDS_UNTIL_AUTO_START);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "IsServer", _g_get_IsServer);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "CurBattleCount", _g_get_CurBattleCount);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "IsAllowedToChangeOptions", _g_get_IsAllowedToChangeOptions);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "LastTimeStamp", _g_get_LastTimeStamp);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "isserver_", _g_get_isserver_);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "cur_battle_count_", _g_get_cur_battle_count_);
            
			// Static setters take the new value from slot 1, unlike the instance setter, which
			// finds the object at slot 1 and the value at slot 2.
			Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "IsServer", _s_set_IsServer);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "CurBattleCount", _s_set_CurBattleCount);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "isserver_", _s_set_isserver_);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "cur_battle_count_", _s_set_cur_battle_count_);
            
			// Closing the class tables finishes registration. Every callback below looks up its
			// translator from the same state pointer, so it can only find one for a state that has
			// a translator in the pool.
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		
		
		
		
        /// <summary>
        /// Marks the static method so ahead-of-time compilation can give it a native entry point
        /// that the Lua runtime can call; every callback in this class carries the same attribute.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Exactly one stack value means Lua passed no constructor arguments, the only
                // shape accepted here. A call such as MultiplayerManager(5) leaves two values and
                // falls through to the invalid-arguments error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    MultiplayerManager __cl_gen_ret = new MultiplayerManager();
                    // The new object is handed to Lua through the translator, and the callback
                    // reports one result so the Lua caller receives it.
                    translator.Push(L, __cl_gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception __gen_e) {
                // luaL_error raises a Lua error and does not return normally, so the returned int
                // only satisfies the C# signature. The message is the prefix followed by the
                // exception's full string form, including its stack trace.
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            // Reached only when no argument shape matched, because a successful construction
            // returns from inside the try.
            return LuaAPI.luaL_error(L, "invalid arguments to MultiplayerManager constructor!");
            
        }
        
		
        
		
        
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetPlayersInLobby(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Slot 1 holds the object the method was called on with a colon. If that value is
			    // not a MultiplayerManager the cast throws, and if it is null the later call
			    // throws; the catch below turns either into a Lua error.
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
            
                // The stack count includes the object itself, so a count of 2 means Lua passed one
                // argument after it.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Only a real Lua boolean selects this branch. Passing 1 or nil for the flag fails
                // this test, fails the no-argument test below too, and ends at the
                // invalid-arguments error.
                if(gen_param_count == 2&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN))
                {
                    bool _allianceOnly = LuaAPI.lua_toboolean(L, 2);
                    
                        int gen_ret = gen_to_be_invoked.GetPlayersInLobby( _allianceOnly );
                        // The int result goes back as a Lua integer, and the callback reports one
                        // result.
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // Calling with no arguments, as mgr:GetPlayersInLobby(), behaves as
                // GetPlayersInLobby(false).
                if(gen_param_count == 1)
                {
                    
                        int gen_ret = gen_to_be_invoked.GetPlayersInLobby( false );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MultiplayerManager.GetPlayersInLobby!");
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetNetWorkMatch(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                // No type check is made, so Lua truthiness applies: only nil and false give false,
                // while 0 or an empty string give true. A missing argument reads as none, which
                // also gives false.
                bool _useSteam = LuaAPI.lua_toboolean(L, 2);
                
                gen_to_be_invoked.SetNetWorkMatch( _useSteam );
                
                
                
                // Returning 0 tells Lua the call produced no results, so a Lua caller assigning
                // from it receives nil.
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnPlayerJoined(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // CSteamID is a Steamworks value type, filled from slot 2 by the translator
                // through an out parameter rather than read as a plain number. The value at slot 2
                // must be one the translator can convert to that struct, or the conversion fails.
                Steamworks.CSteamID _lobbyID;translator.Get(L, 2, out _lobbyID);
                
                gen_to_be_invoked.OnPlayerJoined( _lobbyID );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SpawnWeapon(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // The weapon id keeps full int range here, while OnWeaponSpawned narrows its
                // weaponID to a byte.
                int _wepID = LuaAPI.xlua_tointeger(L, 2);
                // The position is read as a full Vector3 from slot 3, whereas AddPreSpawnedWeapon
                // takes only a Vector2.
                UnityEngine.Vector3 _pos;translator.Get(L, 3, out _pos);
                
                gen_to_be_invoked.SpawnWeapon( _wepID, _pos );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddDestructiblePiece(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // Two overloads share this name and both need exactly three stack values: the
                // object, a key and a DestructiblePiece.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // A Lua number at slot 2 picks the ushort-id form. The number test runs first, so
                // a plain number never reaches the Vector2 form below, and both forms require slot
                // 3 to be assignable to DestructiblePiece.
                if(gen_param_count == 3&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)&& translator.Assignable<DestructiblePiece>(L, 3))
                {
                    // The cast keeps only the low 16 bits outside a checked context: an id of
                    // 65537 arrives as 1, and -1 arrives as 65535.
                    ushort _id = (ushort)LuaAPI.xlua_tointeger(L, 2);
                    DestructiblePiece _dp = (DestructiblePiece)translator.GetObject(L, 3, typeof(DestructiblePiece));
                    
                    gen_to_be_invoked.AddDestructiblePiece( _id, _dp );
                    
                    
                    
                    return 0;
                }
                // Anything the translator can turn into a Vector2 selects the grid-index form; a
                // value passing neither test leaves the method through the invalid-arguments
                // error.
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector2>(L, 2)&& translator.Assignable<DestructiblePiece>(L, 3))
                {
                    UnityEngine.Vector2 _index;translator.Get(L, 2, out _index);
                    DestructiblePiece _dp = (DestructiblePiece)translator.GetObject(L, 3, typeof(DestructiblePiece));
                    
                    gen_to_be_invoked.AddDestructiblePiece( _index, _dp );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MultiplayerManager.AddDestructiblePiece!");
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DestructivePieceCollide(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Same id-or-index split as AddDestructiblePiece, with four stack values: the key
                // at slot 2, a Vector3 contact point at slot 3 and a number at slot 4. A
                // non-number at slot 4 rejects both forms.
                if(gen_param_count == 4&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)&& translator.Assignable<UnityEngine.Vector3>(L, 3)&& (LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER))
                {
                    ushort _id = (ushort)LuaAPI.xlua_tointeger(L, 2);
                    UnityEngine.Vector3 _point;translator.Get(L, 3, out _point);
                    // lua_tonumber gives a double that is narrowed to float, so integers above
                    // 2^24 start to round; 16777217 arrives as 16777216.
                    float _value = (float)LuaAPI.lua_tonumber(L, 4);
                    
                    gen_to_be_invoked.DestructivePieceCollide( _id, _point, _value );
                    
                    
                    
                    return 0;
                }
                // The Vector2-index variant keeps the same contact point and value positions,
                // differing only in the key at slot 2.
                if(gen_param_count == 4&& translator.Assignable<UnityEngine.Vector2>(L, 2)&& translator.Assignable<UnityEngine.Vector3>(L, 3)&& (LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER))
                {
                    UnityEngine.Vector2 _index;translator.Get(L, 2, out _index);
                    UnityEngine.Vector3 _point;translator.Get(L, 3, out _point);
                    float _value = (float)LuaAPI.lua_tonumber(L, 4);
                    
                    gen_to_be_invoked.DestructivePieceCollide( _index, _point, _value );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MultiplayerManager.DestructivePieceCollide!");
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InvokeDestructionEvent(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // Only the Vector2 index form exists for this call; unlike the add and collide
                // methods, there is no ushort-id variant to fall back on.
                UnityEngine.Vector2 _index;translator.Get(L, 2, out _index);
                
                gen_to_be_invoked.InvokeDestructionEvent( _index );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnDestructionCollision(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // Two shapes are accepted, eight stack values or seven, and every argument up to
                // slot 7 must be a Lua number.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // With eight stack values the flag at slot 8 must be a real boolean and is used as
                // given; a number there fails this test, and with eight values no other branch can
                // match.
                if(gen_param_count == 8&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 7) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 8) == LuaTypes.LUA_TBOOLEAN))
                {
                    // playerIndex and controllerType are narrowed to byte, so 256 arrives as 0 and
                    // 257 as 1, while force, hX, hY and radius become floats.
                    byte _playerIndex = (byte)LuaAPI.xlua_tointeger(L, 2);
                    float _force = (float)LuaAPI.lua_tonumber(L, 3);
                    float _hX = (float)LuaAPI.lua_tonumber(L, 4);
                    float _hY = (float)LuaAPI.lua_tonumber(L, 5);
                    float _radius = (float)LuaAPI.lua_tonumber(L, 6);
                    byte _controllerType = (byte)LuaAPI.xlua_tointeger(L, 7);
                    bool _useLaser = LuaAPI.lua_toboolean(L, 8);
                    
                    gen_to_be_invoked.OnDestructionCollision( _playerIndex, _force, _hX, _hY, _radius, _controllerType, _useLaser );
                    
                    
                    
                    return 0;
                }
                // Seven values means the trailing flag was left out, and the call below passes
                // true in its place.
                if(gen_param_count == 7&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 7) == LuaTypes.LUA_TNUMBER))
                {
                    byte _playerIndex = (byte)LuaAPI.xlua_tointeger(L, 2);
                    float _force = (float)LuaAPI.lua_tonumber(L, 3);
                    float _hX = (float)LuaAPI.lua_tonumber(L, 4);
                    float _hY = (float)LuaAPI.lua_tonumber(L, 5);
                    float _radius = (float)LuaAPI.lua_tonumber(L, 6);
                    byte _controllerType = (byte)LuaAPI.xlua_tointeger(L, 7);
                    
                    gen_to_be_invoked.OnDestructionCollision( _playerIndex, _force, _hX, _hY, _radius, _controllerType, true );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MultiplayerManager.OnDestructionCollision!");
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddSyncableObject(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                // No argument checks are made: the id is narrowed to 16 bits as found, and a value
                // from slot 3 that is not a NetworkSyncableObject makes the explicit cast throw,
                // which the catch reports as a Lua error.
                ushort _id = (ushort)LuaAPI.xlua_tointeger(L, 2);
                NetworkSyncableObject _nso = (NetworkSyncableObject)translator.GetObject(L, 3, typeof(NetworkSyncableObject));
                
                gen_to_be_invoked.AddSyncableObject( _id, _nso );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSyncableObject(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                    // The lookup key goes through the same 16-bit narrowing as AddSyncableObject,
                    // so an id given as 70000 becomes 4464 both when it is added and when it is
                    // looked up.
                    ushort _id = (ushort)LuaAPI.xlua_tointeger(L, 2);
                    
                        // The returned object is pushed through the translator and one result is
                        // reported to Lua.
                        NetworkSyncableObject gen_ret = gen_to_be_invoked.GetSyncableObject( _id );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SyncalbeOjbAddedForce(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                // Five arguments in fixed order: object id, player index, two force components and
                // controller type at slots 2 to 6.
                ushort _id = (ushort)LuaAPI.xlua_tointeger(L, 2);
                // The player index is narrowed to ushort here, while several other calls in this
                // wrapper, such as DoBlockForPlayer, narrow player indices to byte; controllerType
                // stays a full int.
                ushort _playerIndex = (ushort)LuaAPI.xlua_tointeger(L, 3);
                float _forceX = (float)LuaAPI.lua_tonumber(L, 4);
                float _forceY = (float)LuaAPI.lua_tonumber(L, 5);
                int _controllerType = LuaAPI.xlua_tointeger(L, 6);
                
                gen_to_be_invoked.SyncalbeOjbAddedForce( _id, _playerIndex, _forceX, _forceY, _controllerType );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SyncSnakeUpdate(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                ushort _id = (ushort)LuaAPI.xlua_tointeger(L, 2);
                // The state value is passed through as a plain int, with no range check at this
                // boundary.
                int _state = LuaAPI.xlua_tointeger(L, 3);
                
                gen_to_be_invoked.SyncSnakeUpdate( _id, _state );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SyncObjectUpdate(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                ushort _id = (ushort)LuaAPI.xlua_tointeger(L, 2);
                // Four floats follow the id in the fixed order x, y, hX, hY at slots 3 to 6. No
                // types are checked, so swapping them in Lua swaps them in C# without any error.
                float _x = (float)LuaAPI.lua_tonumber(L, 3);
                float _y = (float)LuaAPI.lua_tonumber(L, 4);
                float _hX = (float)LuaAPI.lua_tonumber(L, 5);
                float _hY = (float)LuaAPI.lua_tonumber(L, 6);
                
                gen_to_be_invoked.SyncObjectUpdate( _id, _x, _y, _hX, _hY );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnPlayerBlockedAddedForce(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                // Lua strings can hold arbitrary bytes, which is how byte[] payloads cross this
                // boundary; the sender index follows as an int at slot 3.
                byte[] _fb = LuaAPI.lua_tobytes(L, 2);
                int _sender = LuaAPI.xlua_tointeger(L, 3);
                
                gen_to_be_invoked.OnPlayerBlockedAddedForce( _fb, _sender );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddPreSpawnedWeapon(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // The position is a Vector2 at slot 2, unlike SpawnWeapon's Vector3, and the
                // pickup object comes from slot 3.
                UnityEngine.Vector2 _pos;translator.Get(L, 2, out _pos);
                WeaponPickUp _wepPU = (WeaponPickUp)translator.GetObject(L, 3, typeof(WeaponPickUp));
                
                gen_to_be_invoked.AddPreSpawnedWeapon( _pos, _wepPU );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckForGroundWeapons(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                    // Takes no arguments; extra values passed from Lua are ignored, because this
                    // callback never checks the stack count.
                    gen_to_be_invoked.CheckForGroundWeapons(  );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DoBlockForPlayer(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                // The player index is narrowed to byte, so 255 is the highest value that arrives
                // unchanged and 256 arrives as 0.
                byte _index = (byte)LuaAPI.xlua_tointeger(L, 2);
                
                gen_to_be_invoked.DoBlockForPlayer( _index );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnGroundWeaponsInit(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // Arguments come in as x, y, index, id at slots 2 to 5. Index and id are both
                // 16-bit, so a value of 65536 for either arrives as 0.
                float x = (float)LuaAPI.lua_tonumber(L, 2);
                float y = (float)LuaAPI.lua_tonumber(L, 3);
                ushort index = (ushort)LuaAPI.xlua_tointeger(L, 4);
                ushort id = (ushort)LuaAPI.xlua_tointeger(L, 5);
                
                gen_to_be_invoked.OnGroundWeaponsInit( x, y, index, id );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ReadyUp(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                    // Forwards a bare call with no arguments read; like CheckForGroundWeapons,
                    // anything after the object is ignored.
                    gen_to_be_invoked.ReadyUp(  );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_KickPlayer(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                ushort _id = (ushort)LuaAPI.xlua_tointeger(L, 2);
                // KickResponse is a type nested in MultiplayerManager and is read by the
                // translator from slot 3; Lua must pass a value the translator can convert to it.
                MultiplayerManager.KickResponse _response;translator.Get(L, 3, out _response);
                
                gen_to_be_invoked.KickPlayer( _id, _response );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InitDestructibles(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                    // Forwards a bare call; no arguments are read from the stack.
                    gen_to_be_invoked.InitDestructibles(  );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateUI(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                    // Parameterless forward; the object at slot 1 is the only value used.
                    gen_to_be_invoked.UpdateUI(  );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateClient(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                    // Parameterless forward like UpdateUI; nothing is pushed back, so the Lua
                    // caller gets no results.
                    gen_to_be_invoked.UpdateClient(  );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RequestWeaponPickUp(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                // The pickup index is 16-bit while the player index is 8-bit: an index of 300
                // arrives intact, but a player index of 300 arrives as 44.
                ushort _index = (ushort)LuaAPI.xlua_tointeger(L, 2);
                byte _pIndex = (byte)LuaAPI.xlua_tointeger(L, 3);
                
                gen_to_be_invoked.RequestWeaponPickUp( _index, _pIndex );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SendObjectHello(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                // Same payload-plus-sender shape as OnPlayerBlockedAddedForce: bytes from slot 2,
                // sender int from slot 3.
                byte[] _fb = LuaAPI.lua_tobytes(L, 2);
                int _sender = LuaAPI.xlua_tointeger(L, 3);
                
                gen_to_be_invoked.SendObjectHello( _fb, _sender );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SyncObjectHello(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                // Identical argument layout to SendObjectHello: byte payload first, then the
                // sender as an int.
                byte[] _fb = LuaAPI.lua_tobytes(L, 2);
                int _sender = LuaAPI.xlua_tointeger(L, 3);
                
                gen_to_be_invoked.SyncObjectHello( _fb, _sender );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnObjectSpawned(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // Ten arguments at slots 2 to 11 in the order type, x, y, velX, velY, rot, id,
                // then three 16-bit ids. No count check guards this call, so a short argument list
                // is not rejected here.
                ushort _type = (ushort)LuaAPI.xlua_tointeger(L, 2);
                float _x = (float)LuaAPI.lua_tonumber(L, 3);
                float _y = (float)LuaAPI.lua_tonumber(L, 4);
                float _velX = (float)LuaAPI.lua_tonumber(L, 5);
                float _velY = (float)LuaAPI.lua_tonumber(L, 6);
                float _rot = (float)LuaAPI.lua_tonumber(L, 7);
                // id is kept as a full int, while the type and the three trailing ids are narrowed
                // to ushort.
                int id = LuaAPI.xlua_tointeger(L, 8);
                ushort _p1_id = (ushort)LuaAPI.xlua_tointeger(L, 9);
                ushort _p2_id = (ushort)LuaAPI.xlua_tointeger(L, 10);
                ushort _p3_id = (ushort)LuaAPI.xlua_tointeger(L, 11);
                
                gen_to_be_invoked.OnObjectSpawned( _type, _x, _y, _velX, _velY, _rot, id, _p1_id, _p2_id, _p3_id );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InitSyncedObjects(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                    // Bare forward with no arguments read.
                    gen_to_be_invoked.InitSyncedObjects(  );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnWeaponDropped(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // The sender is narrowed to byte, the position and velocity become floats, and
                // weaponID and friendlyFireID stay full ints, in that order at slots 2 to 8.
                byte senderIndex = (byte)LuaAPI.xlua_tointeger(L, 2);
                float x = (float)LuaAPI.lua_tonumber(L, 3);
                float y = (float)LuaAPI.lua_tonumber(L, 4);
                float velX = (float)LuaAPI.lua_tonumber(L, 5);
                float velY = (float)LuaAPI.lua_tonumber(L, 6);
                int weaponID = LuaAPI.xlua_tointeger(L, 7);
                int friendlyFireID = LuaAPI.xlua_tointeger(L, 8);
                
                gen_to_be_invoked.OnWeaponDropped( senderIndex, x, y, velX, velY, weaponID, friendlyFireID );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnPlayerRequestingWeaponDrop(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // Unlike OnWeaponDropped, this passes the sender as int and the four coordinates
                // as doubles, so nothing is narrowed before the call.
                int senderIndex = LuaAPI.xlua_tointeger(L, 2);
                double x = LuaAPI.lua_tonumber(L, 3);
                double y = LuaAPI.lua_tonumber(L, 4);
                double velX = LuaAPI.lua_tonumber(L, 5);
                double velY = LuaAPI.lua_tonumber(L, 6);
                
                gen_to_be_invoked.OnPlayerRequestingWeaponDrop( senderIndex, x, y, velX, velY );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnPlayerFallOut(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // Two shapes, four stack values or three; slot 2 must be a string or nil, and the
                // remaining slots must be numbers.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // A Lua number at slot 2 fails this test, even though Lua could coerce it to a
                // string, and so matches neither branch.
                if(gen_param_count == 4&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER))
                {
                    byte[] _fb = LuaAPI.lua_tobytes(L, 2);
                    int _sender = LuaAPI.xlua_tointeger(L, 3);
                    // The killer index is narrowed to ushort, so passing 65535 explicitly has the
                    // same effect as leaving it out.
                    ushort _killerIndex = (ushort)LuaAPI.xlua_tointeger(L, 4);
                    
                    gen_to_be_invoked.OnPlayerFallOut( _fb, _sender, _killerIndex );
                    
                    
                    
                    return 0;
                }
                // With three values the killer index is omitted, and 65535, the largest ushort, is
                // passed in its place.
                if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    byte[] _fb = LuaAPI.lua_tobytes(L, 2);
                    int _sender = LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.OnPlayerFallOut( _fb, _sender, 65535 );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MultiplayerManager.OnPlayerFallOut!");
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnPlayerRequestingWeaponPickUp(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // The argument order is sender then pickup index, the reverse of
                // RequestWeaponPickUp, which takes the pickup index first and the player index
                // second.
                byte senderIndex = (byte)LuaAPI.xlua_tointeger(L, 2);
                ushort index = (ushort)LuaAPI.xlua_tointeger(L, 3);
                
                gen_to_be_invoked.OnPlayerRequestingWeaponPickUp( senderIndex, index );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SpawnObject(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // Both overloads need exactly five stack values and differ only in what sits at
                // slot 4.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // A Lua number at slot 4 selects the float-force form; this test runs first, and
                // slot 5 must be a real boolean in either form.
                if(gen_param_count == 5&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& translator.Assignable<UnityEngine.Vector3>(L, 3)&& (LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN))
                {
                    UnityEngine.GameObject _factory = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _pos;translator.Get(L, 3, out _pos);
                    float _linearForce = (float)LuaAPI.lua_tonumber(L, 4);
                    bool _registerAsWeapon = LuaAPI.lua_toboolean(L, 5);
                    
                    gen_to_be_invoked.SpawnObject( _factory, _pos, _linearForce, _registerAsWeapon );
                    
                    
                    
                    return 0;
                }
                // A value at slot 4 that the translator can convert to a Vector3 selects the
                // vector-force form; anything else ends at the invalid-arguments error.
                if(gen_param_count == 5&& translator.Assignable<UnityEngine.GameObject>(L, 2)&& translator.Assignable<UnityEngine.Vector3>(L, 3)&& translator.Assignable<UnityEngine.Vector3>(L, 4)&& (LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN))
                {
                    UnityEngine.GameObject _factory = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
                    UnityEngine.Vector3 _pos;translator.Get(L, 3, out _pos);
                    UnityEngine.Vector3 _linearForce;translator.Get(L, 4, out _linearForce);
                    bool _registerAsWeapon = LuaAPI.lua_toboolean(L, 5);
                    
                    gen_to_be_invoked.SpawnObject( _factory, _pos, _linearForce, _registerAsWeapon );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MultiplayerManager.SpawnObject!");
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnPlayerLeft(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // Same CSteamID conversion as OnPlayerJoined, reading the lobby id from slot 2.
                Steamworks.CSteamID _lobbyID;translator.Get(L, 2, out _lobbyID);
                
                gen_to_be_invoked.OnPlayerLeft( _lobbyID );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnNewWorkshopMapsRecieved(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                // The byte array is the only argument; it comes from a Lua string at slot 2.
                byte[] _ba = LuaAPI.lua_tobytes(L, 2);
                
                gen_to_be_invoked.OnNewWorkshopMapsRecieved( _ba );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnPlayerKicked(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // Takes a CSteamID from slot 2, the same shape as OnPlayerJoined and OnPlayerLeft.
                Steamworks.CSteamID _lobbyID;translator.Get(L, 2, out _lobbyID);
                
                gen_to_be_invoked.OnPlayerKicked( _lobbyID );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnMapChanged(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // Seven arguments at slots 2 to 8. settingsID, numberOfKills, friendlyID and
                // sender are bytes, so a kill count of 256 arrives as 0, while matchTime keeps
                // full int range.
                byte settingsID = (byte)LuaAPI.xlua_tointeger(L, 2);
                byte numberOfKills = (byte)LuaAPI.xlua_tointeger(L, 3);
                int matchTime = LuaAPI.xlua_tointeger(L, 4);
                // name and workshopHash are read with lua_tostring as .NET strings, at slots 5 and
                // 8.
                string name = LuaAPI.lua_tostring(L, 5);
                byte friendlyID = (byte)LuaAPI.xlua_tointeger(L, 6);
                byte sender = (byte)LuaAPI.xlua_tointeger(L, 7);
                string workshopHash = LuaAPI.lua_tostring(L, 8);
                
                gen_to_be_invoked.OnMapChanged( settingsID, numberOfKills, matchTime, name, friendlyID, sender, workshopHash );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ChangeMap(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // The map wrapper object comes from slot 2 and its index from slot 3, narrowed to
                // byte.
                MapWrapper _wrapper = (MapWrapper)translator.GetObject(L, 2, typeof(MapWrapper));
                byte _index = (byte)LuaAPI.xlua_tointeger(L, 3);
                
                gen_to_be_invoked.ChangeMap( _wrapper, _index );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnSceneStarted(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                    // Parameterless forward; no values are read or pushed.
                    gen_to_be_invoked.OnSceneStarted(  );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddMapDataObject(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // Map data objects are keyed by a Vector2 index, the same key type used by the
                // index forms of the destructible calls.
                UnityEngine.Vector2 index;translator.Get(L, 2, out index);
                MapInfoSyncableBase mapInfoObj = (MapInfoSyncableBase)translator.GetObject(L, 3, typeof(MapInfoSyncableBase));
                
                gen_to_be_invoked.AddMapDataObject( index, mapInfoObj );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_InitMapDataObjects(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                    // Bare forward with no arguments.
                    gen_to_be_invoked.InitMapDataObjects(  );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SyncMapData(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // The single argument is a MapInfoSyncableBase from slot 2; a value of another
                // type makes the cast throw and becomes a Lua error.
                MapInfoSyncableBase mapInfoObj = (MapInfoSyncableBase)translator.GetObject(L, 2, typeof(MapInfoSyncableBase));
                
                gen_to_be_invoked.SyncMapData( mapInfoObj );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnMapDataRecieved(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // x and y arrive as separate floats and the payload as a string named json; no
                // parsing happens in this wrapper.
                float x = (float)LuaAPI.lua_tonumber(L, 2);
                float y = (float)LuaAPI.lua_tonumber(L, 3);
                string json = LuaAPI.lua_tostring(L, 4);
                
                gen_to_be_invoked.OnMapDataRecieved( x, y, json );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnMapInfoRecieved(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                // One byte payload from slot 2, nothing else.
                byte[] _ba = LuaAPI.lua_tobytes(L, 2);
                
                gen_to_be_invoked.OnMapInfoRecieved( _ba );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SendMapInfo(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // Same single-payload shape as OnMapInfoRecieved.
                byte[] _ba = LuaAPI.lua_tobytes(L, 2);
                
                gen_to_be_invoked.SendMapInfo(_ba);
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnPlayerTookDamage(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                // Payload, sender and killer index at slots 2 to 4.
                byte[] _fb = LuaAPI.lua_tobytes(L, 2);
                int _sender = LuaAPI.xlua_tointeger(L, 3);
                // This call has no overload check, unlike OnPlayerFallOut: the killer index is
                // always read from slot 4 and there is no 65535 default for a missing value.
                ushort _killerIndex = (ushort)LuaAPI.xlua_tointeger(L, 4);
                
                gen_to_be_invoked.OnPlayerTookDamage( _fb, _sender, _killerIndex );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnPlayerAddedForce(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                // Payload-plus-sender shape, with no killer index.
                byte[] _fb = LuaAPI.lua_tobytes(L, 2);
                int _sender = LuaAPI.xlua_tointeger(L, 3);
                
                gen_to_be_invoked.OnPlayerAddedForce( _fb, _sender );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnPlayerAddedLavaForce(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                // Same argument layout as OnPlayerAddedForce.
                byte[] _fb = LuaAPI.lua_tobytes(L, 2);
                int _sender = LuaAPI.xlua_tointeger(L, 3);
                
                gen_to_be_invoked.OnPlayerAddedLavaForce( _fb, _sender );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnWeaponSpawned(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // Three shapes are tried in order: six numbers for the raw id-and-position form,
                // five values with a WeaponPickUp and a boolean, then four values with a
                // WeaponPickUp where the spawn flag defaults to true.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 6&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TNUMBER))
                {
                    // weaponID is narrowed to byte here, though SpawnWeapon takes an int id; an id
                    // of 260 arrives as 4.
                    byte weaponID = (byte)LuaAPI.xlua_tointeger(L, 2);
                    float x = (float)LuaAPI.lua_tonumber(L, 3);
                    float y = (float)LuaAPI.lua_tonumber(L, 4);
                    ushort index = (ushort)LuaAPI.xlua_tointeger(L, 5);
                    ushort id = (ushort)LuaAPI.xlua_tointeger(L, 6);
                    
                    gen_to_be_invoked.OnWeaponSpawned( weaponID, x, y, index, id );
                    
                    
                    
                    return 0;
                }
                // The pickup object must be assignable at slot 2 and the flag at slot 5 must be a
                // real boolean, not 0 or 1.
                if(gen_param_count == 5&& translator.Assignable<WeaponPickUp>(L, 2)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TBOOLEAN))
                {
                    WeaponPickUp _wepPickUp = (WeaponPickUp)translator.GetObject(L, 2, typeof(WeaponPickUp));
                    ushort _index = (ushort)LuaAPI.xlua_tointeger(L, 3);
                    ushort _id = (ushort)LuaAPI.xlua_tointeger(L, 4);
                    bool _spawn = LuaAPI.lua_toboolean(L, 5);
                    
                    gen_to_be_invoked.OnWeaponSpawned( _wepPickUp, _index, _id, _spawn );
                    
                    
                    
                    return 0;
                }
                // Four values means the spawn flag was left out, and true is passed for it below.
                if(gen_param_count == 4&& translator.Assignable<WeaponPickUp>(L, 2)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER))
                {
                    WeaponPickUp _wepPickUp = (WeaponPickUp)translator.GetObject(L, 2, typeof(WeaponPickUp));
                    ushort _index = (ushort)LuaAPI.xlua_tointeger(L, 3);
                    ushort _id = (ushort)LuaAPI.xlua_tointeger(L, 4);
                    
                    gen_to_be_invoked.OnWeaponSpawned( _wepPickUp, _index, _id, true );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MultiplayerManager.OnWeaponSpawned!");
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnWeaponWasPickedUp(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // Both the pickup index and the player index are 16-bit in this call.
                ushort index = (ushort)LuaAPI.xlua_tointeger(L, 2);
                ushort playerIndex = (ushort)LuaAPI.xlua_tointeger(L, 3);
                
                gen_to_be_invoked.OnWeaponWasPickedUp( index, playerIndex );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnInitFromServer(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                // Only the payload is read; the call carries no sender index.
                byte[] _fb = LuaAPI.lua_tobytes(L, 2);
                
                gen_to_be_invoked.OnInitFromServer( _fb );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnPlayerMoved(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // Two shapes with the same rules as OnPlayerFallOut: slot 2 is a string or nil and
                // the rest are numbers.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 4&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER)&& (LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TNUMBER))
                {
                    byte[] _fb = LuaAPI.lua_tobytes(L, 2);
                    int _sender = LuaAPI.xlua_tointeger(L, 3);
                    ushort _killerIndex = (ushort)LuaAPI.xlua_tointeger(L, 4);
                    
                    gen_to_be_invoked.OnPlayerMoved( _fb, _sender, _killerIndex );
                    
                    
                    
                    return 0;
                }
                // With three stack values the trailing index is omitted, and 65535 is passed in
                // its place.
                if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER))
                {
                    byte[] _fb = LuaAPI.lua_tobytes(L, 2);
                    int _sender = LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.OnPlayerMoved( _fb, _sender, 65535 );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MultiplayerManager.OnPlayerMoved!");
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnPlayerTalked(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                // Fixed three-argument shape with no overload check, so the index at slot 4 is
                // always read.
                byte[] _fb = LuaAPI.lua_tobytes(L, 2);
                int _sender = LuaAPI.xlua_tointeger(L, 3);
                ushort _killerIndex = (ushort)LuaAPI.xlua_tointeger(L, 4);
                
                gen_to_be_invoked.OnPlayerTalked( _fb, _sender, _killerIndex );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnObjectMoved(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                // Payload and sender only.
                byte[] _fb = LuaAPI.lua_tobytes(L, 2);
                int _sender = LuaAPI.xlua_tointeger(L, 3);
                
                gen_to_be_invoked.OnObjectMoved( _fb, _sender );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnPlayerThrowWeapon(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // Eight arguments: sender and direction as ints, then position, velocity and hand
                // position as pairs of doubles; none are narrowed.
                int senderIndex = LuaAPI.xlua_tointeger(L, 2);
                int direction = LuaAPI.xlua_tointeger(L, 3);
                double x = LuaAPI.lua_tonumber(L, 4);
                double y = LuaAPI.lua_tonumber(L, 5);
                double velX = LuaAPI.lua_tonumber(L, 6);
                double velY = LuaAPI.lua_tonumber(L, 7);
                double handX = LuaAPI.lua_tonumber(L, 8);
                double handY = LuaAPI.lua_tonumber(L, 9);
                
                gen_to_be_invoked.OnPlayerThrowWeapon( senderIndex, direction, x, y, velX, velY, handX, handY );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnPlayerWonWithRicochet(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                // Payload-plus-sender shape like OnObjectMoved.
                byte[] _fb = LuaAPI.lua_tobytes(L, 2);
                int _sender = LuaAPI.xlua_tointeger(L, 3);
                
                gen_to_be_invoked.OnPlayerWonWithRicochet( _fb, _sender );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnPlayerDroppedWeapon(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                // Single byte payload from slot 2.
                byte[] _fb = LuaAPI.lua_tobytes(L, 2);
                
                gen_to_be_invoked.OnPlayerDroppedWeapon( _fb );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnPlayerSpawned(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                // Single byte payload, the same shape as OnPlayerDroppedWeapon.
                byte[] _fb = LuaAPI.lua_tobytes(L, 2);
                
                gen_to_be_invoked.OnPlayerSpawned( _fb );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddPlayer(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // The Controller comes from slot 2; a value of another type makes the cast throw
                // and becomes a Lua error.
                Controller _controller = (Controller)translator.GetObject(L, 2, typeof(Controller));
                
                gen_to_be_invoked.AddPlayer( _controller );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RemovePlayer(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // Takes the same Controller argument shape as AddPlayer.
                Controller _controller = (Controller)translator.GetObject(L, 2, typeof(Controller));
                
                gen_to_be_invoked.RemovePlayer( _controller );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetPlayerController(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // The index keeps full int range, unlike the byte-narrowed player indices of other
                // calls.
                int _index = LuaAPI.xlua_tointeger(L, 2);
                
                    // The returned Controller is pushed through the translator and one result is
                    // reported.
                    Controller gen_ret = gen_to_be_invoked.GetPlayerController( _index );
                    translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdateLocalClientsData(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // The index is narrowed to ushort, and the GameObject comes from slot 3.
                ushort _index = (ushort)LuaAPI.xlua_tointeger(L, 2);
                UnityEngine.GameObject _gameObj = (UnityEngine.GameObject)translator.GetObject(L, 3, typeof(UnityEngine.GameObject));
                
                gen_to_be_invoked.UpdateLocalClientsData( _index, _gameObj );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnPlayerRequestingToSpawn(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                // Single payload from slot 2.
                byte[] _fb = LuaAPI.lua_tobytes(L, 2);
                
                gen_to_be_invoked.OnPlayerRequestingToSpawn( _fb );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_RequestSpawnPlayer(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                // Lua truthiness applies: passing 0 gives true, and only nil, false or no argument
                // give false.
                bool _hasKilledPlayer = LuaAPI.lua_toboolean(L, 2);
                
                gen_to_be_invoked.RequestSpawnPlayer( _hasKilledPlayer );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnPlayerRequestingIndex(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                // Single payload, the same shape as OnPlayerRequestingToSpawn.
                byte[] _fb = LuaAPI.lua_tobytes(L, 2);
                
                gen_to_be_invoked.OnPlayerRequestingIndex( _fb );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClientAcceptedByServer(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                    // Bare forward with no arguments.
                    gen_to_be_invoked.OnClientAcceptedByServer(  );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClientJoined(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                // Single payload from slot 2.
                byte[] _fb = LuaAPI.lua_tobytes(L, 2);
                
                gen_to_be_invoked.OnClientJoined( _fb );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OptionsChanged(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                // The encoded options come from a Lua string at slot 2.
                byte[] _encodedBytes = LuaAPI.lua_tobytes(L, 2);
                
                gen_to_be_invoked.OptionsChanged( _encodedBytes );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnDisconnected(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                    // Parameterless forward.
                    gen_to_be_invoked.OnDisconnected(  );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_FlushChannel_xlua_st_(RealStatePtr L)
        {
            try 
			{
                
            
                
                // No object is fetched: as a static function its channel number is the first stack
                // value, so calling it with a colon instead of a dot shifts every argument by one
                // slot.
                int _sendChannel = LuaAPI.xlua_tointeger(L, 1);
                
                    MultiplayerManager.FlushChannel( _sendChannel );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AssignBox(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // The box object comes from slot 2 and is cast to OnlineBox.
                OnlineBox _box = (OnlineBox)translator.GetObject(L, 2, typeof(OnlineBox));
                
                gen_to_be_invoked.AssignBox( _box );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetGUIInfo(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                    // The returned string is pushed as a Lua string, and one result is reported.
                    string gen_ret = gen_to_be_invoked.GetGUIInfo(  );
                    LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnMatchStart(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // Two shapes: the object alone, or the object plus a string or nil.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // The object alone selects the parameterless overload.
                if(gen_param_count == 1)
                {
                    
                    gen_to_be_invoked.OnMatchStart(  );
                    
                    
                    
                    return 0;
                }
                // Two values with a string or nil at slot 2 select the byte[] overload; a number
                // or table there matches neither shape and ends at the invalid-arguments error.
                if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING))
                {
                    byte[] _encodedBytes = LuaAPI.lua_tobytes(L, 2);
                    gen_to_be_invoked.OnMatchStart( _encodedBytes );
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MultiplayerManager.OnMatchStart!");
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckReadyPlayers(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                    // Bare forward with no arguments.
                    gen_to_be_invoked.CheckReadyPlayers(  );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnClientReadyUp(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                // Same encoded-bytes argument as the byte[] form of OnMatchStart, but with no
                // shape check.
                byte[] _encodedBytes = LuaAPI.lua_tobytes(L, 2);
                
                gen_to_be_invoked.OnClientReadyUp( _encodedBytes );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnKicked(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                // Single payload from slot 2.
                byte[] _fb = LuaAPI.lua_tobytes(L, 2);
                
                gen_to_be_invoked.OnKicked( _fb );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnServerJoined(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // LobbyEnter_t is a Steamworks callback struct that Lua must supply in a form the
                // translator can convert; the I/O failure flag follows at slot 3 under Lua
                // truthiness.
                Steamworks.LobbyEnter_t _pCallback;translator.Get(L, 2, out _pCallback);
                bool bIOFailure = LuaAPI.lua_toboolean(L, 3);
                
                gen_to_be_invoked.OnServerJoined( _pCallback, bIOFailure );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UpdatePingForUser(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // The id is read as a 64-bit unsigned integer instead of a Lua number, because a
                // double holds integers exactly only up to 2^53 and larger ids would be rounded.
                ulong _id = LuaAPI.lua_touint64(L, 2);
                float _ping = (float)LuaAPI.lua_tonumber(L, 3);
                
                gen_to_be_invoked.UpdatePingForUser( _id, _ping );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnSocketServerJoined(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                    // Parameterless forward.
                    gen_to_be_invoked.OnSocketServerJoined(  );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnSocketServerCreated(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                
                    // Parameterless forward, the same shape as OnSocketServerJoined.
                    gen_to_be_invoked.OnSocketServerCreated(  );
                    
                    
                    
                    return 0;
                
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnServerCreated(RealStatePtr L)
        {
            try 
			{
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
            
            
                // Same struct-plus-flag layout as OnServerJoined, with LobbyCreated_t in place of
                // LobbyEnter_t.
                Steamworks.LobbyCreated_t _pCallback;translator.Get(L, 2, out _pCallback);
                bool bIOFailure = LuaAPI.lua_toboolean(L, 3);
                
                gen_to_be_invoked.OnServerCreated( _pCallback, bIOFailure );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) 
			{
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        
        
        
		
		
		
		
		/// <summary>
		/// Instance getters push the member's value and always report one result; a failure while
		/// reading it becomes a Lua error instead.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_ConnectedClients(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
                // The collection is handed to Lua through the translator, so Lua receives whatever
                // form the translator gives that type.
                translator.Push(L, gen_to_be_invoked.ConnectedClients);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_SpawnedWeapons(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
                // Same getter shape as ConnectedClients.
                translator.Push(L, gen_to_be_invoked.SpawnedWeapons);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_PlayerControllers(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
                // Same getter shape as the other collection getters.
                translator.Push(L, gen_to_be_invoked.PlayerControllers);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Instance(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Instance is static, so no object is read from the stack before pushing it.
			    translator.Push(L, MultiplayerManager.Instance);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_k_MAX_SECONDS_UNTIL_AUTO_START(RealStatePtr L)
        {
            try {
                // Pushed as a Lua number, so Lua sees it as a floating-point value.
                LuaAPI.lua_pushnumber(L, MultiplayerManager.k_MAX_SECONDS_UNTIL_AUTO_START);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_IsServer(RealStatePtr L)
        {
            try {
                // Static flag pushed as a Lua boolean.
                LuaAPI.lua_pushboolean(L, MultiplayerManager.IsServer);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_CurBattleCount(RealStatePtr L)
        {
            try {
                // CurBattleCount goes out as a Lua integer.
                LuaAPI.xlua_pushinteger(L, MultiplayerManager.CurBattleCount);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_IsAllowedToChangeOptions(RealStatePtr L)
        {
            try {
                // Read-only from Lua: no setter is registered for this name.
                LuaAPI.lua_pushboolean(L, MultiplayerManager.IsAllowedToChangeOptions);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_LocalPlayerIndex(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
                // Read from the object at slot 1 and pushed as an integer.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.LocalPlayerIndex);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_LastTimeStamp(RealStatePtr L)
        {
            try {
                // Pushed with the unsigned push, so values above int.MaxValue keep their magnitude
                // instead of turning negative.
                LuaAPI.xlua_pushuint(L, MultiplayerManager.LastTimeStamp);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_HasBeenInitializedFromServer(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
                // Read-only instance flag, pushed as a Lua boolean.
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.HasBeenInitializedFromServer);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_gid_2_player_index_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
                // Pushes the dictionary through the translator; the matching setter below replaces
                // it as a whole.
                translator.Push(L, gen_to_be_invoked.gid_2_player_index_);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_isserver_(RealStatePtr L)
        {
            try {
                // isserver_ has its own getter and setter, registered separately from IsServer.
                LuaAPI.lua_pushboolean(L, MultiplayerManager.isserver_);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_cur_battle_count_(RealStatePtr L)
        {
            try {
                // cur_battle_count_ has its own getter and setter, registered separately from
                // CurBattleCount.
                LuaAPI.xlua_pushinteger(L, MultiplayerManager.cur_battle_count_);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_mUnassignedID(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
                // Read-only from Lua; pushed through the translator like the collections.
                translator.Push(L, gen_to_be_invoked.mUnassignedID);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_IsServer(RealStatePtr L)
        {
            try {
                // The new value comes from slot 1, because static setters get no object; Lua
                // truthiness means assigning 0 sets IsServer to true.
                MultiplayerManager.IsServer = LuaAPI.lua_toboolean(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_CurBattleCount(RealStatePtr L)
        {
            try {
                // The value is read as an int from slot 1; a non-integral Lua number is converted
                // by xlua_tointeger before assignment.
                MultiplayerManager.CurBattleCount = LuaAPI.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_gid_2_player_index_(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MultiplayerManager gen_to_be_invoked = (MultiplayerManager)translator.FastGetCSObj(L, 1);
                // Replaces the whole dictionary reference with the value at slot 2; a value that
                // is not a Dictionary<int, int> makes the cast throw, which is reported as a Lua
                // error.
                gen_to_be_invoked.gid_2_player_index_ = (System.Collections.Generic.Dictionary<int, int>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<int, int>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_isserver_(RealStatePtr L)
        {
            try {
                // Writes the isserver_ field through its own setter, a separate entry from the
                // IsServer setter registered above.
                MultiplayerManager.isserver_ = LuaAPI.lua_toboolean(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_cur_battle_count_(RealStatePtr L)
        {
            try {
                // Writes the cur_battle_count_ field, a separate entry from CurBattleCount, from
                // slot 1.
                MultiplayerManager.cur_battle_count_ = LuaAPI.xlua_tointeger(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
	}
}
