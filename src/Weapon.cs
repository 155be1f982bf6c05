using UnityEngine;

/// <summary>
/// A weapon of the level editor's objects; the pick-up it leaves when dropped.
/// </summary>
public class Weapon : MonoBehaviour
{
    public GameObject weaponDrop;
}
