using UnityEngine;

/// <summary>
/// The names of the players in the online match, shown over the lobby.
/// </summary>
public class OnlinePlayerUI : MonoBehaviour
{
    public string[] playerNames = new string[GameManager.k_MAX_PLAYER_COUNT];
    public bool textStays;

    public void Init()
    {
        textStays = false;
        OnUpdated();
    }

    public void OnUpdated()
    {
        var clients = MultiplayerManager.Instance.ConnectedClients;
        for (var i = 0; i < playerNames.Length; i++)
            playerNames[i] = clients[i] != null && clients[i].ClientID.IsValid() ? clients[i].PlayerName : null;
    }

    public void TextStay()
    {
        textStays = true;
    }
}
