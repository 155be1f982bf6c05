using UnityEngine;

/// <summary>
/// A weapon lying in the map, to be picked up; online it carries the spawn index the match gave it.
/// </summary>
public class WeaponPickUp : MonoBehaviour
{
    public int id;

    //-1: the weapon gives no movement ability
    public int sendTheMovementAbility = -1;

    //Stays in the map when picked up
    public bool unEnding;

    public ushort NetworkSpawnIndex { get; private set; }

    public void InitNetwork(ushort spawnIndex)
    {
        NetworkSpawnIndex = spawnIndex;
    }
}
