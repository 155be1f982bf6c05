using UnityEngine;

/// <summary>
/// The wins of each player slot, as shown.
/// </summary>
public class WinCounterUI : MonoBehaviour
{
    public string[] winTexts = new string[GameManager.k_MAX_PLAYER_COUNT];

    public void RefreshWinTexts()
    {
        var players = MultiplayerManager.Instance.PlayerControllers;
        for (var i = 0; i < winTexts.Length; i++)
            winTexts[i] = players[i] == null ? string.Empty : players[i].GetComponent<CharacterStats>().wins.ToString();
    }
}
