using UnityEngine;

/// <summary>
/// Lookups on transforms.
/// </summary>
public static class TransformExtensions
{
    /// <summary>
    /// The first descendant of that name, searched depth first, or null.
    /// </summary>
    public static Transform FindInChildren(this Transform transform, string name)
    {
        foreach (Transform child in transform)
        {
            if (child.name == name)
            {
                return child;
            }
            Transform found = child.FindInChildren(name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }
}
