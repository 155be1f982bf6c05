using UnityEngine;

/// <summary>
/// Marks a fighter's head.
/// </summary>
public class Head : MonoBehaviour
{
}
