using UnityEngine;

/// <summary>
/// A way of moving that a fighter can be given.
/// </summary>
public class MovementAbility : MonoBehaviour
{
}
