using UnityEngine;

/// <summary>
/// The custom level in the scene.
/// </summary>
public static class WorkshopLevelManager
{
    //What the custom level's objects hang under
    public static GameObject current_map_parent;

    public static void DestoryMap()
    {
        LevelEditor.LevelManager.Instance.ClearLevel();
        Object.Destroy(current_map_parent);
        current_map_parent = null;
    }
}
