/*
 * Links one fighter to the online match. Outgoing calls pack this fighter's values into lua_rpc
 * calls on the Gac2GasRpc connection, tagged with the Controller's ids and, for battle events,
 * MultiplayerManager.CurBattleCount. Incoming Sync calls apply another machine's state to this
 * object's transform, rigidbody or HealthHandler. DelaySyncingBy sets a frame count that Update
 * counts down, and SyncClientState drops positions while it is above zero.
 */
using UnityEngine;

/// <summary>
/// A fighter's part in the online match: its spawn id and whether this machine controls it. The
/// fighter's own forces, hits, throws and fall-outs go to the game server through Lua, and Lua
/// hands back those of the other machines to apply here.
/// </summary>
public class NetworkPlayer : MonoBehaviour
{
    public ParticleSystem FallOutParticleSystem;

    /// <summary>
    /// Set in Awake; HasLocalControl and every send read it, so a Controller must sit on this
    /// object.
    /// </summary>
    private Controller mController;
    private int mSyncDelayFrames;

    public ushort NetworkSpawnID { get; private set; }

    public string LastTalked { get; private set; }

    public bool HasLocalControl
    {
        get { return mController.HasControl; }
        set { mController.HasControl = value; }
    }

    private static Gac2GasRpc Rpc
    {
        get { return Gac2GasRpc.Instance; }
    }

    /// <summary>
    /// Searched on every access rather than cached, taking the first Rigidbody found under this
    /// object.
    /// </summary>
    private Rigidbody Body
    {
        get { return GetComponentInChildren<Rigidbody>(); }
    }

    private void Awake()
    {
        mController = GetComponent<Controller>();
    }

    private void Update()
    {
        // Counts down once per frame and stops at zero; after DelaySyncingBy(3), state syncs
        // resume once three Updates have run.
        if (mSyncDelayFrames > 0) mSyncDelayFrames--;
    }

    public void InitNetworkSpawnID(ushort newid)
    {
        NetworkSpawnID = newid;
    }

    public void FlushChannels()
    {
        // Channel 0 carries session messages in P2PPackageHandler, so a player's channel is its
        // spawn id plus one; spawn id 2 flushes channel 3.
        MultiplayerManager.FlushChannel(NetworkSpawnID + 1);
    }

    public void TakeLocalControl()
    {
        HasLocalControl = true;
    }

    public void SetActive(bool flag)
    {
        gameObject.SetActive(flag);
    }

    public void DelaySyncingBy(int sleepTimeFrames)
    {
        mSyncDelayFrames = sleepTimeFrames;
    }

    public void SendAddedForce(byte projId, Vector3 direction, ForceMode force)
    {
        // Only direction's Y and Z are sent, and the ForceMode goes as its int value.
        Rpc.lua_rpc.SendAddedForce(Rpc.conn_id, mController.global_id, projId, direction.y, direction.z, (int)force);
    }

    public void SendAddedLavaForce(byte projId, Vector3 direction, ForceMode force)
    {
        Rpc.lua_rpc.SendAddedLavaForce(Rpc.conn_id, mController.global_id, projId, direction.y, direction.z, (int)force);
    }

    public void SendAddedForceAndPlayBlock(byte projId, Vector3 direction, ForceMode force, byte mode)
    {
        // Unlike the other force sends, this one carries all three direction components plus the
        // block mode byte.
        Rpc.lua_rpc.SendAddedForceAndPlayBlock(Rpc.conn_id, mController.global_id, projId, direction.x, direction.y,
            direction.z, (int)force, mode);
    }

    public void WonWithRicochet()
    {
        Rpc.lua_rpc.WonWithRicochet(Rpc.conn_id, mController.global_id);
    }

    //The damaged fighter reports its own damage
    public void UnitWasDamaged(float damage, bool ricochet, DamageType damageType = DamageType.Other,
        bool withExplosion = false, Vector3 exploionOrigin = default(Vector3), Vector3 attackDirection = default(Vector3))
    {
        // withExplosion goes as 1 or 0, attackDirection as its Y and Z only, and damageType as a
        // byte.
        Rpc.lua_rpc.UnitWasDamaged(Rpc.conn_id, mController.global_id, mController.global_id, damage,
            withExplosion ? 1 : 0, attackDirection.y, attackDirection.z, (byte)damageType, MultiplayerManager.CurBattleCount);
    }

