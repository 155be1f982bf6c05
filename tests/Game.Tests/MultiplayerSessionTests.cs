/*
 * Covers session control: readying up and kicking from the host, a client readying through gac2gas
 * and dropping its session when kicked, and a client taking over as host when the owner leaves.
 * Joined fakes the host's slot announcement from Peer, so a client scene gets its slot table
 * without a full handshake.
 */
using Steamworks;
using UnityEngine;
using Xunit;
using static MultiplayerRun;
using MsgType = P2PPackageHandler.MsgType;

public class MultiplayerSessionTests
{
    /// <summary>
    /// The payload is the slot byte followed by the 64-bit Steam ID, the same layout the host sends
    /// in ClientJoined.
    /// </summary>
    static void Joined(byte slot, CSteamID id)
    {
        Send(Peer, MsgType.ClientJoined, Bytes(w => { w.Write(slot); w.Write(id.m_SteamID); }));
    }

    [Fact]
    public void ReadyUpMarksTheHostsSlotsAndKickTellsTheClient()
    {
        MultiplayerManager manager = Start(host: true);
        Host(manager);
        Send(Peer, MsgType.ClientRequestingInit, Bytes(w => { w.Write(Peer.m_SteamID); w.Write((byte)1); }));
        Frames();

        // ReadyUp marks only the host's own slot 0, and KickPlayer sends Kick with payload [1] to
        // the client in slot 1.
        Do("MM.Instance:ReadyUp() MM.Instance:KickPlayer(1, 1)");

        Assert.True(manager.ConnectedClients[0].Ready);
        Assert.False(manager.ConnectedClients[1].Ready);
        Assert.Equal([1], Assert.Single(Received(Peer, MsgType.Kick)));
    }

    [Fact]
    public void AClientReadiesUpThroughTheServerAndWhenKickedLeavesAndDropsTheSession()
    {
        MultiplayerManager manager = Start(host: false);
        CSteamID lobby = PeerLobby();
        manager.OnServerJoined(new LobbyEnter_t { m_ulSteamIDLobby = lobby.m_SteamID }, false);
        Joined(0, Peer);
        Frames();
        GameObject host = Object.Instantiate(CharacterPrefab.Prefab);
        GameRun.Env.Global.Set("host", host);
        Calls();

        // UpdateLocalClientsData puts the host object in slot 0, which is why the kick later
        // destroys it.
        Do("MM.Instance:UpdateLocalClientsData(0, host) MM.Instance:ReadyUp()");
        Assert.Equal("SendReadyUp 0", Calls());
        Send(Peer, MsgType.Kick, [1]);
        Frames();

        // After the kick, Me has left the lobby, the network match is off, the P2P session with
        // Peer is closed, and slot 0 and its object are cleared.
        Assert.Equal(1, SteamMatchmaking.GetNumLobbyMembers(lobby));
        Assert.False(MatchmakingHandler.IsNetworkMatch);
        Assert.False(SteamNetworking.GetP2PSessionState(Peer, out _));
        Assert.True(host == null);
        Assert.Null(manager.ConnectedClients[0]);
    }

    [Fact]
    public void WhenTheHostLeavesTheNextMemberTakesOverItsObjectsAndMapCycle()
    {
        MultiplayerManager manager = Start(host: false);
        CSteamID lobby = PeerLobby();
        SteamBackend.JoinLobby(lobby, Other);
        manager.GetComponent<MatchmakingHandler>().ClientInitLobbyAndOwner(lobby);
        Joined(0, Peer);
        Joined(1, Me);
        Joined(2, Other);
        Send(Peer, MsgType.WorkshopMapsLoaded, Bytes(w => { w.Write((ushort)1); w.Write(11ul); }));
        Frames();
        Do(@"MM.Instance:OnObjectSpawned(0, 1, 2, 0, 0, 0, 1, 5, 0, 0)
            MM.Instance:OnWeaponSpawned(1, 0, 0, 3, 6)");
        NetworkSyncableObject crate = manager.GetSyncableObject(5);
        NetworkSyncableObject weapon = manager.GetSyncableObject(6);

        SteamBackend.LeaveLobby(lobby, Peer);
        // IsServer is set before OnPlayerLeft so that Me handles Peer's exit as the new host.
        Do("MM.IsServer = true MM.Instance:OnPlayerLeft(CS.Steamworks.CSteamID(" + Peer.m_SteamID + "))");
        Frames(1);

        Assert.False(manager.ConnectedClients[0].ClientID.IsValid());
        // The crate synced as 5 is destroyed while weapon 6 stays, and the workshop list is resent
        // to Other but not to the departed Peer.
        Assert.True(crate == null);
        Assert.True(weapon != null);
        Assert.Equal(Bytes(w => { w.Write((ushort)1); w.Write(11ul); }), Assert.Single(Received(Other, MsgType.WorkshopMapsLoaded)));
        Assert.Empty(Received(Peer, MsgType.WorkshopMapsLoaded));
    }
}
