using UnityEngine;

/// <summary>
/// A fighter's health.
/// </summary>
public class HealthHandler : MonoBehaviour
{
    /// <summary>
    /// Seconds since the last damage.
    /// </summary>
    public float sinceDamage = float.PositiveInfinity;

    void Update()
    {
        sinceDamage += Time.deltaTime;
    }
}
