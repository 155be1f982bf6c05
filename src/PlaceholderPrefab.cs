using System;
using UnityEngine;

/// <summary>
/// Prefabs whose assets are not in the project: blank objects carrying the components their
/// users fetch, kept under an inactive root so that, like prefab assets, they take no part in the
/// scene until instantiated.
/// </summary>
public static class PlaceholderPrefab
{
    private static GameObject sRoot;

    public static GameObject Create(string name, params Type[] components)
    {
        if (sRoot == null)
        {
            sRoot = new GameObject("Prefabs");
            sRoot.SetActive(false);
        }

        var prefab = new GameObject(name);
        prefab.transform.SetParent(sRoot.transform, false);
        foreach (var type in components)
            prefab.AddComponent(type);
        return prefab;
    }
}
