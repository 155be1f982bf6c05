using UnityEngine;

/// <summary>
/// The lobby data keys, and the game version a lobby must match.
/// </summary>
public static class StickFightConstants
{
    public const string VERSION_KEY = "version";
    public const string LOBBY_TYPE_KEY = "lobby_type";

    public static string VERSION_VALUE
    {
        get { return Application.version; }
    }
}
