using UnityEngine;

/// <summary>
/// The lever the host pulls to start the match.
/// </summary>
public class HostLeverHandler : MonoBehaviour
{
    public bool leverActive;

    public void SetLeverActive()
    {
        leverActive = true;
    }
}
