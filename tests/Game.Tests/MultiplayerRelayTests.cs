/*
 * Checks which machines the host forwards player packets to on channel 2 after Peer and Other join
 * as slots 1 and 2. Got lists every user, the host included, who received a given type.
 */
using System.Collections.Generic;
using Steamworks;
using Xunit;
using static MultiplayerRun;
using MsgType = P2PPackageHandler.MsgType;

public class MultiplayerRelayTests
{
    static string Got(MsgType type)
    {
        List<string> users = new List<string>();
        foreach ((string name, CSteamID id) in new[] { ("host", Me), ("peer", Peer), ("other", Other) })
        {
            // Received drains matching packets from the user's channel-2 queue, so each type can
            // be checked once per user.
            if (Received(id, type, 2).Count > 0)
            {
                users.Add(name);
            }
        }
        return string.Join(",", users);
    }

    [Fact]
    public void TheHostRelaysPlayerPacketsToAllButTheSkipped()
    {
        MultiplayerManager manager = Start(host: true);
        Host(manager);
        Send(Peer, MsgType.ClientRequestingInit, Bytes(w => { w.Write(Peer.m_SteamID); w.Write((byte)1); }));
        Send(Other, MsgType.ClientRequestingInit, Bytes(w => { w.Write(Other.m_SteamID); w.Write((byte)1); }));
        Frames();

        // The trailing slot is left out: 1 skips Peer and 2 skips Other. Added force without one
        // reaches both clients but not the host, and the ricochet win reaches everyone.
        Do(@"local data = 'state'
            MM.Instance:OnPlayerMoved(data, 2, 1)
            MM.Instance:OnPlayerTookDamage(data, 2, 1)
            MM.Instance:OnPlayerFallOut(data, 2, 2)
            MM.Instance:OnPlayerAddedForce(data, 2)
            MM.Instance:OnPlayerWonWithRicochet(data, 2)");
        Assert.Equal("host,other", Got(MsgType.PlayerUpdate));
        Assert.Equal("host,other", Got(MsgType.PlayerTookDamage));
        Assert.Equal("host,peer", Got(MsgType.PlayerFallOut));
        Assert.Equal("peer,other", Got(MsgType.PlayerForceAdded));
        Assert.Equal("host,peer,other", Got(MsgType.PlayerWonWithRicochet));

        // A talk packet from Peer is relayed only to Other.
        Send(Peer, MsgType.PlayerTalked, [1, 2], 2);
        Frames(1);
        Assert.Equal("other", Got(MsgType.PlayerTalked));
    }
}
