using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The cycle of custom maps played in turn.
/// </summary>
public class LevelSelection : MonoBehaviour
{
    public List<CustomMap> customMapCycle = new List<CustomMap>();

    public CustomMap[] GetAllCustomMapsActive()
    {
        return customMapCycle.ToArray();
    }

    //The same maps in a new order
    public void MakeNewWorkshopLevelCycle()
    {
        for (var i = customMapCycle.Count - 1; i > 0; i--)
        {
            var j = Random.Range(0, i + 1);
            (customMapCycle[i], customMapCycle[j]) = (customMapCycle[j], customMapCycle[i]);
        }
    }

    public void RemoveAllLocalMapsFromWorkshopCycle()
    {
        customMapCycle.RemoveAll(m => m.IsLocal);
    }
}
