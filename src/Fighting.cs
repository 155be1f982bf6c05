using UnityEngine;

/// <summary>
/// A fighter's weapon in hand and the movement ability a weapon gives it.
/// </summary>
public class Fighting : MonoBehaviour
{
    //-1: no weapon, no ability
    public int weaponId = -1;
    public int movementAbility = -1;

    public void PickUpWeapon(int id, GameObject weapon)
    {
        weaponId = id;
    }

    public void SetMovementAbility(int ability)
    {
        movementAbility = ability;
    }
}
