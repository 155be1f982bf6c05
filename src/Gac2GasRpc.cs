/*
 * Gives C# code a typed handle to the Lua table named gac2gas. A lazily created singleton holds an
 * interface proxy that xLua builds from that global table, so each call on lua_rpc runs the Lua
 * function of the same name. Init fills the proxy and must run after the Lua scripts defining
 * gac2gas have executed. Until then lua_rpc reads null. GacExport.InitCSharpLuaRpc is the path Lua
 * uses to trigger Init.
 */
using UnityEngine;
using XLua;
using Network;


public class Gac2GasRpc
{
    /// <summary>
    /// CSharpCallLua lets xLua back this interface with a Lua table, matching methods to table
    /// fields by name. Every method takes conn_id as its first argument, ahead of its own
    /// parameters.
    /// </summary>
    [CSharpCallLua]
    public interface LuaRpc
    {
        void SendPlayerFightingState(int conn_id, double px, double py, double rx, double ry, int yval, int movetype, int fightstate, int weapontype);
        void SendProjectilePackage(int conn_id, double px, double py, double vx, double vy, int weapontype);
        void SendAddedForce(int conn_id, int global_id, int index, double forcex, double forcey, int mode);
        void SendAddedLavaForce(int conn_id, int global_id, int index, double forcex, double forcey, int mode);
        void SendAddedForceAndPlayBlock(int conn_id, int global_id, int index, double forcex, double forcey, double forcez, int mode, int player_index);
        void WonWithRicochet(int conn_id, int attacker);
        void UnitWasDamaged(int conn_id, int from, int to, double damage, int bplayerpaticles, double dirx, double diry, byte dmgtype, int cur_battle_cnt);
        void FallOut(int conn_id, int playerindex, double rotx, double roty, double rotz, double rotw, double ptx, double pty, double ptz, int cur_battle_cnt);
        void EnterReadyRoom(int conn_id);
        void CancelEnterReadyRoom(int conn_id);
        void SendReadyUp(int conn_id);
        void WeaponPickUp(int conn_id, int playindex, int weaponspawnid, int cur_battle_cnt);
        void ClientRequestingWeaponPickUp(int conn_id, int playindex, int weaponspawnid, int cur_battle_cnt);
        void RequestingWeaponThrow(int conn_id, int bjustdrop, int index, double posx, double posy, double rotx, double roty, double amix, double amiy, int cur_battle_cnt);
        void ThrowWeapon(int conn_id, int bjustdrop, int index, double posx, double posy, double rotx, double roty, double amix, double amiy, int newWeaponIndex, int syncIndex, int cur_battle_cnt);
        void MapChange(int conn_id, int winnerindex, int maptype, int mapid, string mappath, string mapname);
        void WeaponSpawned(int conn_id, int weaponid, float posy, float posz, int spawnid, int syncindex, int cur_battle_cnt);
        void WeaponDropped(int conn_id, int index, double posx, double posy, double rotx, double roty, int weaponid, int syncindex, int cur_battle_cnt);
        void ObjectDestructionCollision(int conn_id, int type, float posx, float posy, float fx, float fy, int multiplayer, int cur_battle_cnt);
        void ObjectSpawned(int conn_id, int objindex, float posy, float posz, float ex, float ey, float ez, int objtype, int syncindex, int weaponSpawnindex, int pieceindex, int cur_battle_cnt);
        void GroundWeapoinInit(int conn_id, double posx, double posy, int weaponSpawnIndex, int syncIndex, int cur_battle_cnt);    
        void ObjectUpdate(int conn_id, int index, double posy, double posz, double ry, double rz);
        void SnakeUpdate(int conn_id, int index, int target);
        void SyncalbeOjbAddedForce(int conn_id, int mindex, int index, float fx, float fy, int mode, int cur_battle_cnt);
        void MapInfoSync(int conn_id, float px, float py, string data, int cur_battle_cnt);
        void ObjectHello(int conn_id, int mindex, int currentTravelIndex);
        void OnPaySuccess(int conn_id);
    }

    /// <summary>
    /// Set only by Init. Before Init it is null, so calling through lua_rpc then fails.
    /// </summary>
    private LuaRpc lua_rpc_;
    public LuaRpc lua_rpc
    {
        get
        {
            return lua_rpc_;
        }
    }
    static bool is_sended = false;
    /// <summary>
    /// Nothing in this class assigns conn_id_, so conn_id keeps its initial 0 here.
    /// </summary>
    private int conn_id_ = 0;
    public int conn_id
    {
        get
        {
            return conn_id_;
        }
    }

    private static Gac2GasRpc gac2gas_rpc_ = null;

    /// <summary>
    /// Created on first read and reused after that. The class still has a public default
    /// constructor, so other code can build separate instances that Init has not touched.
    /// </summary>
    public static Gac2GasRpc Instance { get
        {
            if (gac2gas_rpc_ == null)
            {
                gac2gas_rpc_ = new Gac2GasRpc();
            }
            return gac2gas_rpc_;
        }
    }

    public void Init()
    {
        // Looks up the global at call time and wraps the table found then. Calling Init again
        // rebinds to whatever gac2gas holds at that moment.
        lua_rpc_ = LuaBehaviour.GetLuaEnv().Global.Get<LuaRpc>("gac2gas");
    }

    public void TestRpc()
    {
    }
}
