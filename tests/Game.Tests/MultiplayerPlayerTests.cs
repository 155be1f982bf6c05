/*
 * Checks the NetworkPlayer calls made from Lua: a locally controlled fighter sends its forces and
 * damage through gac2gas, while a remote fighter takes its position, force and health from sync
 * calls.
 */
using UnityEngine;
using Xunit;
using static MultiplayerRun;

public class MultiplayerPlayerTests
{
    [Fact]
    public void LuaSendsALocalFightersForcesAndAppliesARemoteFightersState()
    {
        MultiplayerManager manager = Start(host: true);
        Host(manager);
        GameObject local = Object.Instantiate(CharacterPrefab.Prefab);
        local.GetComponent<Controller>().global_id = 7;
        GameObject remote = Object.Instantiate(CharacterPrefab.Prefab);
        GameRun.Env.Global.Set("localPlayer", local.GetComponent<NetworkPlayer>());
        GameRun.Env.Global.Set("remotePlayer", remote.GetComponent<NetworkPlayer>());
        Calls();

        Do(@"localPlayer:TakeLocalControl()
            localPlayer:SendAddedForce(1, CS.UnityEngine.Vector3(0, 2, 3), 1)
            localPlayer:UnitWasDamaged(25, false)
            remotePlayer:SyncClientState(0, 3, 4, 0, 0, 1, 0, 0)
            remotePlayer:SyncAddedForce(1, 2, 3, 2)
            remotePlayer:SyncClienthealth(7, 40, 2.5, 1, 0, 0, 1)");

        Assert.True(local.GetComponent<Controller>().HasControl);
        // Both notes carry the global_id 7 set on the local fighter.
        Assert.Equal("SendAddedForce 0 7 1 2.0 3.0 1,UnitWasDamaged 0 7 7 25.0 0 0.0 0.0 0 0", Calls());
        // SyncClientState places the fighter at (0, 3, 4) from its second and third arguments.
        Assert.Equal(new Vector3(0f, 3f, 4f), remote.transform.position);
        // SyncAddedForce scales the direction by its last argument: (2, 3) × 2 = (4, 6).
        Assert.Equal(new Vector3(0f, 4f, 6f), remote.GetComponent<Rigidbody>().velocity);
        // The health sync marks the remote fighter dead.
        Assert.True(remote.GetComponent<CharacterInformation>().isDead);
    }
}
