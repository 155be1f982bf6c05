using UnityEngine;

/// <summary>
/// A fighter's controller.
/// </summary>
public class Controller : MonoBehaviour
{
}
