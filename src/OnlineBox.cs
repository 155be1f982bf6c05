using UnityEngine;

/// <summary>
/// The box players step into to go online; it animates once the match is joined.
/// </summary>
public class OnlineBox : MonoBehaviour
{
    public static bool HasJoined { get; private set; }

    public bool animationPlayed;

    public static void Joined()
    {
        HasJoined = true;
    }

    public void PlayBoxAnimation()
    {
        animationPlayed = true;
    }
}