    public void FallOut(Quaternion lastRotation, Vector3 lastPosition)
    {
        // Identified by playerID rather than global_id; rotation and position go out as separate
        // floats.
        Rpc.lua_rpc.FallOut(Rpc.conn_id, mController.playerID, lastRotation.x, lastRotation.y, lastRotation.z,
            lastRotation.w, lastPosition.x, lastPosition.y, lastPosition.z, MultiplayerManager.CurBattleCount);
    }

    public void ThrowWeapon(bool softThrow, byte weapon_type, Vector3 spawnPosition, Vector3 throwOffset, Vector3 throwForce)
    {
        Rpc.lua_rpc.RequestingWeaponThrow(Rpc.conn_id, softThrow ? 1 : 0, weapon_type, spawnPosition.y, spawnPosition.z,
            throwOffset.y, throwOffset.z, throwForce.y, throwForce.z, MultiplayerManager.CurBattleCount);
    }

    public void DropWeapon(byte weapon_type, Vector3 position, Vector3 velocity)
    {
        // A drop reuses the throw request as a soft throw (1) with a zero offset.
        Rpc.lua_rpc.RequestingWeaponThrow(Rpc.conn_id, 1, weapon_type, position.y, position.z, 0, 0, velocity.y,
            velocity.z, MultiplayerManager.CurBattleCount);
    }

    public void OnTalked(string text)
    {
        LastTalked = text;
    }

    public void SyncClientState(float pointX, float pointY, float pointZ, float angle, int time, byte state_id,
        byte weapon_id, byte melee_anim_id)
    {
        // While a delay is set, incoming state is dropped, not queued; angle becomes a rotation
        // about the X axis.
        if (mSyncDelayFrames > 0) return;
        transform.position = new Vector3(pointX, pointY, pointZ);
        transform.rotation = Quaternion.Euler(angle, 0f, 0f);
    }

    public void SyncAddedForce(byte projId, float velX, float velZ, byte magnitude)
    {
        // velX and velZ land on the Y and Z axes, scaled by magnitude as a velocity change,
        // ignoring mass; e.g. (0.5, -1) with magnitude 4 gives (0, 2, -4).
        Body.AddForce(new Vector3(0f, velX, velZ) * magnitude, ForceMode.VelocityChange);
    }

    public void SyncAddedLavaForce(byte projId, float velX, float velZ, byte magnitude)
    {
        SyncAddedForce(projId, velX, velZ, magnitude);
    }

    public void SyncAddedForceAndPlayBlock(byte projId, int block_x, int block_y, int block_z, byte force, byte mode)
    {
        // The block ints are used directly as the force vector, and the force byte as the
        // ForceMode.
        Body.AddForce(new Vector3(block_x, block_y, block_z), (ForceMode)force);
        GetComponentInChildren<BlockHandler>().DoBlock();
    }

    public void SyncClienthealth(int shooter_playerID, int damage, float multiplier, int bulletCount, float dirX,
        float dirZ, byte weaponClass)
    {
        // Damage is scaled by multiplier; e.g. 10 with 1.5 deals 15.
        GetComponent<HealthHandler>().TakeDamage(damage * multiplier);
    }

    public void DoDie()
    {
        GetComponent<HealthHandler>().ForcedDie();
    }

    public void SyncClientFallOut(byte roomId, float pX, float pY, float pZ, float rX, float rY, float rZ, float rW)
    {
        transform.position = new Vector3(pX, pY, pZ);
        transform.rotation = new Quaternion(rX, rY, rZ, rW);
        if (FallOutParticleSystem) Instantiate(FallOutParticleSystem, transform.position, transform.rotation).Play();
        GetComponent<HealthHandler>().ForcedDie();
    }

    public void SyncClientWonWithRicochet(int ricochetCount)
    {
        Debug.Log(name + " won with a ricochet of " + ricochetCount);
    }

    public void SyncClientWeaponThrow(int playerId, byte weapon_type, float pX, float pY, float pZ, float vX, float vY,
        float vZ, ushort cartridge, ushort bullets)
    {
        var weapon = GameManager.Instance.GetWeaponWithIndexAndOverFlow(weapon_type);
        // Spawned unrotated at the sent point with the sent velocity, so the weapon prefab needs a
        // Rigidbody.
        var thrown = Instantiate(weapon, new Vector3(pX, pY, pZ), Quaternion.identity);
        thrown.GetComponent<Rigidbody>().velocity = new Vector3(vX, vY, vZ);
    }

    public void SyncProjectilePackage(float pX, float pZ, float vX, float vZ, byte mod)
    {
        Debug.Log(name + " shot from " + new Vector3(0f, pX, pZ) + " at " + new Vector3(0f, vX, vZ));
    }
}
