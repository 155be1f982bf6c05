// Stand-in for Steam (Steamworks.NET): other users' persona names.
namespace Steamworks
{
    public static class SteamFriends
    {
        public static string GetFriendPersonaName(CSteamID steamIDFriend)
        {
            return SteamBackend.Names.TryGetValue(steamIDFriend, out string name) ? name : "[unknown]";
        }
    }
}
