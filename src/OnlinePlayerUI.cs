using UnityEngine;

/// <summary>
/// The names of the players in the online match, shown over the lobby, and the emoticon each shows.
/// </summary>
public class OnlinePlayerUI : MonoBehaviour
{
    public static OnlinePlayerUI instance;

    public string[] playerNames = new string[GameManager.k_MAX_PLAYER_COUNT];
    public bool textStays;

    private readonly Transform[] emoticons = new Transform[GameManager.k_MAX_PLAYER_COUNT];

    void Awake()
    {
        instance = this;
    }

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

    //An emoticon shows until it is destroyed
    public bool isShowing(int id)
    {
        return emoticons[id] != null;
    }

    public void SetTarget(Transform emoticon, int id)
    {
        emoticons[id] = emoticon;
    }

    public void TextStay()
    {
        textStays = true;
    }
}
