using UnityEngine;

/// <summary>
/// The sound an ice piece makes when it breaks.
/// </summary>
public class IceDestructionAudio : MonoBehaviour
{
}
