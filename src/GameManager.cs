using UnityEngine;

/// <summary>
/// The game's manager, on the object that also carries the AudioManager.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager Instance { get; private set; }

    void Awake()
    {
        Instance = this;
    }
}
