/*
 * Covers lobby setup and entry. A lobby the host creates is stamped with its type and the
 * application version, and the host gets slot 0. A client that joins takes on the lobby's type and
 * asks the host to accept it. A version mismatch or a failed creation fails the loading screen
 * with the matching error.
 */
using Steamworks;
using UnityEngine;
using Xunit;
using static MultiplayerRun;
using MsgType = P2PPackageHandler.MsgType;

public class MultiplayerLobbyTests
{
    [Fact]
    public void ACreatedLobbyGetsTypeAndVersionAndTheHostItsSlotThenOpens()
    {
        MultiplayerManager manager = Start(host: true);
        CSteamID lobby = Host(manager);

        Assert.Equal("k_ELobbyTypePublic", SteamMatchmaking.GetLobbyData(lobby, StickFightConstants.LOBBY_TYPE_KEY));
        Assert.Equal(Application.version, SteamMatchmaking.GetLobbyData(lobby, StickFightConstants.VERSION_KEY));
        Assert.Equal(Me, manager.ConnectedClients[0].ClientID);
        Assert.Equal(1, manager.GetPlayersInLobby());
        // JoinLobby returning true shows the lobby takes members once hosting has finished.
        Assert.True(SteamBackend.JoinLobby(lobby, Peer));
    }

    [Fact]
    public void JoiningALobbyOfThisVersionTakesItsTypeAndAsksTheHostToAccept()
    {
        MultiplayerManager manager = Start(host: false);
        CSteamID lobby = PeerLobby("k_ELobbyTypePrivate");

        manager.OnServerJoined(new LobbyEnter_t { m_ulSteamIDLobby = lobby.m_SteamID }, false);

        Assert.Equal(ELobbyType.k_ELobbyTypePrivate, MatchmakingHandler.LobbyType);
        Assert.NotEmpty(Received(Peer, MsgType.ClientRequestingAccepting));
    }

    [Fact]
    public void AnotherVersionOrAFailedCreationFailsTheLoading()
    {
        MultiplayerManager manager = Start(host: false);
        // This lobby is created directly instead of through PeerLobby, so it has no version or
        // type data and the version check fails.
        CSteamID lobby = SteamBackend.CreateLobby(Peer);
        LoadingScreenManager loading = Object.FindObjectOfType<LoadingScreenManager>();

        manager.OnServerJoined(new LobbyEnter_t { m_ulSteamIDLobby = lobby.m_SteamID }, false);
        Assert.Equal(ConnectionErrorType.InvalidVersion, loading.FailedWith);
        Assert.Equal("Host:  Your: " + Application.version, loading.FailMessage);
        Assert.Empty(Received(Peer, MsgType.ClientRequestingAccepting));

        // A k_EResultTimeout creation result reports TimeOut on the same loading screen.
        manager.OnServerCreated(new LobbyCreated_t { m_eResult = EResult.k_EResultTimeout }, false);
        Assert.Equal(ConnectionErrorType.TimeOut, loading.FailedWith);
    }

    [Fact]
    public void TheSocketServerVariantsStartTheHostOrTheJoin()
    {
        MultiplayerManager manager = Start(host: true);
        CSteamID lobby = SteamBackend.CreateLobby(Me);
        manager.GetComponent<MatchmakingHandler>().ClientInitLobbyAndOwner(lobby);
        Do("MM.Instance:OnSocketServerCreated()");
        Frames();
        Assert.Equal(Me, manager.ConnectedClients[0].ClientID);

        manager = Start(host: false);
        // No type key is set on this lobby, yet joining switches the type from the public one set
        // by Start to private.
        lobby = SteamBackend.CreateLobby(Peer);
        manager.GetComponent<MatchmakingHandler>().ClientInitLobbyAndOwner(lobby);
        Do("MM.Instance:OnSocketServerJoined()");
        Assert.Equal(ELobbyType.k_ELobbyTypePrivate, MatchmakingHandler.LobbyType);
        Assert.NotEmpty(Received(Peer, MsgType.ClientRequestingAccepting));
    }
}
