// Stand-in for Steam (Steamworks.NET): the signed-in user.
namespace Steamworks
{
    public static class SteamUser
    {
        public static CSteamID GetSteamID()
        {
            return SteamBackend.User;
        }
    }
}
