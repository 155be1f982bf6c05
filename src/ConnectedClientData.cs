using Steamworks;
using UnityEngine;

/// <summary>
/// A player slot of the online match: the Steam user in it, whether it is ready, its fighter,
/// stats and ping.
/// </summary>
public class ConnectedClientData
{
    public CSteamID ClientID { get; set; }

    public bool Ready { get; set; }

    public GameObject PlayerObject { get; set; }

    public ClientStats Stats { get; set; }

    public float Ping { get; private set; }

    public bool ControlledLocally
    {
        get { return ClientID == SteamUser.GetSteamID(); }
    }

    public string PlayerName
    {
        get { return SteamFriends.GetFriendPersonaName(ClientID); }
    }

    public void UpdatePing(float pingInMs)
    {
        Ping = pingInMs;
    }
}
