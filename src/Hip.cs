using UnityEngine;

/// <summary>
/// Marks a fighter's hip, the body that turns the fighter.
/// </summary>
public class Hip : MonoBehaviour
{
}
