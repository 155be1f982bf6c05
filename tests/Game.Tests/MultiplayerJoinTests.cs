/*
 * Drives the join handshake from both ends against the scripted Steam backend: a host that gives
 * out slots and answers with a status payload, a host that refuses a group too large to fit, and a
 * client that retries after being refused. Every faked packet carries its message type as the
 * first byte, and Frames lets the game handle it. The first test keeps the host's status bytes and
 * replays them into a new client scene, so its two halves must run in that order.
 */
using System.IO;
using Steamworks;
using UnityEngine;
using Xunit;
using static MultiplayerRun;
using MsgType = P2PPackageHandler.MsgType;

public class MultiplayerJoinTests
{
    [Fact]
    public void TheHostGivesAJoiningClientASlotAndItsStatusWhichTheClientApplies()
    {
        MultiplayerManager manager = Start(host: true);
        // With Peer as backend user, Host makes Peer own the lobby and every Send targets Peer, so
        // this machine plays the host while Other and Me act as joining clients.
        SteamBackend.User = Peer;
        CSteamID lobby = Host(manager);
        SteamBackend.JoinLobby(lobby, Other);
        SteamBackend.JoinLobby(lobby, Me);
        Send(Other, MsgType.ClientRequestingInit, Bytes(w => { w.Write(Other.m_SteamID); w.Write((byte)1); }));
        // The map, options and a weapon with spawn index 5 are set before Me's init, so the status
        // sent to Me carries them and the client half can check them.
        GameManager.Instance.lastMapNumber = new MapWrapper { mapId = 7, path = "Arena" };
        OptionsHolder.NetworkOptionsChanged([3, 1, 0, 2]);
        Do("MM.Instance:OnWeaponSpawned(2, 1.5, 2, 5, 7)");

        Send(Me, MsgType.ClientRequestingAccepting, []);
        Frames();
        Assert.NotEmpty(Received(Me, MsgType.ClientAccepted));
        Send(Me, MsgType.ClientRequestingInit, Bytes(w => { w.Write(Me.m_SteamID); w.Write((byte)1); }));
        Frames();
        Assert.Equal(Bytes(w => { w.Write((byte)2); w.Write(Me.m_SteamID); }), Assert.Single(Received(Other, MsgType.ClientJoined)));
        byte[] status = Assert.Single(Received(Me, MsgType.Success));
        // The status starts with [1, 2]: Me gets slot 2 because Other already took slot 1.
        Assert.Equal([1, 2], status[..2]);

        // Start resets the backend with Me as the user, so this half runs Me as a client and feeds
        // it the captured status from Peer.
        manager = Start(host: false);
        lobby = PeerLobby();
        manager.OnServerJoined(new LobbyEnter_t { m_ulSteamIDLobby = lobby.m_SteamID }, false);
        Send(Peer, MsgType.ClientAccepted, []);
        Frames();
        Assert.Equal(Bytes(w => { w.Write(Me.m_SteamID); w.Write((byte)1); }), Assert.Single(Received(Peer, MsgType.ClientRequestingInit)));
        Send(Peer, MsgType.Success, status);
        Frames();

        Assert.True(manager.HasBeenInitializedFromServer);
        Assert.Equal(2, manager.LocalPlayerIndex);
        GameObject host = manager.ConnectedClients[0].PlayerObject;
        Assert.True(host.activeSelf);
        Assert.Equal(0, host.GetComponent<NetworkPlayer>().NetworkSpawnID);
        Assert.Same(manager.PlayerControllers[0], host.GetComponent<Controller>());
        Assert.Equal(Other, manager.ConnectedClients[1].ClientID);
        Assert.Equal(Me, manager.ConnectedClients[2].ClientID);
        Assert.Equal(5, Assert.Single(manager.SpawnedWeapons).GetComponent<WeaponPickUp>().NetworkSpawnIndex);
        Assert.Equal(new byte[] { 3, 1, 0, 2 }, OptionsHolder.GetOptionsData());
        Assert.Equal(7, GameManager.Instance.GetCurrentMap().mapId);
        Assert.Equal(2, Assert.Single(Received(Peer, MsgType.ClientRequestingSpawn))[0]);
    }

    [Fact]
    public void AClientWithMorePlayersThanFreeSlotsIsRefused()
    {
        MultiplayerManager manager = Start(host: true);
        Host(manager);

        Send(Peer, MsgType.ClientRequestingInit, Bytes(w => { w.Write(Peer.m_SteamID); w.Write((byte)4); }));
        Frames();

        Assert.Equal(new byte[] { 0 }, Assert.Single(Received(Peer, MsgType.Success)));
        Assert.Equal(1, manager.GetPlayersInLobby());
    }

    [Fact]
    public void ARefusedClientJoinsAgainAndAfterThreeTriesGivesUp()
    {
        MultiplayerManager manager = Start(host: false);
        CSteamID lobby = PeerLobby();
        manager.OnServerJoined(new LobbyEnter_t { m_ulSteamIDLobby = lobby.m_SteamID }, false);

        for (int i = 0; i < 3; i++)
        {
            // Drains any pending request so the assert below sees only the one sent after this
            // refusal.
            Received(Peer, MsgType.ClientRequestingAccepting);
            Send(Peer, MsgType.Success, [0]);
            Frames();
            Assert.NotEmpty(Received(Peer, MsgType.ClientRequestingAccepting));
        }
        Send(Peer, MsgType.Success, [0]);
        Frames();

        // The fourth refusal ends the retries: loading fails with TimeOut and Me leaves, so Peer
        // is the only member left.
        Assert.Equal(ConnectionErrorType.TimeOut, Object.FindObjectOfType<LoadingScreenManager>().FailedWith);
        Assert.Equal(1, SteamMatchmaking.GetNumLobbyMembers(lobby));
    }
}
