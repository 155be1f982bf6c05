/*
 * Checks weapon spawning, pickup, drop and throw on a host. The first test sends the spawn through
 * a real GameServer over a socket and back through registered Lua RPC tables. The other tests call
 * the manager's handlers directly and compare the noted gac2gas calls. Fighter puts a controlled
 * fighter in the given slot so a pickup has someone to go to.
 */
using System.Reflection;
using System.Threading;
using Servers;
using UnityEngine;
using Xunit;
using static MultiplayerRun;

public class MultiplayerWeaponTests
{
    static Controller Fighter(MultiplayerManager manager, int slot)
    {
        Controller fighter = Object.Instantiate(CharacterPrefab.Prefab).GetComponent<Controller>();
        fighter.playerID = slot;
        fighter.HasControl = true;
        manager.AddPlayer(fighter);
        return fighter;
    }

    [Fact]
    public void ASpawnedWeaponGoesThroughTheGameServerToItsPlace()
    {
        using GameServer server = new GameServer();
        // Clears the private static connMgrInstance_ before the scene starts, so no connection
        // manager is left over from an earlier test.
        typeof(Network.CGac2GasConnMgr).GetField("connMgrInstance_", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        MultiplayerManager manager = Start(host: true);
        Host(manager);

        // Stubs the connection and module tables, then registers WeaponSpawned for sending through
        // T and receiving through R before connecting to the test server's port.
        Do(@"Gac2GasConnection = setmetatable({}, { __index = function() return function() end end })
            ModuleManager = { Update = function() end }
            CS.GameEntry.Lua:StartGame()
            local export = CS.Lua.GacExport
            export.SetSendRpcTable('T')
            export.AddSendRpcLuaFunc('WeaponSpawned', 'iddiii')
            export.SetRecvRpcTable('R')
            export.AddRecvRpcLuaFunc('WeaponSpawned', 'iddiii')
            function gac2gas:WeaponSpawned(...) T.WeaponSpawned(...) end
            function R.WeaponSpawned(conn, weapon, y, z, spawn, sync) MM.Instance:OnWeaponSpawned(weapon, y, z, spawn, sync) end
            export.Connnet('127.0.0.1', " + server.Port + @")
            MM.Instance:SpawnWeapon(3, CS.UnityEngine.Vector3(0, 2.5, -1.25))");
        // The server returns the received packet to the client unchanged.
        server.Send(server.Receive());
        // Three short sleeps, each followed by a frame, give the reply time to arrive and be
        // handled.
        for (int i = 0; i < 3; i++)
        {
            Thread.Sleep(20);
            Frames(1);
        }

        Rigidbody weapon = Assert.Single(manager.SpawnedWeapons);
        Assert.Equal(new Vector3(0f, 2.5f, -1.25f), weapon.transform.position);
        Assert.Equal(3, weapon.GetComponent<WeaponPickUp>().id);
        Assert.Same(weapon.GetComponent<NetworkSyncableObject>(), manager.GetSyncableObject(0));
    }

    [Fact]
    public void AWeaponIsPickedUpByTheFighterWhoAsked()
    {
        MultiplayerManager manager = Start(host: true);
        Host(manager);
        Fighting fighter = Fighter(manager, 1).GetComponent<Fighting>();
        Calls();

        Do("MM.Instance:OnWeaponSpawned(3, 0, 0, 0, 0)");
        Rigidbody weapon = Assert.Single(manager.SpawnedWeapons);
        // On the host the pickup applies at once: slot 1 gets weapon 3 and the pickup with sync
        // index 0 is destroyed.
        Do("MM.Instance:RequestWeaponPickUp(0, 1)");
        EngineLoop.Frame();
        Assert.Equal(3, fighter.weaponId);
        Assert.True(weapon == null);

        MultiplayerManager.IsServer = false;
        // As a client, the request only goes out as ClientRequestingWeaponPickUp. The weapon
        // changes when OnWeaponWasPickedUp arrives, which also brings the pickup count to 2.
        Do(@"MM.Instance:OnWeaponSpawned(1, 0, 0, 4, 4)
            MM.Instance:RequestWeaponPickUp(4, 1)
            MM.Instance:OnWeaponWasPickedUp(1, 4)");
        Assert.Equal(1, fighter.weaponId);
        Assert.Equal(2, fighter.GetComponent<CharacterStats>().weaponsPickedUp);
        Assert.Equal("WeaponPickUp 0 1 0 0,ClientRequestingWeaponPickUp 0 1 4 0", Calls());
    }

    [Fact]
    public void ADroppedWeaponPopsUpWhereItFellAsTheSameWeaponAndAThrowGetsNewIds()
    {
        MultiplayerManager manager = Start(host: true);
        Host(manager);
        Fighting fighter = Fighter(manager, 1).GetComponent<Fighting>();
        Calls();

        Do(@"MM.Instance:OnPlayerRequestingWeaponDrop(5, 150, 250, 0, 100)
            MM.Instance:OnWeaponDropped(5, 150, 250, 0, 100, 0, 0)");
        Rigidbody weapon = Assert.Single(manager.SpawnedWeapons);
        // Drop coordinates arrive in hundredths, so 150 and 250 place the weapon at 1.5 and 2.5.
        Assert.Equal(new Vector3(0f, 1.5f, 2.5f), weapon.transform.position);
        Assert.Equal(new Vector3(0f, 25f, 0f), weapon.velocity);
        Assert.False(weapon.GetComponent<ConstantForce>().enabled);
        Do("MM.Instance:OnPlayerThrowWeapon(0, 5, 1.5, 2.5, 0, 1, 3, 4)");
        Assert.Equal("WeaponDropped 0 5 150.0 250.0 0.0 100.0 0 0 0,ThrowWeapon 0 0 5 1.5 2.5 0.0 1.0 3.0 4.0 1 1 0", Calls());

        Do("MM.Instance:RequestWeaponPickUp(0, 1)");
        // The dropped weapon keeps id 5 under sync index 0, so picking it up gives the fighter
        // weapon 5 again.
        Assert.Equal(5, fighter.weaponId);
    }
}
