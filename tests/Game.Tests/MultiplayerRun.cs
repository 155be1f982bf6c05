using System.Collections.Generic;
using System.IO;
using Steamworks;
using UnityEngine;

/// <summary>
/// The online scene as the game has it, started through the game's start: Lua notes the calls
/// to gac2gas and to the scene manager, and the test plays the other machines through Steam.
/// </summary>
static class MultiplayerRun
{
    public static readonly CSteamID Me = new CSteamID(76561190000000001);
    public static readonly CSteamID Peer = new CSteamID(76561190000000002);
    public static readonly CSteamID Other = new CSteamID(76561190000000003);

    const string Prelude = GameRun.Note + @"
        local noting = { __index = function(t, name) return function(self, ...) note(name, ...) end end }
        gac2gas = setmetatable({}, noting)
        CSharpCallLuaManager = setmetatable({}, noting)
        function CSharpCallLuaManager:ChangeFightScene(map, move, last, fights)
            note('ChangeFightScene', map.MapType, map.mapId, map.path, move, last, fights)
        end
        MM = CS.MultiplayerManager
        CS.Lua.GacExport.InitCSharpLuaRpc()";

    /// <summary>The scene with this machine the host or a client; a local fighter stands in it.</summary>
    public static MultiplayerManager Start(bool host)
    {
        string data = GameRun.NewFolder();
        GameRun.WritePatch(data, new Dictionary<string, string> { { "patch/patch_main", Prelude } });
        GameRun.Start(data);
        SteamBackend.Reset();
        SteamBackend.User = Me;
        MultiplayerManager.IsServer = host;
        MultiplayerManager.CurBattleCount = 0;
        GameManager.inFight = false;
        MatchmakingHandler.SetNewLobbyType(ELobbyType.k_ELobbyTypePublic);
        new GameObject("Online", typeof(GameManager), typeof(MatchmakingHandler), typeof(P2PPackageHandler),
            typeof(LevelEditor.ResourcesManager), typeof(WeaponSelectionHandler), typeof(OnlinePlayerUI),
            typeof(LevelSelection), typeof(WorkshopMapsLoader), typeof(OnlineRoom), typeof(LoadingScreenManager),
            typeof(HostLeverHandler), typeof(WinCounterUI), typeof(MultiplayerManager));
        Object.Instantiate(CharacterPrefab.Prefab).GetComponent<Controller>().HasControl = true;
        EngineLoop.Frame();
        return MultiplayerManager.Instance;
    }

    /// <summary>A lobby this machine's user owns, made as the host.</summary>
    public static CSteamID Host(MultiplayerManager manager)
    {
        CSteamID lobby = SteamBackend.CreateLobby(SteamBackend.User);
        manager.OnServerCreated(new LobbyCreated_t { m_eResult = EResult.k_EResultOK, m_ulSteamIDLobby = lobby.m_SteamID }, false);
        EngineLoop.Frame();
        return lobby;
    }

    public static object[] Do(string code)
    {
        return GameRun.Env.DoString(code);
    }

    public static string Calls()
    {
        return (string)Do("local s = table.concat(calls, ',') calls = {} return s")[0];
    }

    public static void Frames(int n = 2)
    {
        for (int i = 0; i < n; i++)
        {
            EngineLoop.Frame();
        }
    }

    /// <summary>A lobby of this version and type that Peer owns and this machine has joined.</summary>
    public static CSteamID PeerLobby(string lobbyType = "k_ELobbyTypePublic")
    {
        SteamBackend.User = Peer;
        CSteamID lobby = SteamBackend.CreateLobby(Peer);
        SteamMatchmaking.SetLobbyData(lobby, StickFightConstants.VERSION_KEY, Application.version);
        SteamMatchmaking.SetLobbyData(lobby, StickFightConstants.LOBBY_TYPE_KEY, lobbyType);
        SteamBackend.User = Me;
        SteamBackend.JoinLobby(lobby, Me);
        return lobby;
    }

    /// <summary>A packet to this machine's user.</summary>
    public static void Send(CSteamID from, P2PPackageHandler.MsgType type, byte[] data, int channel = 0)
    {
        SteamBackend.Send(from, SteamBackend.User, [(byte)type, .. data], channel);
    }

    /// <summary>The payloads of a type a user got on a channel, oldest first; the others stay queued.</summary>
    public static List<byte[]> Received(CSteamID user, P2PPackageHandler.MsgType type, int channel = 0)
    {
        List<byte[]> found = new List<byte[]>();
        List<(CSteamID, byte[])> others = new List<(CSteamID, byte[])>();
        while (SteamBackend.Receive(user, channel, out CSteamID from, out byte[] packet))
        {
            if (packet[0] == (byte)type)
            {
                found.Add(packet[1..]);
            }
            else
            {
                others.Add((from, packet));
            }
        }
        foreach ((CSteamID from, byte[] packet) in others)
        {
            SteamBackend.Send(from, user, packet, channel);
        }
        return found;
    }

    public static byte[] Bytes(System.Action<BinaryWriter> write)
    {
        MemoryStream stream = new MemoryStream();
        write(new BinaryWriter(stream));
        return stream.ToArray();
    }
}
