using System;
using UnityEngine;

/// <summary>
/// Takes the workshop maps the host plays into the map cycle. They are played from where they
/// lie, so none waits for a download.
/// </summary>
public class WorkshopMapsLoader : MonoBehaviour
{
    public static WorkshopMapsLoader Instance { get; private set; }

    private void Awake()
    {
        Instance = this;
    }

    //Returns whether maps must be downloaded first; afterLoad then runs once they are
    public bool NewMapCycleLoaded(ulong[] maps, Action afterLoad = null)
    {
        var cycle = FindObjectOfType<LevelSelection>().customMapCycle;
        cycle.Clear();
        foreach (var id in maps)
            cycle.Add(new CustomMap { MapID = id });
        return false;
    }

    //A map new to the cycle joins it; afterLoaded would run once a download ended
    public void CheckNewWorkshopMaps(ulong id, Action afterLoaded)
    {
        var cycle = FindObjectOfType<LevelSelection>().customMapCycle;
        if (!cycle.Exists(m => m.MapID == id))
            cycle.Add(new CustomMap { MapID = id });
    }
}
