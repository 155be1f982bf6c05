/*
 * Gives the weapon prefab for an index, filling the list up to that index with placeholder
 * prefabs, so any byte index yields an object.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The weapon prefabs, by weapon index.
/// </summary>
public class WeaponSelectionHandler : MonoBehaviour
{
    public List<GameObject> weapons = new List<GameObject>();

    public GameObject GetWeaponByIndex(byte index)
    {
        // For index 3 with one weapon listed, Weapon1, Weapon2 and Weapon3 are made, and each id
        // is the list position it then takes.
        while (weapons.Count <= index)
        {
            var weapon = PlaceholderPrefab.Create("Weapon" + weapons.Count, typeof(WeaponPickUp), typeof(Rigidbody),
                typeof(ConstantForce));
            weapon.GetComponent<WeaponPickUp>().id = weapons.Count;
            weapons.Add(weapon);
        }

        return weapons[index];
    }
}
