/*
 * Checks how map changes and map data travel. The host's ChangeMap goes out as a noted gac2gas
 * call, and OnMapChanged hands the chosen map to the Lua scene manager and credits the winner. On
 * the client side, workshop lists, map info and per-object map data are applied.
 */
using UnityEngine;
using Xunit;
using static MultiplayerRun;
using MsgType = P2PPackageHandler.MsgType;

public class MultiplayerMapTests
{
    [Fact]
    public void ChangeMapSendsMapChangeAndOnMapChangedLoadsTheMapForTheWinner()
    {
        MultiplayerManager manager = Start(host: true);
        Host(manager);
        Controller winner = Object.Instantiate(CharacterPrefab.Prefab).GetComponent<Controller>();
        winner.playerID = 1;
        GameRun.Env.Global.Set("winner", winner);
        // Clears earlier notes so only this test's calls are compared.
        Calls();

        Do(@"local map = CS.MapWrapper()
            map.mapId = 3 map.path = 'Arena' map.mapName = 'A'
            MM.Instance:ChangeMap(map, 1)
            MM.Instance:AddPlayer(winner)
            MM.Instance:OnMapChanged(1, 0, 3, 'Arena', 0, 2, 'A')
            MM.Instance:OnMapChanged(1, 2, 99, '', 1, 3, 'W')");

        // Each ChangeFightScene note shows map type, id, path, the two flags and the fight count,
        // all taken from the OnMapChanged arguments.
        Assert.Equal("MapChange 0 1 0 3 Arena A,ChangeFightScene 0 3 Arena true false 2,"
            + "ChangeFightScene 2 99  true true 3", Calls());
        // Both OnMapChanged calls name slot 1 as the winner, so its wins reach 2.
        Assert.Equal(2, winner.GetComponent<CharacterStats>().wins);
        Assert.Equal(3, MultiplayerManager.CurBattleCount);
        // Map type 2 with id 99 ends up as the only active custom map.
        Assert.Equal(99ul, Assert.Single(Object.FindObjectOfType<LevelSelection>().GetAllCustomMapsActive()).MapID);
        Assert.True(GameManager.Instance.IsInLobby());
    }

    [Fact]
    public void TheWorkshopCycleMapInfoAndMapDataReachTheClients()
    {
        MultiplayerManager manager = Start(host: false);
        PeerLobby();
        MapInfoOnlineTag tag = new GameObject("Map", typeof(MapInfoOnlineTag)).GetComponent<MapInfoOnlineTag>();
        Send(Peer, MsgType.WorkshopMapsLoaded, Bytes(w => { w.Write((ushort)2); w.Write(11ul); w.Write(12ul); }));
        Send(Peer, MsgType.MapInfo, [9, 8, 7]);
        Frames();

        Assert.Equal([11ul, 12ul], System.Array.ConvertAll(Object.FindObjectOfType<LevelSelection>().GetAllCustomMapsActive(), m => m.MapID));
        Assert.Equal([9, 8, 7], tag.mapInfo);

        GameObject platform = new GameObject("Platform");
        platform.transform.position = new Vector3(0f, 1f, 2f);
        MapInfoSyncableBase data = platform.AddComponent<MapInfoSyncableBase>();
        data.SetData([0xFF, 0x00, 0x80, 0x41]);
        GameRun.Env.Global.Set("platform", data);
        // MapInfoSync is routed straight back to OnMapDataRecieved, so the sync carries the bytes
        // round to the object registered at (1, 2).
        Do(@"function gac2gas:MapInfoSync(conn, x, y, bytes) MM.Instance:OnMapDataRecieved(x, y, bytes) end
            MM.Instance:AddMapDataObject(CS.UnityEngine.Vector2(1, 2), platform)
            MM.Instance:SyncMapData(platform)");
        Assert.Equal([0xFF, 0x00, 0x80, 0x41], data.GetData());
    }
}
