/*
 * Frames and dispatches the game's Steam P2P packets. Each packet is one MsgType byte followed by
 * the payload; sends prepend that byte, and Update strips it before Handle routes the payload to
 * MultiplayerManager by type. Init must run before packets are handled, since most cases call the
 * manager it caches. The player and object messages that are handled are taken only on the host
 * and only from another user.
 */
using System;
using Steamworks;
using UnityEngine;

/// <summary>
/// The game's packets over Steam P2P: a message type byte, then the payload. It sends to one user
/// or to the lobby owner, and each frame hands the packets received, unless traffic is paused, to
/// MultiplayerManager's handler for their type; the host relays the players' own packets.
/// </summary>
public class P2PPackageHandler : MonoBehaviour
{
    /// <summary>
    /// Byte values follow declaration order from Hello at 0, so both ends must share this order;
    /// inserting a member shifts every later value.
    /// </summary>
    public enum MsgType : byte
    {
        Hello,
        ClientRequestingAccepting,
        ClientAccepted,
        ClientRequestingInit,
        Success,
        ClientJoined,
        ClientRequestingSpawn,
        ClientSpawned,
        Kick,
        WorkshopMapsLoaded,
        MapInfo,
        OptionsChanged,
        ObjectInvokeDestructionEvent,
        ObjectHello,
        ObjectUpdate,
        PlayerUpdate,
        PlayerTalked,
        PlayerTookDamage,
        PlayerForceAdded,
        PlayerLavaForceAdded,
        PlayerForceAddedAndBlock,
        PlayerFallOut,
        PlayerWonWithRicochet,
        WeaponDropped
    }

    private MultiplayerManager mManager;
    /// <summary>
    /// While set, Update leaves packets queued in Steam, to be read once traffic resumes.
    /// </summary>
    private bool mPaused;

    public static P2PPackageHandler Instance { get; private set; }

    private void Awake()
    {
        Instance = this;
    }

    public void Init()
    {
        mManager = MultiplayerManager.Instance;
        mPaused = false;
    }

    public void SendP2PPacketToUser(CSteamID user, byte[] data, MsgType type, EP2PSend sendType = EP2PSend.k_EP2PSendReliable, int channel = 0)
    {
        // One extra byte holds the type; e.g. a 10-byte payload becomes an 11-byte packet with the
        // type at index 0.
        var packet = new byte[data.Length + 1];
        packet[0] = (byte)type;
        data.CopyTo(packet, 1);
        SteamNetworking.SendP2PPacket(user, packet, (uint)packet.Length, sendType, channel);
    }

    public void SendP2PPacketToServer(byte[] data, MsgType type)
    {
        // Uses the defaults, so packets to the lobby owner go reliable on channel 0.
        SendP2PPacketToUser(MatchmakingHandler.Instance.LobbyOwner, data, type);
    }

    public void PauseNetworkTraffic()
    {
        mPaused = true;
    }

    public void ResumeNetworkTraffic()
    {
        mPaused = false;
    }

    //Channel 0 carries the session's messages, channel 1 + spawn id those of one player
    private void Update()
    {
        // Inclusive bound: channel 0 plus one channel per player slot, k_MAX_PLAYER_COUNT + 1
        // channels in all.
        for (var channel = 0; channel <= GameManager.k_MAX_PLAYER_COUNT; channel++)
        {
            uint size;
            // Pausing is checked before each read, so a pause set by a handler stops the drain
            // mid-frame.
            while (!mPaused && SteamNetworking.IsP2PPacketAvailable(out size, channel))
            {
                var packet = new byte[size];
                CSteamID sender;
                // A failed read leaves this channel until the next frame.
                if (!SteamNetworking.ReadP2PPacket(packet, size, out size, out sender, channel)) break;
                // An empty packet has no type byte, so it is dropped.
                if (size == 0) continue;

                var data = new byte[size - 1];
                Array.Copy(packet, 1, data, 0, data.Length);
                Handle((MsgType)packet[0], data, sender, channel);
            }
        }
    }

    private void Handle(MsgType type, byte[] data, CSteamID sender, int channel)
    {
        var server = MultiplayerManager.IsServer;
        // True only on the host for packets from someone else, so the host never handles its own
        // player or object messages.
        var relay = server && sender != SteamUser.GetSteamID();
        switch (type)
        {
            case MsgType.ClientRequestingAccepting:
                // Only the host answers, with an empty-payload acceptance sent back to the
                // requester.
                if (server) SendP2PPacketToUser(sender, new byte[0], MsgType.ClientAccepted);
                break;
            case MsgType.ClientAccepted:
                mManager.OnClientAcceptedByServer();
                break;
            case MsgType.ClientRequestingInit:
                mManager.OnPlayerRequestingIndex(data);
                break;
            case MsgType.Success:
                mManager.OnInitFromServer(data);
                break;
            case MsgType.ClientJoined:
                mManager.OnClientJoined(data);
                break;
            case MsgType.ClientRequestingSpawn:
                mManager.OnPlayerRequestingToSpawn(data);
                break;
            case MsgType.Kick:
                mManager.OnKicked(data);
                break;
            case MsgType.WorkshopMapsLoaded:
                mManager.OnNewWorkshopMapsRecieved(data);
                break;
            case MsgType.MapInfo:
                mManager.OnMapInfoRecieved(data);
                break;
            case MsgType.OptionsChanged:
                OptionsHolder.NetworkOptionsChanged(data);
                break;
            // Types with no matching case, including these when relay is false, fall out of the
            // switch and are ignored.
            case MsgType.PlayerUpdate when relay:
                mManager.OnPlayerMoved(data, channel, SlotOf(sender));
                break;
            case MsgType.PlayerTalked when relay:
                mManager.OnPlayerTalked(data, channel, SlotOf(sender));
                break;
            case MsgType.PlayerTookDamage when relay:
                mManager.OnPlayerTookDamage(data, channel, SlotOf(sender));
                break;
            case MsgType.PlayerFallOut when relay:
                mManager.OnPlayerFallOut(data, channel, SlotOf(sender));
                break;
            case MsgType.PlayerForceAdded when relay:
                mManager.OnPlayerAddedForce(data, channel);
                break;
            case MsgType.PlayerLavaForceAdded when relay:
                mManager.OnPlayerAddedLavaForce(data, channel);
                break;
            case MsgType.PlayerForceAddedAndBlock when relay:
                mManager.OnPlayerBlockedAddedForce(data, channel);
                break;
            case MsgType.PlayerWonWithRicochet when relay:
                mManager.OnPlayerWonWithRicochet(data, channel);
                break;
            case MsgType.ObjectUpdate when relay:
                mManager.OnObjectMoved(data, channel);
                break;
            case MsgType.ObjectHello when relay:
                mManager.SendObjectHello(data, channel);
                break;
        }
    }

    /// <summary>
    /// Linear search of the connected clients for the sender's slot index; ushort.MaxValue when the
    /// sender holds no slot.
    /// </summary>
    private ushort SlotOf(CSteamID user)
    {
        var clients = mManager.ConnectedClients;
        for (ushort i = 0; i < clients.Length; i++)
        {
            if (clients[i] != null && clients[i].ClientID == user) return i;
        }

        return ushort.MaxValue;
    }
}
