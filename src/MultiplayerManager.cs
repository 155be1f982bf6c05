/*
 * Coordinates an online match over Steam P2P and Gac2GasRpc's lua_rpc from one MonoBehaviour
 * singleton. The host reserves ushort ids with disabled placeholder components before a lua_rpc
 * call announces a spawn, pick-up or drop. On* callbacks then instantiate the objects and replace
 * the placeholders in dictionaries keyed by id or position. A client joins via OnServerJoined,
 * OnSceneStarted, RequestClientInit, OnClientAcceptedByServer and RequestPlayerIndex, then parses
 * the host's GetStatusData reply in InitDataFromServerRecieved. mConnectedClients and m_Players
 * share slot indexes, and OnMapChanged clears the object registries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Steamworks;
using UnityEngine;

using Analytics = UnityEngine.Analytics.Analytics;

public class MultiplayerManager : MonoBehaviour
{
    /// <summary>
    /// Backing field of IsServer; being public and static it can also be written directly. Many
    /// methods branch on it: the host path reserves ids and calls lua_rpc, while the client path
    /// only forwards requests.
    /// </summary>
    public static bool isserver_;
    /// <summary>
    /// Backing field of CurBattleCount. OnMapChanged sets it from battle_count, and most lua_rpc
    /// calls in this class pass it as their last argument.
    /// </summary>
    public static int cur_battle_count_;

    /// <summary>
    /// Set by the first Awake to run. Any later instance destroys its own GameObject, although that
    /// Awake still reassigns the static handles and calls PingHandler.Init first.
    /// </summary>
    private static MultiplayerManager _instance = null;

    /// <summary>
    /// Replaced in Start by MultiplayerManagerAssets.Colors. SpawnPlayerDummy indexes it by slot,
    /// so it needs at least as many entries as mConnectedClients has slots.
    /// </summary>
    [SerializeField]
    private Material[] m_Colors;

    /// <summary>
    /// Replaced in Start by the ResourcesManager list. An entry's position in this array is the
    /// object id that SpawnObject sends and OnObjectSpawned instantiates, and
    /// FindIndexOfNetworkObject matches entries by name.
    /// </summary>
    [SerializeField]
    [Header("Objects that can be spawned over the network, ORDER MUST be the same on all machines that uses them!")]
    private GameObject[] m_NetworkSpawnableObjects;

    //This value is used to configure for how long the client should wait before trying to reconnect once it loses connection
    public static float k_MAX_SECONDS_UNTIL_AUTO_START
    {
        get { return 3f; }
    }

    /// <summary>
    /// Shared static handles, first fetched in Awake; Start fetches the matchmaking, packet and
    /// game managers again. mServerID reads the lobby owner through mMatchmakingHandler on every
    /// access.
    /// </summary>
    private static P2PPackageHandler mPacketHandler;
    private static MatchmakingHandler mMatchmakingHandler;
    private static GameManager mGameManager;
    private static OnlinePlayerUI mGameUI;
    private static WeaponSelectionHandler mWeaponSelectionHandler;

    /// <summary>
    /// Written only when InitDataFromServerRecieved reads the slot the host assigned, so a machine
    /// that never received a snapshot keeps 0 and SpawnPlayer sends slot 0.
    /// </summary>
    private byte mLocalPlayerIndex;
    /// <summary>
    /// Set once the init snapshot has been applied, or at once when this machine created the
    /// server. TimeOutAfterSecondsIfNotInitialized reconnects if it is still false after its wait.
    /// </summary>
    private bool mHasBeenInitializedFromServer = false;
    /// <summary>
    /// Guards OnClientAcceptedByServer so that repeated accept messages start the index request
    /// only once. OnDisconnected clears it, and TimeOutAfterSecondsIfNotAccepted polls it.
    /// </summary>
    private bool mHasBeenAcceptedFromServer;
    /// <summary>
    /// Disabled component on this manager's GameObject, stored in mSpawnedWeapons as the value of
    /// an id that is reserved but not yet filled. Code that destroys, refuses or serializes weapons
    /// compares against it first.
    /// </summary>
    private WeaponPickUp mDefaultWeaponPickUp;
    /// <summary>
    /// Disabled placeholder for reserved ids in mSpawnedSyncableObjects. AddSyncableObject never
    /// destroys it, and InitSyncedObjects never initialises it.
    /// </summary>
    private NetworkSyncableObject mDefaultSyncableObject;
    /// <summary>
    /// Set through AssignBox. While it is null, HostInit and InitDataFromServerRecieved skip the
    /// box animation and the 3.5 seconds of waits around it.
    /// </summary>
    private OnlineBox mOnlineBox;

    /// <summary>
    /// KickPlayer sends it as the single payload byte of a Kick packet, and OnKicked casts data[0]
    /// back, so the numeric values must match on both ends.
    /// </summary>
    public enum KickResponse : byte
    {
        DidNotRecievePackages = 0,
        IdleTooLong = 1
    }

    /// <summary>
    /// One entry per player slot. A slot is free when it is null or its ClientID equals
    /// mUnassignedID. One Steam ID can fill several slots when a machine registers several local
    /// players as guests. OnSceneStarted and OnDisconnected replace the whole array.
    /// </summary>
    private ConnectedClientData[] mConnectedClients = new ConnectedClientData[GameManager.k_MAX_PLAYER_COUNT];

    public ConnectedClientData[] ConnectedClients
    {
        get { return mConnectedClients; }
    }

    /// <summary>
    /// Map data objects keyed by their start position, which SyncMapData sends and
    /// OnMapDataRecieved looks up, so both machines must produce exactly the same Vector2.
    /// </summary>
    private Dictionary<Vector2, MapInfoSyncableBase> mMapDataObjectToSync = new Dictionary<Vector2, MapInfoSyncableBase>();
    /// <summary>
    /// Weapons keyed by network spawn id. A value can be mDefaultWeaponPickUp while the id is only
    /// reserved, or a destroyed object after a pick-up, because destroying a weapon does not remove
    /// its entry.
    /// </summary>
    private Dictionary<ushort, WeaponPickUp> mSpawnedWeapons = new Dictionary<ushort, WeaponPickUp>();
    /// <summary>
    /// Weapons placed in the scene, keyed by position. They stay here until the host gives each one
    /// ids through CheckForGroundWeapons and OnGroundWeaponsInit registers it in mSpawnedWeapons.
    /// </summary>
    private Dictionary<Vector2, WeaponPickUp> mTempPreSpawnedWeapons = new Dictionary<Vector2, WeaponPickUp>();
    /// <summary>
    /// Syncable objects keyed by sync index. A reserved id holds mDefaultSyncableObject until
    /// AddSyncableObject stores the real component.
    /// </summary>
    private Dictionary<ushort, NetworkSyncableObject> mSpawnedSyncableObjects = new Dictionary<ushort, NetworkSyncableObject>();

    /// <summary>
    /// Terrain pieces are keyed by position. Runtime pieces are keyed by a ushort id, where a null
    /// value marks an id reserved by GetNextRuntimeDestructiblePieceSpawnID.
    /// </summary>
    private Dictionary<Vector2, DestructiblePiece> mDestructiblePieces = new Dictionary<Vector2, DestructiblePiece>();
    private Dictionary<ushort, DestructiblePiece> mDestructiblePiecesRuntime = new Dictionary<ushort, DestructiblePiece>();

    /// <summary>
    /// Builds a new list on each access, pre-placed weapons first and networked ones after. Unity's
    /// null check skips destroyed entries but not the placeholder, so a reserved id adds whatever
    /// GetComponent&lt;Rigidbody&gt; returns on this manager's GameObject, possibly null.
    /// </summary>
    public List<Rigidbody> SpawnedWeapons
    {
        get
        {
            var l = new List<Rigidbody>();
            foreach (var p in mTempPreSpawnedWeapons)
            {
                if (p.Value == null) continue;
                var r = p.Value.GetComponent<Rigidbody>();
                l.Add(r);
            }

            foreach (var p in mSpawnedWeapons)
            {
                if (p.Value == null) continue;
                var r = p.Value.GetComponent<Rigidbody>();
                l.Add(r);
            }

            return l;
        }
    }

    /// <summary>
    /// Counts occupied slots, not distinct machines: a host with two local players and one remote
    /// player gives 3. excludeSelf subtracts exactly one whatever the number of local slots, giving
    /// 2 in that case and -1 when no slot is valid.
    /// </summary>
    public int GetPlayersInLobby(bool excludeSelf = false)
    {
        var connected = 0;
        foreach (var c in mConnectedClients)
        {
            if (c == null || (!c.ClientID.IsValid())) continue;
            connected++;
        }

        if (excludeSelf) connected--;

        return connected;
    }

    //Populate this for easier access for Mechanics;
    private List<Controller> m_Players = new List<Controller>(GameManager.k_MAX_PLAYER_COUNT) { null, null, null, null };

    /// <summary>
    /// The backing list is pre-filled with four nulls so AddPlayer and SpawnPlayerDummy can assign
    /// by slot index; a slot index outside those four entries throws.
    /// </summary>
    public List<Controller> PlayerControllers
    {
        get { return m_Players; }
    }

    /// <summary>
    /// The zero Steam ID is the free-slot marker used by AddClientToList, GetConnectedPlayers,
    /// GetStatusData and SendMessageToAllClients.
    /// </summary>
    public readonly CSteamID mUnassignedID = (CSteamID)0;

    public MultiplayerManager()
    {
    }

    public static MultiplayerManager Instance
    {
        get { return _instance; }
    }

    public static bool IsServer
    {
        get { return isserver_; }
        set { isserver_ = value; }
    }

    public static int CurBattleCount
    {
        get { return cur_battle_count_; }
        set { cur_battle_count_ = value; }
    }

    /// <summary>
    /// True only on the host of a lobby that is not public.
    /// </summary>
    public static bool IsAllowedToChangeOptions
    {
        get { return IsServer && MatchmakingHandler.LobbyType != ELobbyType.k_ELobbyTypePublic; }
    }

    /// <summary>
    /// Read live from the matchmaking handler, so after a host migration it names the new owner
    /// without any assignment here.
    /// </summary>
    private CSteamID mServerID
    {
        get { return mMatchmakingHandler.LobbyOwner; }
    }

    public byte LocalPlayerIndex
    {
        get { return mLocalPlayerIndex; }
    }

    public static uint LastTimeStamp { get; private set; }

    public bool HasBeenInitializedFromServer
    {
        get { return mHasBeenInitializedFromServer; }
    }

    private void Awake()
    {
        //Ensure Is off if we find ourselves in this scene
        MatchmakingHandler.SetNetworkMatch(false);

        mMatchmakingHandler = MatchmakingHandler.Instance;

        mWeaponSelectionHandler = FindObjectOfType<WeaponSelectionHandler>();
        mPacketHandler = P2PPackageHandler.Instance;
        mGameManager = GameManager.Instance;
        mGameUI = FindObjectOfType<OnlinePlayerUI>();
        // The pick-up and syncable components fetched from this GameObject are disabled and then
        // serve only as placeholder values for reserved ids.
        mDefaultWeaponPickUp = gameObject.FetchComponent<WeaponPickUp>();
        mDefaultWeaponPickUp.enabled = false;
        mDefaultSyncableObject = gameObject.FetchComponent<NetworkSyncableObject>();
        mDefaultSyncableObject.enabled = false;
        LastTimeStamp = 0;
        PingHandler.Init(this);

        if (_instance != null && _instance != this)
        {
            Destroy(gameObject);
        }
        else
        {
            _instance = this;
        }
    }

    private void Update()
    {
        // Editor-only debug hook: pressing P pings every remote client.
        if (!Application.isEditor) return;

        if (Input.GetKeyDown(KeyCode.P))
        {
            PingAllUsers();
        }
    }

    private void Start()
    {
        //Make Sure The Assets Are Already Initiated so the Weapon Selection can get correct ID saves
        var assets = MultiplayerManagerAssets.Instance;
        // The inspector values of m_Colors and m_NetworkSpawnableObjects are discarded; both are
        // overwritten here from shared singletons.
        m_Colors = assets.Colors;

        mMatchmakingHandler = MatchmakingHandler.Instance;
        mPacketHandler = P2PPackageHandler.Instance;
        mGameManager = GameManager.Instance;

        m_NetworkSpawnableObjects = LevelEditor.ResourcesManager.Instance.NetworkSpawnableObjects;

        mPacketHandler.Init();
        mMatchmakingHandler.Disconnect(false);
    }

    public void SetNetWorkMatch(bool b)
    {
        MatchmakingHandler.SetNetworkMatch(b);
    }

    //Called from MatchmakingHandler After Lobby Creation
    public void OnPlayerJoined(CSteamID SteamID)
    {
        Debug.Log("Player Joined!" + SteamFriends.GetFriendPersonaName(SteamID));
        // An empty Hello payload; PingUser uses the same message type with a 4-byte random id.
        mPacketHandler.SendP2PPacketToUser(SteamID, new byte[] { },
            P2PPackageHandler.MsgType.Hello);
    }

    public void SpawnWeapon(int weaponId, Vector3 spawnPoint)
    {
        // The host-only check only logs and does not return, so a client still reserves ids and
        // sends the RPC.
        if (!IsServer) Debug.LogError("Client Is Trying to call Server Functions, intended?");

        // Only the y and z world components are sent: spawnPoint (0, 5, -3) goes out as weaponX 5
        // and weaponY -3.
        var weaponX = spawnPoint.y;
        var weaponY = spawnPoint.z;

        // Both ids are reserved now, before the RPC, so a second spawn requested before the
        // callback arrives cannot receive the same ids.
        var netId = GetNextWeaponSpawnID();
        var syncId = GetNextSyncableObjectSpawnID();

        Gac2GasRpc.Instance.lua_rpc.WeaponSpawned(Gac2GasRpc.Instance.conn_id, weaponId, weaponX, weaponY, netId,
            syncId, CurBattleCount);
    }

    #region DestructionLogic

    public void AddDestructiblePiece(Vector2 pos, DestructiblePiece piece)
    {
        bool removed = false;
        // A second piece registered at the same position replaces the first and destroys its
        // GameObject, so each position keeps a single live piece.
        if (mDestructiblePieces.ContainsKey(pos))
        {
            Debug.Log("Des Pice Already In List! Removing: Pos: " + pos);
            mDestructiblePieces.TryGetValue(pos, out var oldPiece);
            Destroy(oldPiece.gameObject);
            mDestructiblePieces.Remove(pos);
            removed = true;
        }

        mDestructiblePieces.Add(pos, piece);
    }

    public void AddDestructiblePiece(ushort index, DestructiblePiece piece)
    {
        bool removed = false;
        // Unlike the position overload, a null old value is allowed here. Such a value marks an id
        // reserved by GetNextRuntimeDestructiblePieceSpawnID, and this call fills it.
        if (mDestructiblePiecesRuntime.ContainsKey(index))
        {
            mDestructiblePiecesRuntime.TryGetValue(index, out var oldPiece);
            if (oldPiece != null) Destroy(oldPiece.gameObject);
            mDestructiblePiecesRuntime.Remove(index);
            removed = true;
        }

        mDestructiblePiecesRuntime.Add(index, piece);
    }

    public void DestructivePieceCollide(Vector2 pos, Vector3 force, float multiplier)
    {
        var data = new byte[14];
        // Position goes out unscaled, while force and multiplier are packed through ShortVector2
        // and ByteFloat. Only the packed X and Y of the force are sent, matching the fy and fz
        // that OnDestructionCollision divides by 100.
        var shortVector = new ShortVector2(force);
        var tMultiplier = new ByteFloat(multiplier);

        Gac2GasRpc.Instance.lua_rpc.ObjectDestructionCollision(Gac2GasRpc.Instance.conn_id, (byte)ObjectDestructionType.Terrain, pos.x,
                pos.y, shortVector.X, shortVector.Y, tMultiplier.Value, CurBattleCount);
    }

    public void DestructivePieceCollide(ushort index, Vector3 force, float multiplier)
    {
        var data = new byte[19];
        //Sent scaled as for terrain: OnDestructionCollision reads hundredths and tenths
        var shortVector = new ShortVector2(force);
        var tMultiplier = new ByteFloat(multiplier);
        // The runtime id travels in the posx float slot and force.x in posy.
        // OnDestructionCollision casts posx back to ushort and ignores posy for this type, so id
        // 12 goes out as 12.0 and comes back as 12.
        Gac2GasRpc.Instance.lua_rpc.ObjectDestructionCollision(Gac2GasRpc.Instance.conn_id, (byte)ObjectDestructionType.Runtime, index,
            force.x, shortVector.X, shortVector.Y, tMultiplier.Value, CurBattleCount);
    }

    public void InvokeDestructionEvent(Vector2 pos)
    {
        // Eight bytes: pos.x then pos.y, as two 4-byte floats.
        var data = new byte[8];
        using (var mem = new MemoryStream(data))
        {
            using (var writer = new BinaryWriter(mem))
            {
                writer.Write(pos.x);
                writer.Write(pos.y);
            }
        }

        // The host broadcasts to every slot, including its own Steam ID; a client sends only to
        // the host.
        if (IsServer)
            SendMessageToAllClients(data, P2PPackageHandler.MsgType.ObjectInvokeDestructionEvent, false);
        else
            mPacketHandler.SendP2PPacketToServer(data, P2PPackageHandler.MsgType.ObjectInvokeDestructionEvent);
    }

    /// <summary>
    /// Undoes the sender's scaling: fy 250 and tmultiplier 15 give force.y 2.5 and multiplier 1.5.
    /// The x component of the force stays 0, and a piece that is not registered is ignored without
    /// an error.
    /// </summary>
    public void OnDestructionCollision(byte objtype, float posx, float posy, float fy,float fz,byte tmultiplier, bool sendCallBack = true)
    {
        var type = (ObjectDestructionType)objtype;
        Vector2 pos = Vector2.zero;
        ushort index = ushort.MaxValue;
        Vector3 force = Vector3.zero;
        force.y = fy / 100.0f;
        force.z = fz / 100.0f;
        float multiplier = tmultiplier / 10.0f;

        // Terrain pieces are found by exact position and Runtime pieces by the id carried in posx;
        // any other type throws below.
        if (type == ObjectDestructionType.Terrain)
        {
            pos.x = posx;
            pos.y = posy;
        }
        else if (type == ObjectDestructionType.Runtime)
        {
            index = (ushort)posx;
        }

        DestructiblePiece piece;
        bool shouldContinue = false;

        if (type == ObjectDestructionType.Terrain) shouldContinue = mDestructiblePieces.TryGetValue(pos, out piece);
        else if (type == ObjectDestructionType.Runtime)
            shouldContinue = mDestructiblePiecesRuntime.TryGetValue(index, out piece);
        else
            throw new Exception("Object Type Is Invalid: " + type);

        if (shouldContinue)
        {
            piece.NetworkForceDestruction(force, multiplier);
        }
    }

    #endregion

    //NOTE: Bug Might Occur: Object Was Previously The Default Sync Object! if Host Changes!
    public void AddSyncableObject(ushort index, NetworkSyncableObject syncObject)
    {
        // Replacing an id destroys the previous real object but never the placeholder, which is
        // how a reserved id gets its component without losing the shared default.
        if (mSpawnedSyncableObjects.ContainsKey(index))
        {
            var success = mSpawnedSyncableObjects.TryGetValue(index, out var got);
            if (success)
            {
                if (got != null && got != mDefaultSyncableObject && got.gameObject != null)
                {
                    Debug.LogError("Destroying Syncable object: " + index + " : " + got.name);
                    Destroy(got.gameObject);
                }

                mSpawnedSyncableObjects.Remove(index);
            }
        }

        mSpawnedSyncableObjects.Add(index, syncObject);
    }

    /// <summary>
    /// Returns null for an unknown id. A reserved id returns the disabled placeholder, which passes
    /// the callers' Unity truth checks, so forwarded updates reach the placeholder until the real
    /// object registers.
    /// </summary>
    public NetworkSyncableObject GetSyncableObject(ushort index)
    {
        if (mSpawnedSyncableObjects != null && mSpawnedSyncableObjects.ContainsKey(index))
            return mSpawnedSyncableObjects[index];

        return null;
    }

    /// <summary>
    /// rigindex is narrowed to a byte, so values above 255 wrap: 300 becomes 44.
    /// </summary>
    public void SyncalbeOjbAddedForce(ushort index, ushort rigindex, float fx, float fy, int mode)
    {
        var sync = GetSyncableObject(index);
        if (sync)
        {
            sync.SyncObjectForce((byte)rigindex, fx, fy, mode);
        }
    }

    public void SyncSnakeUpdate(ushort index, int target)
    {
        var sync = GetSyncableObject(index);
        if (sync)
        {
            sync.SyncSnakeUpdate((byte)target);
        }
    }

    public void SyncObjectUpdate(ushort index, float posy, float posz, float ry, float rz)
    {
        var sync = GetSyncableObject(index);
        if (sync)
        {
            sync.SyncObjectUpdate(posy, posz, ry, rz);
        }
    }

    public void OnPlayerBlockedAddedForce(byte[] data, int channel)
    {
        // The sender is this machine's own Steam ID, so every slot it owns is skipped and only
        // other machines receive the event.
        var sender = SteamUser.GetSteamID().m_SteamID;
        //Ignores sending player, does not send directly to objects!
        SendMessageToAllClients(data, P2PPackageHandler.MsgType.PlayerForceAddedAndBlock, false, sender, EP2PSend.k_EP2PSendReliable, channel);
    }

    //Server Only
    public void AddPreSpawnedWeapon(Vector2 pos, WeaponPickUp weapon)
    {
        // The placeholder is never stored. The first weapon registered at a position wins, and
        // later ones with the same key are ignored.
        if (weapon != mDefaultWeaponPickUp && !mTempPreSpawnedWeapons.ContainsKey(pos))
            mTempPreSpawnedWeapons.Add(pos, weapon);
    }

    //Server Only
    public void CheckForGroundWeapons()
    {
        if (IsServer)
        {
            // With zero pre-placed weapons the method returns right after logging.
            var max = (ushort)(mTempPreSpawnedWeapons.Count);

            Debug.Log("Checking for Ground Weapons(预放置在场景的武器)! Found: " + max + " Weapons!");

            if (max <= 0) return;

            // Ids are reserved inside the loop, but GetNextWeaponSpawnID and
            // GetNextSyncableObjectSpawnID add to other dictionaries, so enumerating
            // mTempPreSpawnedWeapons is not disturbed.
            foreach (var w in mTempPreSpawnedWeapons)
            {
                var currSpawnIndex = GetNextWeaponSpawnID();
                // Sync ids for scene weapons are taken downward from 65534, away from runtime ids
                // that count up from the dictionary size: an empty syncable registry gives 65534,
                // then 65533.
                var syncIndex = GetNextSyncableObjectSpawnID(true);

                var cursPos = w.Key;

                Gac2GasRpc.Instance.lua_rpc.GroundWeapoinInit(Gac2GasRpc.Instance.conn_id, cursPos.x,
                    cursPos.y, currSpawnIndex, syncIndex, CurBattleCount);
            }
        }
    }

    public void DoBlockForPlayer(byte playerIndex)
    {
        // Requires a controller in m_Players at playerIndex; a null entry throws before the
        // GameObject check.
        var obj = m_Players[playerIndex].gameObject;
        if (obj)
        {
            var blockHandler = obj.GetComponentInChildren<BlockHandler>();
            blockHandler.DoBlock();
        }
    }

    public void OnGroundWeaponsInit(float posx, float posy, ushort spawnindex, ushort syncindex)
    {
        var pos = new Vector2();
        pos.x = posx;
        pos.y = posy;

        //Fetch This Ground Weapon from previewww here
        var exists = mTempPreSpawnedWeapons.TryGetValue(pos, out var w);

        // The lookup needs the exact float coordinates that AddPreSpawnedWeapon stored, because
        // dictionary keys compare exactly. A miss starts WaitToGetWeapon, in case the weapon
        // registers a few frames later.
        if (exists)
        {
            Debug.Log("Initint (预放置） Ground weapon with index: " + syncindex);
            OnWeaponSpawned(w, spawnindex, syncindex);
        }
        else
        {
            Debug.LogWarning("Could Not Find GroundWeapon With Position（在该位置下没找到预放置的武器）: " + pos);
            StartCoroutine(WaitToGetWeapon(pos, spawnindex, syncindex));
        }
    }


    private IEnumerator WaitToGetWeapon(Vector2 currPos, ushort currSpawnIndex, ushort syncIndex)
    {
        // Retries for up to ten physics steps, about 0.2 seconds at Unity's default 0.02 s fixed
        // step. If the weapon never appears, nothing further happens.
        var max_frame = 10;
        var cur_frame = 0;

        var found = mTempPreSpawnedWeapons.TryGetValue(currPos, out var weapon);

        while (!found && cur_frame < max_frame)
        {
            cur_frame++;
            yield return new WaitForFixedUpdate();
            found = mTempPreSpawnedWeapons.TryGetValue(currPos, out weapon);
        }

        if (found)
            OnWeaponSpawned(weapon, currSpawnIndex, syncIndex);
    }


    //Server Only
    public void ReadyUp()
    {
        // On the host, every locally controlled valid slot is marked ready and CheckReadyPlayers
        // runs. A client instead tells the host through SendReadyUp.
        if (IsServer)
        {
            //Set Value of Ready on Server and broadcast change
            foreach (var c in mConnectedClients)
            {
                if (c == null || (!c.ClientID.IsValid())) continue;

                if (c.ControlledLocally) c.Ready = true;
            }

            CheckReadyPlayers();
        }
        else
        {
            //Set Value of Ready on Client and send to Server
            var gamers = new List<byte>();
            for (byte i = 0; i < mConnectedClients.Length; i++)
            {
                var c = mConnectedClients[i];
                if (c == null) continue;

                if (c.ControlledLocally) gamers.Add(i);
            }

            // The count goes first: local slots 0 and 2 give [2, 0, 2].
            gamers.Insert(0, (byte)gamers.Count);

            Gac2GasRpc.Instance.lua_rpc.SendReadyUp(Gac2GasRpc.Instance.conn_id);
        }
    }

    //Server Only
    public void KickPlayer(ushort spawnID, KickResponse response)
    {
        // Ignored on clients. spawnID indexes mConnectedClients and needs a non-null slot; the
        // one-byte payload is the KickResponse that OnKicked decodes.
        if (!IsServer)
            return;

        var spawnPlayerCSteamID = mConnectedClients[spawnID].ClientID;
        var arr = new byte[] { (byte)response };
        mPacketHandler.SendP2PPacketToUser(spawnPlayerCSteamID, arr,
            P2PPackageHandler.MsgType.Kick);
    }

    public void InitDestructibles()
    {
        // Init runs on each active DestructiblePiece found in the loaded scenes.
        var pieces = FindObjectsOfType<DestructiblePiece>();
        var piecesMax = pieces.Length;
        for (var i = 0; i < piecesMax; i++)
        {
            var p = pieces[i];
            p.Init();
        }
    }

    public void UpdateUI()
    {
        if (mGameUI)
            mGameUI.OnUpdated();
    }

    public void UpdateClient()
    {
        if (mGameUI)
            mGameUI.Init();
    }

    //Only Server!
    //This Is Used When The Client Calls "Request Pick Up" With Lua,
    // It Will Check If the weapon exists and does NOT throw an exception?!
    public void RequestWeaponPickUp(ushort weaponSpawnID, byte Index)
    {
        // The host applies the pick-up locally and then announces it through WeaponPickUp. A
        // client only asks the host with ClientRequestingWeaponPickUp.
        if (IsServer)
        {
            var success = mSpawnedWeapons.TryGetValue(weaponSpawnID, out var weaponPickUp);

            if (success)
            {
                // A reserved id that still holds the placeholder is refused, and an unknown id
                // does nothing.
                if (weaponPickUp == mDefaultWeaponPickUp) return;

                // Index must address a spawned controller in m_Players; otherwise this throws.
                var playerObj = m_Players[Index].gameObject;
                var fighter = playerObj.GetComponent<Fighting>();
                fighter.PickUpWeapon(weaponPickUp.id, weaponPickUp.gameObject);

                if (weaponPickUp.sendTheMovementAbility != -1)
                    fighter.SetMovementAbility(weaponPickUp.sendTheMovementAbility);

                // Destroying the weapon leaves its entry in mSpawnedWeapons as a destroyed object.
                // unEnding weapons stay in the world.
                if (!weaponPickUp.unEnding) Destroy(weaponPickUp.gameObject);

                fighter.GetComponent<CharacterStats>().weaponsPickedUp++;

                Gac2GasRpc.Instance.lua_rpc.WeaponPickUp(Gac2GasRpc.Instance.conn_id, Index, weaponSpawnID, MultiplayerManager.CurBattleCount);
            }
        }
        else
        {
            Gac2GasRpc.Instance.lua_rpc.ClientRequestingWeaponPickUp(Gac2GasRpc.Instance.conn_id,Index, weaponSpawnID, MultiplayerManager.CurBattleCount);
        }
    }

    public void SendObjectHello(byte[] data, int channel)
    {
        // ignoreServer is true, so the host's own slots are skipped.
        SendMessageToAllClients(data, P2PPackageHandler.MsgType.ObjectHello, true, 0, EP2PSend.k_EP2PSendReliable, channel);
    }

    public void SyncObjectHello(byte[] v, int mChannel)
    {
        if (IsServer) Debug.LogError("Server is trying to call client function, intended?");
    }

    //Purely Clientside
    public void OnObjectSpawned(ushort index, float posy, float posz, float eax, float eay, float eaz, int objtype,
        ushort syncindex, ushort weaponspawnindex, ushort destructiblepieceindex)
    {
        // Each optional index is used only when its flag is set and is 0 otherwise, matching what
        // SpawnObject reserves. The object is instantiated, then registered as syncable, then as a
        // weapon, then initialised as a destructible piece.
        ushort objectIndex;
        var objectPos = Vector3.zero;
        var eularAngles = Vector3.zero;

        //Parse Objecmy Struct
        objectIndex = index;
        objectPos.y = posy;
        objectPos.z = posz;
        eularAngles.x = eax;
        eularAngles.y = eay;
        eularAngles.z = eaz;
        // objtype is truncated to a byte before the flag tests, matching the (byte)spawnType that
        // SpawnObject sends.
        var type = (SpawnableObjectType)(byte)objtype;
        var syncPosition = HasFlag(type, SpawnableObjectType.ShallSyncPosition);
        ushort syncObjectNetworkIndex = 0;

        if (syncPosition)
            syncObjectNetworkIndex = syncindex;

        var isWeapon = HasFlag(type, SpawnableObjectType.Weapon);
        ushort weaponNetworkIndex = 0;

        if (isWeapon)
            weaponNetworkIndex = weaponspawnindex;

        var isDestructable = HasFlag(type, SpawnableObjectType.Destructible);
        ushort destructibleNetworkIndex = 0;

        if (isDestructable)
            destructibleNetworkIndex = destructiblepieceindex;

        // An index beyond the end of m_NetworkSpawnableObjects throws, so every machine needs the
        // same list in the same order.
        var objectspawn = GetSpawnableNetworkObjectByIndex(objectIndex);
        var spawnedObject = Instantiate(objectspawn, objectPos, Quaternion.Euler(eularAngles));
        if (syncPosition)
        {
            var networkSync = spawnedObject.FetchComponent<NetworkSyncableObject>();
            // Weapon syncables are kept when the master changes; other synced objects are marked
            // to be destroyed then.
            var destroyOnMasterChange = !isWeapon;
            networkSync.InitNetworkIndex(syncObjectNetworkIndex, destroyOnMasterChange);
            AddSyncableObject(syncObjectNetworkIndex, networkSync);

            if (isWeapon)
            {
                // Same smoothing values as both OnWeaponSpawned overloads use.
                networkSync.mLerpFriction = 0.8f;
                networkSync.mDirectionFractor = 0.04f;
            }
        }

        if (isWeapon)
        {
            var spawnedWeapon = spawnedObject.GetComponent<WeaponPickUp>();
            spawnedWeapon.InitNetwork(weaponNetworkIndex);

            //Get Rid Of Old Variant of this weapon! Have To Check Since it could be set to the Default one
            if (mSpawnedWeapons.ContainsKey(weaponNetworkIndex))
            {
                // A real weapon already under this id is destroyed; the placeholder is only
                // removed, never destroyed.
                var success = mSpawnedWeapons.TryGetValue(weaponNetworkIndex, out var ch);
                if (success)
                    if (ch != null && ch != mDefaultWeaponPickUp)
                    {
                        Debug.LogError("Destroying Weapon With Id: " + weaponNetworkIndex + " : " + ch.name);
                        Destroy(ch.gameObject);
                    }

                mSpawnedWeapons.Remove(weaponNetworkIndex);
            }

            try
            {
                mSpawnedWeapons.Add(weaponNetworkIndex, spawnedWeapon);
            }
            catch (ArgumentException)
            {
                Debug.Log("knark");
            }
        }

        if (isDestructable)
        {
            var piece = spawnedObject.GetComponent<DestructiblePiece>();
            // SpawnObject sends destructible id 0 for objects that also sync position, so all of
            // those initialise with 0.
            piece.Init(true, destructibleNetworkIndex);
        }
    }

    public void InitSyncedObjects()
    {
        var syncableObjects = FindObjectsOfType<NetworkSyncableObject>();

        foreach (var n in syncableObjects)
        {
            // Weapons are skipped here, because OnWeaponSpawned gives them their network sync ids;
            // the placeholder is skipped so it stays uninitialised.
            if (n.GetComponent<WeaponPickUp>() == null)
            {
                if(n != mDefaultSyncableObject)
                  n.Init();
            }
        }
    }

    public void OnWeaponDropped(byte weaponIndex, float posy, float posz, float roty, float rotz, int weaponid,
        int syncindex)
    {
        var pos = Vector3.zero;
        var rotXZ = Vector3.zero;
        // weaponid carries the network spawn id, not a weapon type; the type is weaponIndex.
        ushort spawnIndex = (ushort)weaponid;
        ushort syncIndex = (ushort)syncindex;

        // Position and rotation arrive multiplied by 100: posy 250 and posz -120 give y 2.5 and z
        // -1.2.
        pos.y = posy / 100.0f;
        pos.z = posz / 100.0f;
        rotXZ.y = roty / 100.0f;
        rotXZ.z = rotz / 100.0f;

        int weaponId = weaponIndex;

        // An id that resolves to no object logs a warning and drops the message.
        var weapon = LevelEditor.ResourcesManager.Instance.GetObjectById(weaponId);

        if (weapon == null) {
            Debug.LogWarning("MultiplayerManager:OnWeaponDropped 武器不存在或不是有效武器 gun id为：" + weaponId);
            return;
        }

        // The looked-up object is swapped for its Weapon.weaponDrop prefab, so it must carry a
        // Weapon component.
        weapon = weapon.transform.GetComponent<Weapon>().weaponDrop;
        // rotXZ is passed to LookRotation as a direction, not as Euler angles; a zero vector gives
        // no rotation.
        var dropped = Instantiate(weapon, pos, Quaternion.LookRotation(rotXZ));
        // The weapon is registered before the launch impulse is applied.
        OnWeaponSpawned(dropped.GetComponent<WeaponPickUp>(), spawnIndex, syncIndex);

        if(dropped)
        {
            // ConstantForce is switched off, then the weapon is launched upward at 25 units per
            // second and spun at 50 radians per second about x. Raising maxAngularVelocity to 100
            // keeps Unity's default limit of 7 from capping that spin.
            var noForce = dropped.GetComponent<ConstantForce>();
            noForce.enabled = false;

            var rb = dropped.GetComponent<Rigidbody>();

            rb.maxAngularVelocity = 100.0f;

            rb.AddForce(Vector3.up*25.0f, ForceMode.VelocityChange);
            rb.AddTorque(Vector3.right*50.0f,ForceMode.VelocityChange);
        }


        Debug.Log("Dropping Weapon with index: " + weaponIndex + " Name: " + dropped.name);
    }

    public void OnPlayerRequestingWeaponDrop(int index, double posx, double posy, double rotx, double roty)
    {
        // The host reserves both ids here and forwards the client's doubles unchanged.
        var spawnIndex = GetNextWeaponSpawnID();
        var syncIndex = GetNextSyncableObjectSpawnID();

        Gac2GasRpc.Instance.lua_rpc.WeaponDropped(Gac2GasRpc.Instance.conn_id, index, posx, posy, rotx, roty, spawnIndex,
            syncIndex, CurBattleCount);
    }

    //Gives one Fall damage
    public void OnPlayerFallOut(byte[] data, int channel, ushort ignore = ushort.MaxValue)
    {
        // ushort.MaxValue means no one is excluded (ID 0). Otherwise the slot's Steam ID is
        // excluded, which skips every slot that machine owns.
        var user = ignore == ushort.MaxValue ? 0 : mConnectedClients[ignore].ClientID.m_SteamID;
        SendMessageToAllClients(data, P2PPackageHandler.MsgType.PlayerFallOut, false, user, EP2PSend.k_EP2PSendReliable, channel);
    }

    public void OnPlayerRequestingWeaponPickUp(byte playerIndex, ushort weaponIndex)
    {
        Debug.Log("Player: " + playerIndex + "Is requesting to pickuo weapon: " + weaponIndex);

        //Run Equip Through the Player To get the Right Weapon
        var success = mSpawnedWeapons.TryGetValue(weaponIndex, out var w);
        if (success)
        {
            // Only checks that the id holds a real weapon before announcing it; the weapon is not
            // given to anyone or destroyed here.
            if (w != null && w != mDefaultWeaponPickUp)
            {
                Gac2GasRpc.Instance.lua_rpc.WeaponPickUp(Gac2GasRpc.Instance.conn_id, playerIndex, weaponIndex, CurBattleCount);
            }
        }
    }

    public void SpawnObject(GameObject objectToSpawn, Vector3 position, float rotation, bool syncPosition)
    {
        // A single angle becomes the x Euler angle.
        SpawnObject(objectToSpawn, position, new Vector3(rotation, 0, 0), syncPosition);
    }

    public void SpawnObject(GameObject objectToSpawn, Vector3 position, Vector3 eulerAngles, bool syncPosition)
    {
        Debug.Log("-------------------------------- objecttospawn.name = " + objectToSpawn.name);
        // Flags accumulate: a prefab with WeaponPickUp spawned with syncPosition true becomes
        // ShallSyncPosition|Weapon, with a sync id and a weapon id reserved and destructible id 0.
        var spawnType = syncPosition ? SpawnableObjectType.ShallSyncPosition : SpawnableObjectType.Default;
        var spawnObjectID = FindIndexOfNetworkObject(objectToSpawn);

        //Fetch ASyncableObject
        ushort syncObjectNetworkID = 0;

        if (spawnType == SpawnableObjectType.ShallSyncPosition)
            syncObjectNetworkID = GetNextSyncableObjectSpawnID();

        var isWeapon = objectToSpawn.GetComponent<WeaponPickUp>();

        ushort weaponNetID = 0;
        if (isWeapon)
        {
            weaponNetID = GetNextWeaponSpawnID();
            spawnType |= SpawnableObjectType.Weapon;
        }

        var isDestructible = objectToSpawn.GetComponent<DestructiblePiece>();

        ushort destructibleNetID = 0;
        if (isDestructible)
        {
            // Only destructibles that do not sync position get a runtime id; synced ones send 0
            // and rely on their sync id.
            if (!HasFlag(spawnType, SpawnableObjectType.ShallSyncPosition))
                destructibleNetID = GetNextRuntimeDestructiblePieceSpawnID();

            spawnType |= SpawnableObjectType.Destructible;
        }

        // Only y and z of the position are sent, while all three Euler angles are.
        Gac2GasRpc.Instance.lua_rpc.ObjectSpawned(Gac2GasRpc.Instance.conn_id, spawnObjectID, position.y, position.z,
            eulerAngles.x, eulerAngles.y, eulerAngles.z, (byte)spawnType, syncObjectNetworkID, weaponNetID,
            destructibleNetID,CurBattleCount);
    }

    private GameObject GetSpawnableNetworkObjectByIndex(ushort objectIndex)
    {
        // Also covers an empty list: Length - 1 is then -1, so every index throws.
        if (objectIndex > m_NetworkSpawnableObjects.Length - 1)
            throw new Exception("Object Index is Too High! " + objectIndex + " Only: " + m_NetworkSpawnableObjects.Length +
                                " Objects in list!");

        return m_NetworkSpawnableObjects[objectIndex];
    }

    private ushort FindIndexOfNetworkObject(GameObject objectToSpawn)
    {
        var max = m_NetworkSpawnableObjects.Length;
        // Matches by name, so a scene instance whose name differs from the prefab's, such as one
        // ending in (Clone), is not found and the method throws. The first entry with a matching
        // name wins.
        for (ushort i = 0; i < max; i++)
        {
            var g = m_NetworkSpawnableObjects[i];
            if (g.name == objectToSpawn.name)
                return i;
        }

        throw new Exception("Could not spawn Object: " + objectToSpawn.name +
                            " On the network, was not found in the list");
    }

    //Only Server
    private ushort GetNextWeaponSpawnID(bool beginFromEnd = false)
    {
        CheckForNullWeapons();
        // Linear probe from the current count: with ids {0, 1, 3} the count is 3, id 3 is taken,
        // so 4 is returned. beginFromEnd starts at 65534 and walks down, so 65535, which
        // GetStatusData writes as its empty marker, is not handed out from the top.
        var max = 65534;
        var startIndex = (ushort)mSpawnedWeapons.Count;

        if (beginFromEnd) startIndex = (ushort)max;


        var found = false;

        while (!found)
        {
            if (!mSpawnedWeapons.ContainsKey(startIndex))
            {
                found = true;
                break;
            }

            if (beginFromEnd)
                startIndex--;
            else
                startIndex++;
        }

        // The id is reserved with the placeholder at once so the next call cannot return it; the
        // matching On* callback replaces the value later.
        mSpawnedWeapons.Add(startIndex, mDefaultWeaponPickUp);
        return startIndex;
    }

    //Only Server
    private ushort GetNextRuntimeDestructiblePieceSpawnID()
    {
        // Returns the smallest free id from 0 upward; ids 0 to 65534 are searched.
        for (ushort i = 0; i < ushort.MaxValue; i++)
        {
            if (!mDestructiblePiecesRuntime.ContainsKey(i))
            {
                //Reserved until its spawn comes back, so the next spawn gets another id
                mDestructiblePiecesRuntime.Add(i, null);
                return i;
            }
        }

        throw new Exception("Could not find a valid SpawnINdex For Next Runtime Destructible Piece!");
    }

    //Only Server
    private ushort GetNextSyncableObjectSpawnID(bool beginFromEnd = false)
    {
        // Same probing as GetNextWeaponSpawnID, but over the syncable registry, reserving with
        // mDefaultSyncableObject.
        var max = 65534;
        var startIndex = (ushort)mSpawnedSyncableObjects.Count;

        if (beginFromEnd) startIndex = (ushort)max;


        var found = false;

        while (!found)
        {
            if (!mSpawnedSyncableObjects.ContainsKey(startIndex))
            {
                found = true;
                break;
            }

            if (beginFromEnd)
                startIndex--;
            else
                startIndex++;
        }

        try
        {
            mSpawnedSyncableObjects.Add(startIndex, mDefaultSyncableObject);
        }
        catch (ArgumentException)
        {
            Debug.Log("Key Already Exists!");
        }

        return startIndex;
    }

    private void CheckForNullWeapons()
    {
    }

    private void CheckForNullSyncableObjects()
    {
    }

    //Called from MatchmakingHandler After Lobby Creation | Called From PlayerLeft so no reference here!
    public void OnPlayerLeft(CSteamID SteamID)
    {
        Debug.Log("Player Left!" + SteamFriends.GetFriendPersonaName(SteamID));
        // Every slot owned by the leaving Steam ID is freed before its P2P session is closed.
        var clientRemovedFromList = RemoveClientFromList(SteamID);

        if (SteamNetworking.CloseP2PSessionWithUser(SteamID))
            Debug.Log("Successfully Closed P2P Connection With Steam User: " + SteamID);
        else
            Debug.Log("Failed To Close P2P Connection With Steam User: " + SteamID);

        //User that left = SteamID | Server that left = mServerID[Should be mine!]
        if (mServerID == SteamUser.GetSteamID())
        {
            // This block runs whenever this machine owns the lobby after the departure, whether
            // the leaver was the old host or a client.
            Debug.Log("Server LEFT The Game, Changing Host...");
            Debug.Log("New Host: " + mServerID + " IS ME?: " + (mServerID == SteamUser.GetSteamID()));

            // As host, this machine rechecks ready state when not in a fight, tells each syncable
            // (placeholders included) that the host changed, and resends the workshop cycle.
            if (IsServer)
            {
                if (!GameManager.inFight) CheckReadyPlayers();
                foreach (var c in mSpawnedSyncableObjects)
                    c.Value.UpdateHost();

                //Notice new players about custom maps set by current host
                SendCustomMapsCycleToClients();
            }
        }
    }

    private void SendCustomMapsCycleToClients()
    {
        // Layout: a ushort count, then one ulong map id per map, so 3 maps give 2 + 24 = 26 bytes.
        // Nothing is sent when the cycle is empty, and the host's own slots are skipped.
        var sel = FindObjectOfType<LevelSelection>();
        sel.MakeNewWorkshopLevelCycle();
        var maps = sel.GetAllCustomMapsActive();
        var max = (ushort)maps.Length;
        if (max > 0)
        {
            var data = new byte[sizeof(ushort) + max * sizeof(ulong)];
            using (var mem = new MemoryStream(data))
            {
                using (var write = new BinaryWriter(mem))
                {
                    write.Write(max);
                    for (var i = 0; i < max; i++)
                    {
                        //We Want all maps, including downvoted ones
                        write.Write(maps[i].MapID);
                    }
                }
            }

            SendMessageToAllClients(data, P2PPackageHandler.MsgType.WorkshopMapsLoaded, true);
        }
    }

    public void OnNewWorkshopMapsRecieved(byte[] mapData)
    {
        using (var mem = new MemoryStream(mapData))
        {
            using (var reader = new BinaryReader(mem))
            {
                // Reads the layout that SendCustomMapsCycleToClients writes. A buffer shorter than
                // its count claims throws EndOfStreamException, and a zero count changes nothing.
                var max = reader.ReadUInt16();
                var maps = new ulong[max];
                for (var i = 0; i < max; i++)
                {
                    maps[i] = reader.ReadUInt64();
                }

                if (max > 0)
                {
                    var needsToDownLoad = WorkshopMapsLoader.Instance.NewMapCycleLoaded(maps);
                    Debug.Log("New Workshop Cycle Loaded: NeedsToDownloadMaps? " + needsToDownLoad);
                }
            }
        }
    }

    //Called from MatchmakingHandler After Lobby Creation | Called From Player Kick so no reference here!
    public void OnPlayerKicked(CSteamID SteamID)
    {
        Debug.Log("Player Kicked!" + SteamFriends.GetFriendPersonaName(SteamID));
    }

    public void OnMapChanged(byte winner,byte maptype,int mapid,string mappath, byte isend, byte battle_count, string mapname)
    {
        // Registries are cleared first, so ids and positions from the last map cannot collide with
        // the new one. This drops references only and destroys no GameObject.
        ClearWeapons();
        ClearDestructiblePieces();
        ClearSyncableObjects();
        ClearMapDataObjects();

        // An isend of 1 marks the final round; any other value continues the match.
        var lastRound = isend == 1;

        var map = new MapWrapper();
        map.MapType = maptype;
        map.mapId = mapid;
        map.path = mappath;
        map.mapName = mapname;

        // Set before any spawn for the new map, so later RPCs carry the new battle count.
        CurBattleCount = battle_count;

        System.Action afterMapLoaded = () =>
        {
            mGameManager.LoadMapCourotine(map);
        };

        // Only CustomOnline adds a step here: LoadMapCourotine is passed to the workshop loader as
        // its callback. Other map types add nothing before NetworkAllPlayersDiedButOne.
        switch ((MapType)map.MapType)
        {
            case MapType.Landfall:
                break;
            case MapType.CustomLocal:
                break;
            case MapType.CustomOnline:
                var id = (ulong)map.mapId;
                WorkshopMapsLoader.Instance.CheckNewWorkshopMaps(id, afterMapLoaded);
                break;
            default:
                break;
        }

        //Start Match Will Spawn All Players
        mGameManager.NetworkAllPlayersDiedButOne(map, winner, lastRound, battle_count);
        // Slots whose users are no longer lobby members are freed after the new round has been set
        // up.
        CheckForDisconnectedPlayers();
    }

    private void CheckForDisconnectedPlayers()
    {
        foreach (var k in mConnectedClients)
        {
            if (k == null || k.ClientID == mUnassignedID) continue;

            if (!mMatchmakingHandler.IsUserInsideMyLobby(k.ClientID))
            {
                Debug.LogError("Checked For disconnected players! Found one, removing...");
                RemoveClientFromList(k.ClientID);
            }
        }
    }

    //Called by On Map Changed on Host | Server will have to send spawn to all players!
    //Called By Any Client To start Map Load Request etc
    public void ChangeMap(MapWrapper nextLevel, byte indexOfWinner)
    {
        // Clients log and return. On the host, every valid slot is unreadied before MapChange goes
        // out; the battle count is not sent here and comes back in OnMapChanged.
        if (!IsServer)
        {
            Debug.LogError("Client Is Trying To Call Server Function, Intended?");
            return;
        }

        UnReadyAllPlayers();

        Debug.Log("===========================================ChangeMap   mapindex =  " + nextLevel.mapId);
        Debug.Log("===========================================changemap   mapPath = " + nextLevel.path + "    mapName = " + nextLevel.mapName);
        Gac2GasRpc.Instance.lua_rpc.MapChange(Gac2GasRpc.Instance.conn_id, indexOfWinner, nextLevel.MapType, nextLevel.mapId, nextLevel.path,nextLevel.mapName);
    }

    private void UnReadyAllPlayers()
    {
        foreach (var c in mConnectedClients)
        {
            if (c == null || (!c.ClientID.IsValid())) continue;
            c.Ready = false;
        }
    }

    private void ClearWeapons()
    {
        // Only references are dropped; weapon GameObjects still in the scene are not destroyed.
        mSpawnedWeapons.Clear();
        mTempPreSpawnedWeapons.Clear();
    }

    private void ClearSyncableObjects()
    {
        mSpawnedSyncableObjects.Clear();
    }

    private void ClearDestructiblePieces()
    {
        // The logged count covers terrain pieces only.
        var amount = mDestructiblePieces.Count;
        mDestructiblePieces.Clear();
        mDestructiblePiecesRuntime.Clear();
        Debug.Log("Removed: " + amount + " Des Pieces From last map!");
    }

    private void ClearMapDataObjects()
    {
        mMapDataObjectToSync.Clear();
    }

    private void SpawnPlayer()
    {
        // Always requests a spawn at the origin with no rotation, for mLocalPlayerIndex.
        var pos = new Vector3(0, 0, 0);
        var rot = Quaternion.identity;

        var rotXZ = rot.eulerAngles;

        // Twenty-six bytes: the slot byte plus six 4-byte floats fill 25, and the last byte stays
        // 0, the same value as the explicit false that SpawnAllPlayersOnThisMachine writes. The
        // message goes to every slot, this machine's included.
        var PlayerData = new byte[26];
        using (var memory = new MemoryStream(PlayerData))
        {
            using (var writer = new BinaryWriter(memory))
            {
                writer.Write(mLocalPlayerIndex);
                writer.Write(pos.x);
                writer.Write(pos.y);
                writer.Write(pos.z);
                writer.Write(rotXZ.x);
                writer.Write(rotXZ.y);
                writer.Write(rotXZ.z);
            }
        }

        Debug.Log("Sending Request to spawn to the server at pos: " + pos + " Rotation: " + rotXZ);
        SendMessageToAllClients(PlayerData, P2PPackageHandler.MsgType.ClientSpawned);
    }

    //##NOTE: This is the first thing we do after loading a scene | IN the next map it's called when Map has changed!
    public void OnSceneStarted()
    {
        // Runs after a scene load and when a server is created or joined. Switches network match
        // mode on, clears the weapon, destructible and syncable registries and every slot, then
        // branches; map data registrations are kept.
        MatchmakingHandler.SetNetworkMatch(true);

        //Generic Client Properties
        var maxGamers = GameManager.k_MAX_PLAYER_COUNT;

        //Server Properties
        ClearWeapons();
        ClearDestructiblePieces();
        ClearSyncableObjects();
        mConnectedClients = new ConnectedClientData[maxGamers];

        FindObjectOfType<LevelSelection>().RemoveAllLocalMapsFromWorkshopCycle();
        // The host builds its slots locally in HostInit, while a client must first be accepted and
        // indexed by the host.
        if (IsServer)
        {            
            StartCoroutine(HostInit());
        }
        else
        {
            RequestClientInit();
        }
    }


    private void RequestClientInit()
    {
        var hasRecievePackageFromAllPlayers = false;
        var lobbyid = mMatchmakingHandler.CurrentLobby;
        // Each other lobby member's P2P session state is logged before the first accept request.
        var members = SteamMatchmaking.GetNumLobbyMembers(lobbyid);

        for (var i = 0; i < members; i++)
        {
            var member = SteamMatchmaking.GetLobbyMemberByIndex(lobbyid, i);
            if (member == SteamUser.GetSteamID()) continue;
            var sessionState = new P2PSessionState_t();
            if (SteamNetworking.GetP2PSessionState(member, out sessionState))
            {
                Debug.Log("Connection To User: " + i + " : Connecting: " + sessionState.m_bConnecting +
                          " : Connection Active: " + sessionState.m_bConnectionActive + " : Using Relay: " +
                          sessionState.m_bUsingRelay);
                if (sessionState.m_bConnectionActive == 0)
                {
                    hasRecievePackageFromAllPlayers = false;
                }
            }
        }

        Debug.Log("Requesting Client Init");
        // The first accept request goes out here; TimeOutAfterSecondsIfNotAccepted repeats it.
        mPacketHandler.SendP2PPacketToServer(new byte[0],
            P2PPackageHandler.MsgType.ClientRequestingAccepting);

        //Start Looking at alarm!
        StartCoroutine(TimeOutAfterSecondsIfNotAccepted(5.0f));
    }

    private IEnumerator TimeOutAfterSecondsIfNotAccepted(float seconds)
    {
        var time = Time.time;
        var maxOut = time + seconds;
        // time is reused as a resend counter starting at 1, so the first frame sends at once. With
        // seconds 5, requests go out at about 0, 1, 2, 3 and 4 seconds, on top of the one
        // RequestClientInit sent; if no accept arrives, TryReconnect runs.
        time = 1.0f;
        while (Time.time < maxOut)
        {
            if (mHasBeenAcceptedFromServer) break;

            if (time >= 1.0f)
            {
                mPacketHandler.SendP2PPacketToServer(new byte[0],
                    P2PPackageHandler.MsgType.ClientRequestingAccepting);
                Debug.Log("Notice me senpai...");
                time = 0;
            }

            time += Time.deltaTime;

            yield return null;
        }

        if (!mHasBeenAcceptedFromServer)
            mMatchmakingHandler.TryReconnect();
    }

    private IEnumerator TimeOutAfterSecondsIfNotInitialized(float seconds)
    {
        // Waits up to the given seconds for the init snapshot without resending; if it is still
        // missing afterwards, TryReconnect runs.
        var time = Time.time;
        var maxOut = time + seconds;
        while (Time.time < maxOut)
        {
            if (mHasBeenInitializedFromServer) break;

            yield return null;
        }

        if (!mHasBeenInitializedFromServer)
            mMatchmakingHandler.TryReconnect();
    }

    private void CleanUpPlayers()
    {
        // Destroys every slot's player object, skipping a null array and empty slots.
        if (mConnectedClients == null) return;
        foreach (var c in mConnectedClients)
        {
            if (c == null || c.PlayerObject == null) continue;
            Destroy(c.PlayerObject);
        }
    }

    private IEnumerator HostInit()
    {
        // With a box assigned, players are disabled while its animation plays for 3 seconds. Then
        // a 3-second loading screen starts and the coroutine waits another half second.
        mGameUI.Init();
        OnlineBox.Joined();
        if (mOnlineBox)
        {
            mGameManager.DisableAllPlayers();
            mOnlineBox.PlayBoxAnimation();
            yield return new WaitForSeconds(3.0f);
            FindObjectOfType<LoadingScreenManager>().LoadForSeconds(3.0f);
            yield return new WaitForSeconds(0.5f);
        }

        //Deactivate Host Lever For next use!
        var room = FindObjectOfType<OnlineRoom>();
        room.GoBack();
        // The host lever is reactivated only for lobbies that are not private.
        if (MatchmakingHandler.LobbyType != ELobbyType.k_ELobbyTypePrivate)
        {
            var hostLever = FindObjectOfType<HostLeverHandler>();
            if (hostLever) hostLever.SetLeverActive();
        }

        // The count KillAllPlayers returns sets how many slots get the host's Steam ID. Each is
        // added as a guest, so the duplicate check is skipped, and with no Success callback.
        var playersHere = mGameManager.KillAllPlayers(true);
        for (var i = 0; i < playersHere; i++) AddClientToList(mServerID, false, true);

        // One player spawns through SpawnPlayer with mLocalPlayerIndex; several go through
        // SpawnAllPlayersOnThisMachine.
        if (playersHere == 1)
            //Just Add One Player:
            SpawnPlayer();
        else
            //Add Many Players
            SpawnAllPlayersOnThisMachine();

        FindObjectOfType<OnlinePlayerUI>().TextStay();
        // The lobby becomes joinable only now; OnServerCreated left it closed.
        MatchmakingHandler.Instance.SetLobbyJoinable();
    }

    private void SpawnAllPlayersOnThisMachine()
    {
        var maxPlayers = mConnectedClients.Length;
        for (byte playerIndex = 0; playerIndex < maxPlayers; playerIndex++)
        {
            var c = mConnectedClients[playerIndex];

            // Sends one ClientSpawned per locally controlled slot, each at the origin with no
            // rotation.
            if (c == null || !c.ControlledLocally) continue;

            var pos = new Vector3(0, 0, 0);
            var rot = Quaternion.identity;

            var rotXZ = rot.eulerAngles;

            // Twenty-six bytes: the slot byte, six floats and a false flag.
            var PlayerData = new byte[26];
            using (var memory = new MemoryStream(PlayerData))
            {
                using (var writer = new BinaryWriter(memory))
                {
                    writer.Write(playerIndex);
                    writer.Write(pos.x);
                    writer.Write(pos.y);
                    writer.Write(pos.z);
                    writer.Write(rotXZ.x);
                    writer.Write(rotXZ.y);
                    writer.Write(rotXZ.z);
                    writer.Write(false);
                }
            }

            Debug.Log("Sending Request to spawn to the server at pos: " + pos + " Rotation: " + rotXZ);
            SendMessageToAllClients(PlayerData, P2PPackageHandler.MsgType.ClientSpawned);
        }
    }

    public void AddMapDataObject(Vector2 pos, MapInfoSyncableBase objectToSync)
    {
        // Add throws if the same position is registered twice.
        mMapDataObjectToSync.Add(pos, objectToSync);
    }

    public void InitMapDataObjects()
    {
    }

    public void SyncMapData(MapInfoSyncableBase objectToSync)
    {
        // The start position is the key that receivers look up in mMapDataObjectToSync.
        var data = objectToSync.GetData();
        var startPos = objectToSync.GetStartPos();

       //Latin-1 keeps every byte as one character, so the data comes back whole
       Gac2GasRpc.Instance.lua_rpc.MapInfoSync(Gac2GasRpc.Instance.conn_id, startPos.x,startPos.y,System.Text.Encoding.Latin1.GetString(data), CurBattleCount);

    }

    public void OnMapDataRecieved(float px, float py, string data)
    {
        var startPos = new Vector2(px,py);

        // Latin-1 turns the string back into the original bytes; an unknown or destroyed target
        // drops the data.
        var bytes = System.Text.Encoding.Latin1.GetBytes(data);
        var objectToSync = GetObjectToSync(startPos);

        if (objectToSync)
        {
            objectToSync.SetData(bytes);
        }
    }

    private MapInfoSyncableBase GetObjectToSync(Vector2 objectPos)
    {
        // Returns null both when the position is absent and when the stored object has been
        // destroyed.
        if (!mMapDataObjectToSync.ContainsKey(objectPos)) return null;

        var obj = mMapDataObjectToSync[objectPos];
        if (obj != null)
            return obj;

        return null;
    }

    public void OnMapInfoRecieved(byte[] data)
    {
        // Delivers the payload by name to RecieveMapInfo on the first MapInfoOnlineTag found;
        // without a tag nothing happens.
        var tag = FindObjectOfType<MapInfoOnlineTag>();
        if (tag)
        {
            tag.SendMessage("RecieveMapInfo", data);
        }
    }

    public void SendMapInfo(byte[] data)
    {
        SendMessageToAllClients(data, P2PPackageHandler.MsgType.MapInfo);
    }

    public void OnPlayerTookDamage(byte[] data, int channel, ushort index)
    {

        // index must address an occupied slot. Its Steam ID is excluded, which skips every slot
        // that machine owns.
        var user = mConnectedClients[index].ClientID.m_SteamID;
        SendMessageToAllClients(data, P2PPackageHandler.MsgType.PlayerTookDamage, false,user,EP2PSend.k_EP2PSendReliable, channel);
    }


    public void OnPlayerAddedForce(byte[] data, int channel)
    {
        // The local Steam ID is excluded, so other machines receive the force but this one does
        // not.
        var sender = SteamUser.GetSteamID().m_SteamID;
        SendMessageToAllClients(data, P2PPackageHandler.MsgType.PlayerForceAdded, false, sender,EP2PSend.k_EP2PSendReliable,channel);
    }

    public void OnPlayerAddedLavaForce(byte[] data, int channel)
    {
        var sender = SteamUser.GetSteamID().m_SteamID;
        SendMessageToAllClients(data, P2PPackageHandler.MsgType.PlayerLavaForceAdded, false, sender, EP2PSend.k_EP2PSendReliable, channel);
    }

    public void OnWeaponSpawned(byte weaponIndex, float py, float pz, ushort spawnIndex, ushort syncIndex)
    {
        //Spawn Weapon Dropped 
        var pos = Vector3.zero;
        // Unlike in OnWeaponDropped, the position arrives unscaled.
        pos.y = py;
        pos.z = pz;

        // The prefab comes from WeaponSelectionHandler by index.
        var weapon = mWeaponSelectionHandler.GetWeaponByIndex(weaponIndex);
        var spawnedWeapon = Instantiate(weapon, pos, Quaternion.identity);
        var pickUpComponent = spawnedWeapon.GetComponent<WeaponPickUp>();
        pickUpComponent.InitNetwork(spawnIndex);

        
        // A real weapon already holding this spawn id is destroyed before the new one replaces it;
        // the placeholder is only removed.
        if (mSpawnedWeapons.ContainsKey(spawnIndex))
        {
            Debug.LogWarning("Spawned Weapon With Id: " + spawnIndex + " Is Already Here? Removing");
            var success = mSpawnedWeapons.TryGetValue(spawnIndex, out var w);
            if (success)
                if (w != null && w != mDefaultWeaponPickUp)
                    Destroy(w.gameObject);

            mSpawnedWeapons.Remove(spawnIndex);
        }


        mSpawnedWeapons.Add(spawnIndex, spawnedWeapon.GetComponent<WeaponPickUp>());

        var syncObject = spawnedWeapon.FetchComponent<NetworkSyncableObject>();
        // Uses InitNetworkIndex's default extra arguments, unlike the other overload, which passes
        // false and 0.3.
        syncObject.InitNetworkIndex(syncIndex);
        AddSyncableObject(syncIndex, syncObject);
        syncObject.mLerpFriction = 0.8f;
        syncObject.mDirectionFractor = 0.04f;

        // Ends by pinging every remote client.
        PingAllUsers();
    }

    public void OnWeaponSpawned(WeaponPickUp weaponThatWasSpawned, ushort weaponSpawnID, ushort syncIndex, bool initSyncableObject = true)
    {
        Debug.Log("========================Spawned Weapon With Id: " + weaponSpawnID + "========================");

        // weaponThatWasSpawned must be non-null, since InitNetwork is called on it before the null
        // check below. The weapon is stored under its id even when initSyncableObject is false.
        weaponThatWasSpawned.InitNetwork(weaponSpawnID);

        if (mSpawnedWeapons.ContainsKey(weaponSpawnID))
        {
            var success = mSpawnedWeapons.TryGetValue(weaponSpawnID, out var w);

            if (success)
                if (w != null && w != mDefaultWeaponPickUp)
                {
                    Debug.LogWarning("Spawned Weapon With Id: " + weaponSpawnID + " Is Already Here? Removing");
                    Destroy(w.gameObject);
                }

            mSpawnedWeapons.Remove(weaponSpawnID);
        }

        mSpawnedWeapons.Add(weaponSpawnID, weaponThatWasSpawned);

        // Passing false skips the syncable setup.
        if (!initSyncableObject || weaponThatWasSpawned == null) return;

        var syncObject = weaponThatWasSpawned.gameObject.FetchComponent<NetworkSyncableObject>();
        syncObject.InitNetworkIndex(syncIndex, false, 0.3f);
        AddSyncableObject(syncIndex, syncObject);
        syncObject.mLerpFriction = 0.8f;
        syncObject.mDirectionFractor = 0.04f;
    }

    public void OnWeaponWasPickedUp(ushort playerIndex, ushort weaponSpawnIndex)
    {
        // An unknown id logs an error and stops.
        var success = mSpawnedWeapons.TryGetValue(weaponSpawnIndex, out var w);

        if (!success)
        {
            Debug.LogError("Failed To Get Weapon With Index: " + weaponSpawnIndex +
                           " This Should NOT Happen!同步的场景掉落的物体不存在");
            return;
        }

        var player = m_Players[playerIndex];
        var playerObj = player.gameObject;
        var fighter = playerObj.GetComponent<Fighting>();

        // Only the machine that controls the player equips the weapon. Every machine applies the
        // movement ability, the pick-up stat and the destroy below.
        if (player.HasControl)
        {
            Debug.Log("I picked Up Something!!");
            if (w == null) return;
            fighter.PickUpWeapon(w.id, w.gameObject);
        }

        // A value of -1 means the weapon carries no movement ability.
        if (w.sendTheMovementAbility != -1)
            fighter.SetMovementAbility(w.sendTheMovementAbility);

        m_Players[playerIndex].GetComponent<CharacterStats>().weaponsPickedUp++;

        // A reserved id's placeholder is never destroyed, and unEnding weapons stay in the world.
        // The dictionary entry is kept in every case.
        if (w != mDefaultWeaponPickUp)
        {
            if (!w.unEnding)
                Destroy(w.gameObject);

            Debug.Log("Destroying weapon with index: " + weaponSpawnIndex + " : " + w.name);
        }
    }

    private void AddClientToList(CSteamID newClient, bool SendCallBackToClient = true, bool guest = false)
    {
        // The duplicate check applies only to non-guest calls, so extra local players from one
        // machine can share a Steam ID across slots.
        for (byte i = 0; i < mConnectedClients.Length; i++)
            if (mConnectedClients[i] != null && mConnectedClients[i].ClientID == newClient && !guest)
            {
                Debug.LogError("Client: " + newClient + " Is Already In The Server!");
                return;
            }

        // Takes the first free slot. If every slot is full, nothing is added and no reply is sent.
        for (byte i = 0; i < mConnectedClients.Length; i++)
            if (mConnectedClients[i] == null || mConnectedClients[i].ClientID == mUnassignedID)
            {
                // Nine bytes: the slot byte, then the 8-byte Steam ID, broadcast as ClientJoined
                // with the host's slots skipped. It goes out before the slot is filled, so the
                // joining machine receives it only if it already owns an earlier slot.
                var data = new byte[9];
                using (var mem = new MemoryStream(data))
                {
                    using (var writer = new BinaryWriter(mem))
                    {
                        //Client Index
                        writer.Write(i);
                        writer.Write(newClient.m_SteamID);
                    }
                }

                //We have Free Spots
                SendMessageToAllClients(data, P2PPackageHandler.MsgType.ClientJoined, true);

                var connectedClient = new ConnectedClientData();

                connectedClient.Stats = new ClientStats();

                connectedClient.ClientID = newClient;
                connectedClient.Ready = false;


                mConnectedClients[i] = connectedClient;


                if (SendCallBackToClient)
                {
                    // The Success reply starts with {1, slot}, for example {1, 2} for slot 2,
                    // followed by the GetStatusData snapshot. InitDataFromServerRecieved reads the
                    // 1 as acceptance and the slot as the local index.
                    var successByte = new byte[2] { 1, i };
                    var dataToSend = GetStatusData(successByte);
                    mPacketHandler.SendP2PPacketToUser(newClient, dataToSend,
                        P2PPackageHandler.MsgType.Success);
                }
                Debug.Log("Added New client to list: " + mConnectedClients[i].PlayerName +
                          " Send Callback: " + SendCallBackToClient);

                break;
            }
    }

    //Client Recieved From Host With Waterfall | Everything in this is unreliable for speedsssss
    public void OnInitFromServer(byte[] data)
    {
        mGameUI.Init();
        StartCoroutine(InitDataFromServerRecieved(data));
    }

    private IEnumerator InitDataFromServerRecieved(byte[] data)
    {
        //If Server Refused Init , inform the game we cannot connect ,
        //Else Follow Up With Normal Lobby format
        var success = data[0] == 1;

        // A first byte other than 1, such as the one-byte zero that OnPlayerRequestingIndex sends
        // when the lobby is full, means refusal and triggers a reconnect.
        if (!success)
        {
            Debug.LogError("Client Init From Server Refused!");
            mMatchmakingHandler.TryReconnect();
            yield break;
        }

        OnlineBox.Joined();
        // Traffic is paused while the snapshot is applied and resumed near the end; the refusal
        // above returns before the pause.
        mPacketHandler.PauseNetworkTraffic();
        if (mOnlineBox)
        {
            mGameManager.DisableAllPlayers();
            mOnlineBox.PlayBoxAnimation();
            yield return new WaitForSeconds(3.0f);
            FindObjectOfType<LoadingScreenManager>().LoadForSeconds(3.0f);
            yield return new WaitForSeconds(0.5f);
        }

        mGameManager.KillAllPlayers(true);
        byte mapType = 0;
        var needsToDownloadMaps = false;
        var isInLobby = false;

        var newMapWrapper = new MapWrapper();

        // Spawning and starting are wrapped as actions so that a CustomOnline map can run them
        // from the workshop loader instead of here.
        Action spawnPlayerAction = () =>
        {
            RequestSpawnPlayer(isInLobby);
        };

        Action startMatchAction = () =>
        {
            mGameManager.StartMatch(mGameManager.GetCurrentMap());
        };

        //Server should have determined its index
        byte playerindex;


        using (var mem = new MemoryStream(data))
        {
            using (var reader = new BinaryReader(mem))
            {
                // Layout after the status byte: slot index, map type, an int map id, and an int
                // path length that is read and discarded, since no path bytes follow it.
                reader.ReadByte(); //Init
                playerindex = reader.ReadByte();
                mapType = reader.ReadByte();

                var mapId = reader.ReadInt32();
                //The host sends its map path's length and not the path
                reader.ReadInt32();

                newMapWrapper.MapType = mapType;
                newMapWrapper.mapId = mapId;
                mGameManager.lastMapNumber = newMapWrapper;

                isInLobby = mGameManager.IsInLobby();

                Debug.Log("Recieved PlayerIndex: " + playerindex + " From server");

                // For each slot: a ulong Steam ID and, only when it is not the zero ID, thirteen
                // int stats, matching GetStatusData. Empty slots are left untouched.
                for (byte i = 0; i < mConnectedClients.Length; i++)
                {
                    var idULong = reader.ReadUInt64();
                    var ID = new CSteamID(idULong);
                    var validID = ID != mUnassignedID;
                    Debug.Log("PlayerIndex: " + i + " is Inside? " + validID);
                    if (!validID) continue;

                    mConnectedClients[i] = new ConnectedClientData();
                    mConnectedClients[i].ClientID = ID;

                    // Other players get a dummy fighter, and their stats are read in the order
                    // GetStatusData writes them; for this machine's own slot the same 52 bytes are
                    // skipped.
                    if (ID != SteamUser.GetSteamID())
                    {
                        var spawned =
                            SpawnPlayerDummy(i); //Two step process, just used to store references for init steps
                        mConnectedClients[i].PlayerObject = spawned;
                        var stats = spawned.GetComponent<CharacterStats>();

                        var w = reader.ReadInt32();
                        var k = reader.ReadInt32();
                        var d = reader.ReadInt32();
                        var suic = reader.ReadInt32();
                        var falls = reader.ReadInt32();
                        var cs = reader.ReadInt32();
                        var bh = reader.ReadInt32();
                        var bm = reader.ReadInt32();
                        var bs = reader.ReadInt32();
                        var blocks = reader.ReadInt32();
                        var pl = reader.ReadInt32();
                        var wp = reader.ReadInt32();
                        var wt = reader.ReadInt32();

                        // In private lobbies the stats are consumed but not applied, which keeps
                        // the stream aligned.
                        if (MatchmakingHandler.LobbyType == ELobbyType.k_ELobbyTypePrivate)
                            continue;

                        stats.wins = w;
                        stats.kills = k;
                        stats.deaths = d;
                        stats.suicides = suic;
                        stats.falls = falls;
                        stats.crownSteals = cs;
                        stats.bulletsHit = bh;
                        stats.bulletsMissed = bm;
                        stats.bulletsShot = bs;
                        stats.blocks = blocks;
                        stats.punchesLanded = pl;
                        stats.weaponsPickedUp = wp;
                        stats.weaponsThrown = wt;
                    }
                    else
                        reader.ReadBytes(13 * sizeof(int));
                }

                // An entry whose spawn id is 65535 has nothing more and is skipped. Otherwise a
                // sync id and a one-byte weapon index follow, and an index of 255 is skipped too.
                var numWeaponsHere = reader.ReadUInt16();
                for (ushort i = 0; i < numWeaponsHere; i++)
                {
                    var weaponSpawnID = reader.ReadUInt16();
                    if (weaponSpawnID == ushort.MaxValue) continue;

                    var weaponSyncIndex = reader.ReadUInt16();
                    var weaponIndex = reader.ReadByte();
                    if (weaponIndex == byte.MaxValue) continue;


                    var spawnedWeapon = mGameManager.GetWeaponWithIndexAndOverFlow(weaponIndex);

                    // Weapons are instantiated at the origin and registered under the host's ids.
                    var spawn = Instantiate(spawnedWeapon,Vector3.zero,Quaternion.identity);
                    

                    OnWeaponSpawned(spawn.GetComponent<WeaponPickUp>(), weaponSpawnID, weaponSyncIndex);
                }


                // Exactly four option bytes are read. Full options apply only outside private
                // lobbies, but the first byte always goes to NetworkMapChanged.
                var optionsData = reader.ReadBytes(4);
                if (MatchmakingHandler.LobbyType != ELobbyType.k_ELobbyTypePrivate)
                    OptionsHolder.NetworkOptionsChanged(optionsData);

                OptionsHolder.NetworkMapChanged(optionsData[0]);


                // For a CustomOnline map, spawning, plus match start when not in the lobby, is
                // handed to the workshop loader as a callback. When needsToDownloadMaps is true,
                // the direct calls below are skipped.
                if ((MapType)newMapWrapper.MapType == MapType.CustomOnline)
                {
                    Action afterLoad = spawnPlayerAction;
                    if (!isInLobby) afterLoad += startMatchAction;

                    var maps = new[] { (ulong)newMapWrapper.mapId };
                    needsToDownloadMaps = WorkshopMapsLoader.Instance.NewMapCycleLoaded(maps, afterLoad);
                    Debug.Log("Custom Maps Got From Host: Needs to download Any? " + needsToDownloadMaps);
                    //Continuation of Either Start Match or Spawn player
                }
            }
        }

        mLocalPlayerIndex = playerindex;

        // Without a pending download the spawn request goes out here, and outside the lobby the
        // match starts too. In the lobby, every other player's dummy is activated whether or not a
        // download is pending.
        if (!needsToDownloadMaps)
        {
            spawnPlayerAction.Invoke();
        }

        if (!isInLobby)
        {
            if (!needsToDownloadMaps)
                startMatchAction.Invoke();
        }
        else
        {
            foreach (var dummy in mConnectedClients)
            {
                if (dummy == null || (!dummy.ClientID.IsValid()) || dummy.PlayerObject == null) continue;

                dummy.PlayerObject.GetComponent<NetworkPlayer>().SetActive(true);
            }

            FindObjectOfType<OnlinePlayerUI>().TextStay();
            if (MatchmakingHandler.LobbyType != ELobbyType.k_ELobbyTypePrivate)
            {
                var hostLever = FindObjectOfType<HostLeverHandler>();
                if (hostLever) hostLever.SetLeverActive();
            }
        }

        // Marks init as done for TimeOutAfterSecondsIfNotInitialized.
        mHasBeenInitializedFromServer = true;

        // The never-got-to-play event is sent only until HasSuccededJoining is set.
        if (!MatchmakingHandler.HasSuccededJoining)
        {
            Analytics.CustomEvent(AnalyticsEvents.NEVER_GOT_TO_PLAY_ONLINE, new Dictionary<string, object> { { "Success", 1 } });
            MatchmakingHandler.HasSuccededJoining = true;
        }

        Analytics.CustomEvent(AnalyticsEvents.CONNECTION_SUCCESSFUL_EVENT);

        mPacketHandler.ResumeNetworkTraffic();

        //Deactivate Host Lever For next use!
        var room = FindObjectOfType<OnlineRoom>();
        room.GoBack();
        // The loading screen keeps running while a map downloads.
        if (!needsToDownloadMaps)
            FindObjectOfType<LoadingScreenManager>().StopLoading();
    }

    public void OnPlayerMoved(byte[] data, int channel, ushort indexIgnore = ushort.MaxValue)
    {
        // Movement is relayed unreliably with no delay; ushort.MaxValue excludes no one.
        var user = indexIgnore == ushort.MaxValue ? 0 : mConnectedClients[indexIgnore].ClientID.m_SteamID;
        SendMessageToAllClients(data, P2PPackageHandler.MsgType.PlayerUpdate, false, user,EP2PSend.k_EP2PSendUnreliableNoDelay,channel);
    }

    public void OnPlayerTalked(byte[] data, int channel, ushort id)
    {
        var user = mConnectedClients[id].ClientID;
        // Every slot owned by the speaker's Steam ID is skipped.
        SendMessageToAllClients(data, P2PPackageHandler.MsgType.PlayerTalked,false,user.m_SteamID, EP2PSend.k_EP2PSendReliable, channel);
    }

    public void OnObjectMoved(byte[] data, int channel)
    {
        // Object updates skip the host's own slots and go out unreliably.
        SendMessageToAllClients(data, P2PPackageHandler.MsgType.ObjectUpdate,true,0,EP2PSend.k_EP2PSendUnreliableNoDelay,channel);
    }

    public void OnPlayerThrowWeapon(int justdrop, int index, double posx, double posy, double rotx, double roty, double amix, double amiy)
    {
        // Ids are reserved before ThrowWeapon goes out, as for drops.
        var spawnIndex =GetNextWeaponSpawnID();
        var syncIndex = GetNextSyncableObjectSpawnID();

        Gac2GasRpc.Instance.lua_rpc.ThrowWeapon(Gac2GasRpc.Instance.conn_id, justdrop, index, posx, posy, rotx, roty, amix, amiy, spawnIndex, syncIndex, CurBattleCount);
    }

    //Server Only
    public void OnPlayerWonWithRicochet(byte[] data,int channel)
    {
        SendMessageToAllClients(data, P2PPackageHandler.MsgType.PlayerWonWithRicochet,false,0,EP2PSend.k_EP2PSendReliable,channel);
    }

    //Server Only
    public void OnPlayerDroppedWeapon(byte[] data)
    {
        var spawnIndex =GetNextWeaponSpawnID();
        var syncIndex = GetNextSyncableObjectSpawnID();

        // Appends the two reserved ushort ids after the original payload: a 10-byte message
        // becomes 14 bytes, with the spawn id at offset 10 and the sync id at 12. Empty data
        // carries only the ids.
        var newData = new byte[data.Length + 4];
        using (var mem = new MemoryStream(newData))
        {
            using (var writer = new BinaryWriter(mem))
            {
                if (data.Length > 0)
                    writer.Write(data);

                writer.Write(spawnIndex);
                writer.Write(syncIndex);
            }
        }

        SendMessageToAllClients(newData, P2PPackageHandler.MsgType.WeaponDropped);
    }

    public void OnPlayerSpawned(byte[] data)
    {
        throw new Exception("OnPlayerSpawned error enter.");
    }

    // 添加玩家
    public void AddPlayer(Controller player)
    {
        // Stores the controller by slot and maps its global id to that slot. A repeated global id
        // overwrites its old mapping, and a playerID outside the pre-filled list throws.
        m_Players[player.playerID] = player;
        gid_2_player_index_[player.global_id] = player.playerID;

        Debug.Log($"---AddPlayer globalid = {player.global_id} index = {player.playerID}");
    }

    // 移除玩家
    public void RemovePlayer(Controller player)
    {
        // Only the exact instance stored in the slot may be removed; anything else throws.
        if (m_Players[player.playerID] != player)
        {
            throw new GameFramework.GameException("[MultiplayerManager] remove player not the same player.");
        }
        m_Players[player.playerID] = null;
        gid_2_player_index_.Remove(player.global_id);
        Debug.Log($"---RemovePlayer globalid = {player.global_id} index = {player.playerID}");
    }

    // 获取玩家的控制器
    public Controller GetPlayerController(int globalid)
    {
        Debug.Log($"---player controller globalid {globalid}");
        // An unknown global id already throws KeyNotFoundException in this log line.
        Debug.Log($"---GetPlayerController globalid = {globalid} index = {gid_2_player_index_[globalid]}");

        return m_Players[gid_2_player_index_[globalid]];
    }

    /// <summary>
    /// Maps a global player id to a slot index; AddPlayer fills it and RemovePlayer empties it.
    /// </summary>
    public Dictionary<int, int> gid_2_player_index_ = new Dictionary<int, int>();

    public void UpdateLocalClientsData(ushort playerID, GameObject spawnedPlayer)
    {
        // The slot must exist. An earlier player object is forced to die before the new one takes
        // its place.
        if (mConnectedClients[playerID].PlayerObject != null)
        {
            var c = mConnectedClients[playerID].PlayerObject.GetComponent<HealthHandler>();
            if (c)
                c.ForcedDie(); //Setup For new Player
        }


        mConnectedClients[playerID].PlayerObject = spawnedPlayer;
        Debug.Log("Updating Player: " + playerID + " With playerobject: ", spawnedPlayer);
    }

    //Server Only
    public void OnPlayerRequestingToSpawn(byte[] data)
    {
        // Appends one bool byte: a 25-byte request from RequestSpawnPlayer becomes 26 bytes, the
        // same layout SpawnAllPlayersOnThisMachine sends.
        var newData = new byte[data.Length+1];

        // The flag is true only when the host is outside the lobby and GetPlayersInLobby(true)
        // exceeds 1: with 3 occupied slots, 3 - 1 = 2 > 1, so it is true mid-match.
        var serverIsInLobby = !mGameManager.IsInLobby() && (GetPlayersInLobby(true) > 1);
        using (var mem = new MemoryStream(newData))
        {
            using (var writer = new BinaryWriter(mem))
            {
                writer.Write(data);
                writer.Write(serverIsInLobby);
            }
        }

        SendMessageToAllClients(newData, P2PPackageHandler.MsgType.ClientSpawned);
    }

    public void RequestSpawnPlayer(bool isInLobby)
    {
        // On the host this spawns at once through SpawnPlayer and ignores isInLobby.
        if (IsServer)
        {
            SpawnPlayer();
            Debug.Log("Server Called Client Function 'Request Player Spawn', Intentional'? Spawning Player Immediately instead...");
            return;
        }

        if (mLocalPlayerIndex < 0)
            throw new Exception("Attempting to request when no index has been set, wait for server respone!");

        //Hardcoding this for now
        var pos = isInLobby ? new Vector3(0, 0, 0) : new Vector3(0, 12, 0);
        var rot = Quaternion.identity;

        var rotXZ = rot.eulerAngles;

        // One 25-byte request per locally controlled slot goes straight to the lobby owner: the
        // slot byte and six floats, at the origin in the lobby or at (0, 12, 0) during a match.
        for (byte i = 0; i < mConnectedClients.Length; i++)
        {
            if (mConnectedClients[i] == null || !mConnectedClients[i].ControlledLocally) continue;
            //Player has control, Request
            var PlayerData = new byte[25];
            using (var memory = new MemoryStream(PlayerData))
            {
                using (var writer = new BinaryWriter(memory))
                {
                    writer.Write(i);
                    writer.Write(pos.x);
                    writer.Write(pos.y);
                    writer.Write(pos.z);
                    writer.Write(rotXZ.x);
                    writer.Write(rotXZ.y);
                    writer.Write(rotXZ.z);
                }
            }

            Debug.Log("Sending Request to spawn to the server at pos: " + pos + " Rotation: " + rotXZ);
            mPacketHandler.SendP2PPacketToUser(mServerID, PlayerData, P2PPackageHandler.MsgType.ClientRequestingSpawn);
        }
    }


    private GameObject SpawnPlayerDummy(byte i)
    {
        Debug.Log("Trying To Spawn Dummy With Index: " + i);
        // The dummy starts at y -10 with its slot's colour. It is stored in the slot and in
        // m_Players, then revived.
        var pos = new Vector3(0, -10, 0);
        var rot = Quaternion.Euler(Vector3.zero);
        var spawnedPlayer = Instantiate(CharacterPrefab.Prefab, pos, rot);
        var charInfo = spawnedPlayer.GetComponent<CharacterInformation>();
        charInfo.SetCharMaterial(m_Colors[i]);
        var controller = spawnedPlayer.GetComponent<Controller>();
        controller.playerID = i;
        controller.SetCollision(true);

        var networkPlayer = spawnedPlayer.FetchComponent<NetworkPlayer>();
        networkPlayer.InitNetworkSpawnID(i);

        UpdateLocalClientsData(i, spawnedPlayer);

        m_Players[i] = controller;

        mGameManager.RevivePlayer(controller);

        return spawnedPlayer;
    }


    public void OnPlayerRequestingIndex(byte[] data)
    {
        ulong playerSteamIDLong;
        byte playersToRegister;

        using (var mem = new MemoryStream(data))
        {
            using (var reader = new BinaryReader(mem))
            {
                // Request layout written by RequestPlayerIndex: the 8-byte Steam ID, then a player
                // count byte.
                playerSteamIDLong = reader.ReadUInt64();
                playersToRegister = reader.ReadByte();
            }
        }

        // The count is clamped to between 1 and the slot count: 0 becomes 1, and 9 becomes 4 with
        // four slots.
        playersToRegister = (byte)Mathf.Clamp(playersToRegister, 1, mConnectedClients.Length);

        Debug.Log("Recieving index request by User: " + playerSteamIDLong + " For: " + playersToRegister + " Players!");

        var clientID = new CSteamID(playerSteamIDLong);

        //Server has determined Players:
        var currentConnectedPlayers = GetConnectedPlayers();
        // Refuses a request that does not fit: 3 occupied plus 2 requested is 5 > 4, so a one-byte
        // zero Success goes back and nothing is added.
        if (currentConnectedPlayers + playersToRegister > mConnectedClients.Length)
        {
            Debug.LogError("Client Is Trying To Join With Too Many Players! Refusing Client Init");
            var refuse = new byte[1];
            mPacketHandler.SendP2PPacketToUser(clientID, refuse, P2PPackageHandler.MsgType.Success);
            return;
        }


        Debug.Log("Added First Player!");
        //If More than 1 player, different logic // Notice usage of guest
        if (playersToRegister > 1)
        {
            // With several players, the first is added normally without a reply and the rest as
            // guests, and only the last gets the Success callback. For 3 players the calls are
            // (false), (false, guest) and (true, guest), so the reply carries the last slot.
            AddClientToList(clientID, false);
            for (byte i = 1; i < playersToRegister; i++)
                if (i == playersToRegister - 1)
                {
                    Debug.Log("Added last player with callback!");
                    AddClientToList(clientID, true, true);
                }
                else
                {
                    Debug.Log("Added Player: " + (i + 1) + " No Callback");
                    AddClientToList(clientID, false, true);
                }
        }
        else
        {
            AddClientToList(clientID);
        }
    }

    private int GetConnectedPlayers()
    {
        var connected = 0;
        foreach (var c in mConnectedClients)
        {
            // Counts slots with a non-zero ID, whereas GetPlayersInLobby tests IsValid.
            if (c != null && c.ClientID != mUnassignedID)
                connected++;
        }

        return connected;
    }


    public void OnClientAcceptedByServer()
    {
        // Repeated accepts are ignored. The first one sends the index request and starts a
        // 5-second wait for the snapshot.
        if (mHasBeenAcceptedFromServer) return;

        mHasBeenAcceptedFromServer = true;

        Debug.Log("Client Accepted By Server: Initing");

        RequestPlayerIndex();

        //Start Timer that tries to reconnect us if don't recieve ini message!
        StartCoroutine(TimeOutAfterSecondsIfNotInitialized(5.0f));
    }

    private void RequestPlayerIndex()
    {
        var originalAmount = 0;

        // The count is the saved device list when it has entries, otherwise the number of players
        // alive. It is sent as a byte, so values above 255 wrap.
        if (mGameManager.SavedDevicesForNetwork == null || mGameManager.SavedDevicesForNetwork.Count <= 0)
            originalAmount = mGameManager.GetPlayersAlive();
        else
            originalAmount = mGameManager.SavedDevicesForNetwork.Count;

        Debug.Log("Requesting player index for " + originalAmount + " Players!");

        // Nine bytes: this user's 8-byte Steam ID, then the count, the layout
        // OnPlayerRequestingIndex reads.
        var data = new byte[9];
        using (var mem = new MemoryStream(data))
        {
            using (var writer = new BinaryWriter(mem))
            {
                writer.Write(SteamUser.GetSteamID().m_SteamID);
                writer.Write((byte)originalAmount);
            }
        }

        mPacketHandler.SendP2PPacketToUser(mServerID, data, P2PPackageHandler.MsgType.ClientRequestingInit);
    }

    //On RPC FROM Server
    public void OnClientJoined(byte[] data)
    {
        // Meant for clients; on the host it only logs and still carries on.
        if (IsServer) Debug.LogError("Server recieved a client function, intended?");


        var clientIndex = new byte();
        CSteamID clientID;


        using (var mem = new MemoryStream(data))
        {
            using (var reader = new BinaryReader(mem))
            {
                clientIndex = reader.ReadByte();
                clientID = new CSteamID(reader.ReadUInt64());
            }
        }

        // Reads the 9-byte layout that AddClientToList broadcasts. An index past the slot array is
        // logged and dropped, and a valid one overwrites whatever the slot held.
        if (clientIndex >= mConnectedClients.Length)
        {
            Debug.LogError("Client Joined With Invalid Index: " + clientIndex);
            return;
        }

        //Client Joined New Server
        var connectedClient = new ConnectedClientData();

        connectedClient.Stats = new ClientStats();

        connectedClient.ClientID = clientID;
        connectedClient.Ready = false;
        mConnectedClients[clientIndex] = connectedClient;

        var sessionState = new P2PSessionState_t();
        SteamNetworking.GetP2PSessionState(clientID, out sessionState);
        var playerName = connectedClient.PlayerName;

        Debug.Log("Connection State For: " + playerName + " Connected: " + sessionState.m_bConnectionActive + " Relay: " + sessionState.m_bUsingRelay);

        // The new member is pinged along with every other remote client.
        PingAllUsers();
    }

    private byte[] GetStatusData(byte[] prefixData = null)
    {
        //Checks for weapons that are destroyed so indexes will work later...
        CheckForNullWeapons();

        // Prefix bytes come first, so AddClientToList's {1, slot} lands at the start of the
        // snapshot.
        var prefixDataLength = prefixData == null ? 0 : prefixData.Length;
        var weaponsCount = (ushort)mSpawnedWeapons.Count;


        var lobby = FindObjectOfType<LevelSelection>();
        var playableWorkshopLevels = lobby.GetAllCustomMapsActive();
        var mapCount = (ushort)playableWorkshopLevels.Length;

        var options = OptionsHolder.GetOptionsData();

        // The size is an upper bound: 60 bytes per slot covers an 8-byte ID plus 13 ints, though
        // empty slots use only 8, and path.Length bytes are reserved though only the length is
        // written. Unused bytes stay 0 at the end. With prefix 2, path length 0, four slots, one
        // weapon and 4 option bytes it is 2+1+4+4+0+240+2+5+4 = 262.
        var data = new byte[
            prefixDataLength + sizeof(byte) + sizeof(int) + sizeof(int) + mGameManager.lastMapNumber.path.Length +
            60
            * mConnectedClients.Length
            + sizeof(ushort)
            + 5 * weaponsCount + options.Length]; // 5 = ( SpawnIndex ushort + SyncIndex ushort + indexbyte)


        using (var mem = new MemoryStream(data))
        {
            using (var writer = new BinaryWriter(mem))
            {
                if (prefixDataLength > 0)
                    writer.Write(prefixData);

                writer.Write(mGameManager.lastMapNumber.MapType);
                writer.Write(mGameManager.lastMapNumber.mapId);

                writer.Write(mGameManager.lastMapNumber.path.Length);

                //Write Wins And IDS
                for (byte i = 0; i < mConnectedClients.Length; i++)
                {
                    // An empty slot writes the zero ID and no stats, and the reader skips it the
                    // same way.
                    var clientID = mConnectedClients[i] == null ? mUnassignedID : mConnectedClients[i].ClientID;
                    writer.Write(clientID.m_SteamID);
                    if (clientID != mUnassignedID)
                    {

                        //A slot whose fighter is not spawned yet sends zeros: the client reads stats for every slot
                        if(mConnectedClients[i].PlayerObject == null)
                        {
                            writer.Write(new byte[13 * sizeof(int)]);
                            continue;
                        }

                        var stats = mConnectedClients[i].PlayerObject.GetComponent<CharacterStats>();
                        writer.Write(stats.wins);
                        writer.Write(stats.kills);
                        writer.Write(stats.deaths);
                        writer.Write(stats.suicides);
                        writer.Write(stats.falls);
                        writer.Write(stats.crownSteals);
                        writer.Write(stats.bulletsHit);
                        writer.Write(stats.bulletsMissed);
                        writer.Write(stats.bulletsShot);
                        writer.Write(stats.blocks);
                        writer.Write(stats.punchesLanded);
                        writer.Write(stats.weaponsPickedUp);
                        writer.Write(stats.weaponsThrown);
                    }
                }

                //Write Weapons Currently Activ here, used to RIP mass weapons
                writer.Write(weaponsCount);
                // Every dictionary entry is written, so the count written above matches the
                // entries. Placeholder and destroyed entries become a lone 65535.
                foreach (var w in mSpawnedWeapons)
                {
                    var wep = w.Value;
                    if (wep == mDefaultWeaponPickUp || wep == null)
                    {
                        writer.Write(ushort.MaxValue);
                        continue;
                    }

                    writer.Write(wep.NetworkSpawnIndex);

                    //Sync
                    var objectSync = wep.GetComponent<NetworkSyncableObject>();
                    writer.Write(objectSync.Index);

                    //Write Index
                    var index = mGameManager.FindWeaponIdByName(wep.name);
                    // The weapon index comes from the weapon's name via FindWeaponIdByName; the
                    // reader takes it as one byte.
                    writer.Write(index);
                }

                // Options go last; the reader takes their first four bytes.
                writer.Write(options);
            }
        }

        return data;
    }

    public void OptionsChanged(byte[] optionsData)
    {
        SendMessageToAllClients(optionsData, P2PPackageHandler.MsgType.OptionsChanged, true);
    }

    public void OnDisconnected()
    {
        // Clears acceptance, closes the P2P session with every valid slot, destroys their player
        // objects and starts a fresh slot array. Controllers in m_Players are kept and handed to
        // SaveDevicesForNextGame.
        mHasBeenAcceptedFromServer = false;

        foreach (var c in mConnectedClients)
        {
            if (c == null) continue;
            var steamID = c.ClientID;
            if (steamID.IsValid())
            {
                if (SteamNetworking.CloseP2PSessionWithUser(steamID))
                    Debug.Log("Successfully Closed P2P Connection With Steam User: " + steamID);
                else
                    Debug.Log("Failed To Close P2P Connection With Steam User: " + steamID);
            }

            if (c.PlayerObject != null) Destroy(c.PlayerObject);
        }

        mConnectedClients = new ConnectedClientData[GameManager.k_MAX_PLAYER_COUNT];


        mGameManager.SaveDevicesForNextGame(m_Players);
    }

    private void SendMessageToAllClients(byte[] data, P2PPackageHandler.MsgType type, bool ignoreServer = false,
        ulong ignoreUserID = 0, EP2PSend sendMethod = EP2PSend.k_EP2PSendReliable,int channel = 0)
    {
        //Used for the use case where we double assign a controller to multiple players
        var checkedSteamIDs = new List<CSteamID>();


        // Sends once per distinct Steam ID: with slots [host, A, A, B] and ignoreServer true, A
        // gets one packet and B one. The zero ID is never a target, and this machine's own ID is
        // sent to like any other unless a filter removes it.
        ushort numSentTo = 0;
        for (byte i = 0; i < mConnectedClients.Length; i++)
        {
            var c = mConnectedClients[i] == null ? mUnassignedID : mConnectedClients[i].ClientID;
            if (c != mUnassignedID)
            {
                if (ignoreServer && c == mServerID) continue;

                //Used for when i send an event to all users!
                if (ignoreUserID != 0 && c.m_SteamID == ignoreUserID) continue;


                if (checkedSteamIDs.Contains(c))
                    Debug.Log("Trying to send to same user twice!");
                else
                {
                    numSentTo++;
                    mPacketHandler.SendP2PPacketToUser(c, data, type, sendMethod, channel);
                    checkedSteamIDs.Add(c);
                }
            }
        }

        // Only damage messages log a count.
        if(numSentTo > 0 && (type == P2PPackageHandler.MsgType.PlayerTookDamage))
        {
            Debug.Log("Sending Message to: " + numSentTo + " clients: " + type);
        }
    }


    /// <summary>
    /// Reads Any Messages in the channel and just empties it from packages
    /// </summary>
    /// <param name="Channel"></param>
    public static void FlushChannel(int Channel)
    {
        //  Flush Any Buffers If We want to Read all packages as is
        uint channelPackageSize;
        var successAnyway = false;
        // Discards every waiting packet on the channel. A failed read stops the flush and skips
        // the success log.
        while (SteamNetworking.IsP2PPacketAvailable(out channelPackageSize, Channel))
        {
            var data = new byte[channelPackageSize];
            uint bytesRead;
            CSteamID ID;

            var success = SteamNetworking.ReadP2PPacket(data, channelPackageSize, out bytesRead, out ID, Channel);

            if (!success)
            {
                Debug.Log("Failed to read P2P Package!");
                return;
            }
        }

        Debug.Log("Flush Sucesful for channel: " + Channel);
    }

    private bool RemoveClientFromList(CSteamID steamID)
    {
        Debug.Log("Trying To Remove Client: " + steamID);
        var ClientFoundAndRemoved = false;
        byte indexFoundOn = byte.MaxValue;

        // Scans every slot from the last down, so all slots a machine owns are freed. Each
        // ConnectedClientData object stays, with its ID reset to zero, while its controller is
        // killed and cleared and its player object destroyed.
        for (var i = mConnectedClients.Length - 1; i >= 0; i--)
        {
            var connectedClient = mConnectedClients[i];
            if (connectedClient == null || connectedClient.ClientID != steamID)
                continue;
            indexFoundOn = (byte)i;

            //Destroy Their Player Prefab//
            Debug.Log("Found Client: " + steamID + " Removing...");

            var name = connectedClient.PlayerName;
            //Setting Client ID Doesn't Change The matchID, useful for char selectionnn
            connectedClient.ClientID = mUnassignedID;

            //Delete player Controller
            var controller = m_Players[i];
            if (controller != null)
                mGameManager.KillPlayer(controller);

            m_Players[i] = null;

            if (connectedClient.PlayerObject != null)
                Destroy(connectedClient.PlayerObject);

            ClientFoundAndRemoved = true;
        }

        // Win texts refresh even when nothing was removed.
        var winText = FindObjectOfType<WinCounterUI>();
        if (winText != null)
            winText.RefreshWinTexts();

        return ClientFoundAndRemoved;
    }

    public void AssignBox(OnlineBox onlineBox)
    {
        mOnlineBox = onlineBox;
    }

    public string GetGUIInfo()
    {
        return string.Empty;
    }

    private void OnGUI()
    {
        // Editor-only overlay: map data keys on the left and weapon ids on the right, with the
        // first row at y 50 because the counters are pre-incremented.
        if (!Application.isEditor) return;

        var start = 40;
        var offset = 10;

        if (mSpawnedSyncableObjects == null) return;

        var a = 0;
        foreach (var w in mMapDataObjectToSync)
            GUI.Label(new Rect(0, start + offset * ++a, 100, 20),
                w.Key + " : " + (w.Value == null ? "NULL" : w.Value.name));

        if (mSpawnedWeapons == null) return;
        var o = 0;
        foreach (var w in mSpawnedWeapons)
            GUI.Label(new Rect(Screen.width - 150, start + offset * ++o, 100, 20),
                w.Key + " : " + (w.Value == null ? "NULL" : w.Value.name));
    }

    public void OnMatchStart(byte[] data)
    {
        mGameManager.StartCountDown();
    }

    public void OnMatchStart()
    {
        mGameManager.StartCountDown();
    }

    //ServerOnly
    public void CheckReadyPlayers()
    {
    }

    public void OnClientReadyUp(byte[] data)
    {
    }


    public void OnKicked(byte[] data)
    {
        // Ignored on the host. A client reads the reason from the first byte and disconnects.
        if (IsServer) return;

        var response = (KickResponse)data[0];

        Debug.Log("Kicked From Lobby Due To: " + response);
        mMatchmakingHandler.Disconnect(true);
    }

    //Called from MatchmakingHandler After Lobby Creation
    public void OnServerJoined(LobbyEnter_t param, bool bIOFailure)
    {
        // An IO failure returns without entering the scene.
        if (bIOFailure)
        {
            Debug.Log("Biofailure!");
            return;
        }

        Debug.Log("Joined Server!");

        var id = new CSteamID(param.m_ulSteamIDLobby);

        //Check Game Version
        var gameVersion = SteamMatchmaking.GetLobbyData(id, StickFightConstants.VERSION_KEY);


        //Dirty Logic here, just to show loading done etc
        if (gameVersion != StickFightConstants.VERSION_VALUE)
        {
            // A host whose version lobby data differs from VERSION_VALUE fails the join before any
            // handshake.
            FindObjectOfType<LoadingScreenManager>()
                .LoadThenFail(ConnectionErrorType.InvalidVersion, "Host: " + gameVersion  + " Your: " +  StickFightConstants.VERSION_VALUE);
            return;
        }

        mMatchmakingHandler.ClientInitLobbyAndOwner(id);

        //Properly, Add Client and get Who and what Map 
        var lobbyType = (ELobbyType)Enum.Parse(typeof(ELobbyType), SteamMatchmaking.GetLobbyData(id, StickFightConstants.LOBBY_TYPE_KEY));

        // The lobby type string that the host wrote with ToString in OnServerCreated is parsed
        // back; missing or unknown text makes Enum.Parse throw.
        MatchmakingHandler.SetNewLobbyType(lobbyType);

        //Request Party Send Hello!
        var memberCount = SteamMatchmaking.GetNumLobbyMembers(id);
        // Every member, this user included, gets an empty Hello before OnSceneStarted begins the
        // accept handshake.
        for (var i = 0; i < memberCount; i++)
        {
            var cSteamID = SteamMatchmaking.GetLobbyMemberByIndex(id, i);
            mPacketHandler.SendP2PPacketToUser(cSteamID, new byte[0], P2PPackageHandler.MsgType.Hello);
        }
        
        OnSceneStarted();
    }

    public void UpdatePingForUser(ulong user, float pingInMs)
    {
        // Updates every slot with this Steam ID, so all players on one machine show the same ping.
        for (var i = 0; i < mConnectedClients.Length; i++)
        {
            var connected = mConnectedClients[i];
            if (connected == null || (!connected.ClientID.IsValid())) continue;
            if (user == connected.ClientID.m_SteamID)
                connected.UpdatePing(pingInMs);
        }
    }

    private void PingAllUsers()
    {
        foreach (var c in mConnectedClients)
        {
            // Skips this user and empty slots, so a machine with two slots is pinged twice.
            if (c == null || (!c.ClientID.IsValid()) || c.ClientID == SteamUser.GetSteamID()) continue;

            PingUser(c.ClientID);
        }
    }

    private void PingUser(CSteamID user)
    {
        // The 4-byte payload is a random int in [int.MinValue, int.MaxValue), sent as a Hello.
        var ID = UnityEngine.Random.Range(int.MinValue, int.MaxValue);
        var data = new byte[4];
        using (var mem = new MemoryStream(data))
        {
            using (var writer = new BinaryWriter(mem))
            {
                writer.Write(ID);
            }
        }

        mPacketHandler.SendP2PPacketToUser(user, data, P2PPackageHandler.MsgType.Hello);
    }

    public void OnSocketServerJoined()
    {
        Debug.Log("Joined Server!");
        // Socket joins are always treated as private lobbies.
        var lobbyType = ELobbyType.k_ELobbyTypePrivate;
        MatchmakingHandler.SetNewLobbyType(lobbyType);

        OnSceneStarted();
    }

    public void OnSocketServerCreated()
    {
        // The creator needs no snapshot, so it counts as initialised before the scene starts.
        mHasBeenInitializedFromServer = true;
        OnSceneStarted();
    }

    //Called from MatchmakingHandler After Lobby Creation
    public void OnServerCreated(LobbyCreated_t param, bool bIOFailure)
    {
        if (bIOFailure)
        {
            Debug.Log("Biofailure!");
            return;
        }

        if (param.m_eResult == EResult.k_EResultOK)
        {
            // Now save the ID of the lobby for future reference
            Debug.Log("Server Created! " + param.m_ulSteamIDLobby);
            var id = new CSteamID(param.m_ulSteamIDLobby);

            //Request Lobby Type
            SteamMatchmaking.SetLobbyData(id, StickFightConstants.LOBBY_TYPE_KEY,
                MatchmakingHandler.LobbyType.ToString());

            //Get Game Version
            SteamMatchmaking.SetLobbyData(id, StickFightConstants.VERSION_KEY, StickFightConstants.VERSION_VALUE);
            // The lobby type and version are written for OnServerJoined on joining machines. The
            // lobby stays unjoinable until HostInit finishes.
            var checker = SteamMatchmaking.GetLobbyData(id, StickFightConstants.VERSION_KEY);

            SteamMatchmaking.SetLobbyJoinable(id, false);

            mMatchmakingHandler.ClientInitLobbyAndOwner(id);
            mHasBeenInitializedFromServer = true;


            OnSceneStarted();
        }
        else
        {
            Debug.Log("Error Creating server..." + param.m_eResult);
            //Fail Scene
            ConnectionErrorType errorType;
            // NoConnection and Timeout map to their own errors; every other result becomes
            // Unknown.
            switch (param.m_eResult)
            {
                case EResult.k_EResultNoConnection:
                    errorType = ConnectionErrorType.NoConnection;
                    break;
                case EResult.k_EResultTimeout:
                    errorType = ConnectionErrorType.TimeOut;
                    break;
                case EResult.k_EResultFail:
                    errorType = ConnectionErrorType.Unknown;
                    break;
                default:
                    errorType = ConnectionErrorType.Unknown;
                    break;
            }

            FindObjectOfType<LoadingScreenManager>().LoadThenFail(errorType, string.Empty);
        }
    }

    /// <summary>
    /// True when every bit of b is set in a: a = ShallSyncPosition | Weapon with b = Weapon gives
    /// true.
    /// </summary>
    private static bool HasFlag(SpawnableObjectType a, SpawnableObjectType b)
    {
        return (a & b) == b;
    }
}
