using UnityEngine;

/// <summary>
/// A boss's health.
/// </summary>
public class BossHealth : MonoBehaviour
{
}
