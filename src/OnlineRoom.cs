using UnityEngine;

/// <summary>
/// The room where players choose to host or join; it goes back to its start for the next use.
/// </summary>
public class OnlineRoom : MonoBehaviour
{
    public bool wentBack;

    public void GoBack()
    {
        wentBack = true;
    }
}
