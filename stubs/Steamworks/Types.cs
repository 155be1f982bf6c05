// Stand-in for Steam (Steamworks.NET): the enums and structs the game's calls and callbacks carry.
namespace Steamworks
{
    public enum EResult
    {
        k_EResultOK = 1,
        k_EResultFail = 2,
        k_EResultNoConnection = 3,
        k_EResultTimeout = 16,
    }

    /// <summary>
    /// Only two of Steam's lobby types are here; FriendsOnly (1) and Invisible (3) are absent.
    /// </summary>
    public enum ELobbyType
    {
        k_ELobbyTypePrivate = 0,
        k_ELobbyTypePublic = 2,
    }

    public enum EP2PSend
    {
        k_EP2PSendUnreliableNoDelay = 1,
        k_EP2PSendReliable = 2,
    }

    public struct LobbyCreated_t
    {
        public EResult m_eResult;
        public ulong m_ulSteamIDLobby;
    }

    public struct LobbyEnter_t
    {
        public ulong m_ulSteamIDLobby;
    }

    public struct P2PSessionState_t
    {
        public byte m_bConnectionActive;
        public byte m_bConnecting;
        public byte m_bUsingRelay;
    }
}
