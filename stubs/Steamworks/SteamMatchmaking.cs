// Stand-in for Steam (Steamworks.NET): lobby members and data; only the owner may change a lobby.
namespace Steamworks
{
    public static class SteamMatchmaking
    {
        public static int GetNumLobbyMembers(CSteamID steamIDLobby)
        {
            SteamBackend.Lobby lobby = SteamBackend.Find(steamIDLobby);
            return lobby == null ? 0 : lobby.Members.Count;
        }

        /// <summary>
        /// Reads any lobby, whereas Steam gives members' ids only for lobbies the current user is
        /// in.
        /// </summary>
        public static CSteamID GetLobbyMemberByIndex(CSteamID steamIDLobby, int iMember)
        {
            SteamBackend.Lobby lobby = SteamBackend.Find(steamIDLobby);
            return lobby == null || iMember < 0 || iMember >= lobby.Members.Count ? CSteamID.Nil : lobby.Members[iMember];
        }

        public static CSteamID GetLobbyOwner(CSteamID steamIDLobby)
        {
            return GetLobbyMemberByIndex(steamIDLobby, 0);
        }

        public static string GetLobbyData(CSteamID steamIDLobby, string pchKey)
        {
            SteamBackend.Lobby lobby = SteamBackend.Find(steamIDLobby);
            return lobby != null && lobby.Data.TryGetValue(pchKey, out string value) ? value : "";
        }

        public static bool SetLobbyData(CSteamID steamIDLobby, string pchKey, string pchValue)
        {
            if (GetLobbyOwner(steamIDLobby) != SteamBackend.User)
            {
                return false;
            }
            SteamBackend.Find(steamIDLobby).Data[pchKey] = pchValue;
            return true;
        }

        public static bool SetLobbyJoinable(CSteamID steamIDLobby, bool bLobbyJoinable)
        {
            if (GetLobbyOwner(steamIDLobby) != SteamBackend.User)
            {
                return false;
            }
            SteamBackend.Find(steamIDLobby).Joinable = bLobbyJoinable;
            return true;
        }

        public static void LeaveLobby(CSteamID steamIDLobby)
        {
            SteamBackend.LeaveLobby(steamIDLobby, SteamBackend.User);
        }
    }
}
