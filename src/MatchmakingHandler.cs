using Steamworks;
using UnityEngine;

/// <summary>
/// The Steam lobby this machine plays in: its type, its owner (the host), its members, and
/// leaving it or running the join again.
/// </summary>
public class MatchmakingHandler : MonoBehaviour
{
    private const int k_MAX_RECONNECT_ATTEMPTS = 3;

    private int mReconnectAttempts;

    public static MatchmakingHandler Instance { get; private set; }

    public static bool IsNetworkMatch { get; private set; }

    public static ELobbyType LobbyType { get; private set; }

    public static bool HasSuccededJoining { get; set; }

    public CSteamID CurrentLobby { get; private set; }

    public CSteamID LobbyOwner
    {
        get { return SteamMatchmaking.GetLobbyOwner(CurrentLobby); }
    }

    private void Awake()
    {
        Instance = this;
    }

    public static void SetNetworkMatch(bool networkMatch)
    {
        IsNetworkMatch = networkMatch;
    }

    public static void SetNewLobbyType(ELobbyType lobbyType)
    {
        LobbyType = lobbyType;
    }

    public void ClientInitLobbyAndOwner(CSteamID lobby)
    {
        if (lobby != CurrentLobby) mReconnectAttempts = 0;
        CurrentLobby = lobby;
    }

    public bool IsUserInsideMyLobby(CSteamID user)
    {
        var members = SteamMatchmaking.GetNumLobbyMembers(CurrentLobby);
        for (var i = 0; i < members; i++)
        {
            if (SteamMatchmaking.GetLobbyMemberByIndex(CurrentLobby, i) == user) return true;
        }

        return false;
    }

    public void SetLobbyJoinable()
    {
        SteamMatchmaking.SetLobbyJoinable(CurrentLobby, true);
    }

    //Runs the join of the current lobby again, and gives up after a few attempts
    public void TryReconnect()
    {
        if (!CurrentLobby.IsValid()) return;

        if (++mReconnectAttempts > k_MAX_RECONNECT_ATTEMPTS)
        {
            Disconnect(true);
            FindObjectOfType<LoadingScreenManager>().LoadThenFail(ConnectionErrorType.TimeOut, string.Empty);
            return;
        }

        Debug.Log("Reconnecting to lobby " + CurrentLobby + ", attempt " + mReconnectAttempts);
        MultiplayerManager.Instance.OnDisconnected();
        MultiplayerManager.Instance.OnServerJoined(new LobbyEnter_t { m_ulSteamIDLobby = CurrentLobby.m_SteamID }, false);
    }

    //Leaves the lobby; tells the multiplayer manager when asked to
    public void Disconnect(bool notifyManager)
    {
        if (CurrentLobby.IsValid()) SteamMatchmaking.LeaveLobby(CurrentLobby);
        CurrentLobby = CSteamID.Nil;
        SetNetworkMatch(false);
        if (notifyManager) MultiplayerManager.Instance.OnDisconnected();
    }
}
