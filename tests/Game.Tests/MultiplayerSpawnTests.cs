/*
 * Checks spawn requests: the host spawns itself and answers a client's request with ClientSpawned,
 * and a client asks to spawn the slot it holds.
 */
using Steamworks;
using Xunit;
using static MultiplayerRun;
using MsgType = P2PPackageHandler.MsgType;

public class MultiplayerSpawnTests
{
    [Fact]
    public void TheHostSpawnsItselfAndAClientsRequestEndsInClientSpawnedForItsSlot()
    {
        MultiplayerManager manager = Start(host: true);
        Host(manager);
        Send(Peer, MsgType.ClientRequestingInit, Bytes(w => { w.Write(Peer.m_SteamID); w.Write((byte)1); }));
        Frames();

        Do("MM.Instance:RequestSpawnPlayer(true)");
        // Peer is told that the host spawned in slot 0.
        Assert.Equal(0, Assert.Single(Received(Peer, MsgType.ClientSpawned))[0]);

        // A request is the slot byte followed by six floats.
        byte[] request = Bytes(w => { w.Write((byte)1); w.Write(0f); w.Write(12f); w.Write(0f); w.Write(0f); w.Write(0f); w.Write(0f); });
        Send(Peer, MsgType.ClientRequestingSpawn, request);
        Frames();
        // The answer repeats the request bytes with one extra trailing byte.
        Assert.Equal([.. request, 0], Assert.Single(Received(Peer, MsgType.ClientSpawned)));
    }

    [Fact]
    public void AClientRequestsSpawnForEachSlotItControls()
    {
        MultiplayerManager manager = Start(host: false);
        CSteamID lobby = PeerLobby();
        manager.GetComponent<MatchmakingHandler>().ClientInitLobbyAndOwner(lobby);
        Send(Peer, MsgType.ClientJoined, Bytes(w => { w.Write((byte)3); w.Write(Me.m_SteamID); }));
        Frames();

        Do("MM.Instance:RequestSpawnPlayer(false)");

        byte[] request = Assert.Single(Received(Peer, MsgType.ClientRequestingSpawn));
        // -0f has a different bit pattern from 0f, so this byte comparison also checks the sign of
        // that float.
        Assert.Equal(Bytes(w => { w.Write((byte)3); w.Write(0f); w.Write(12f); w.Write(0f); w.Write(-0f); w.Write(0f); w.Write(0f); }), request);
    }
}
