/*
 * Returns a GameObject's component of a type, adding one when the object has none; FetchComponent
 * makes the same call under a second name.
 */
using UnityEngine;

/// <summary>
/// Helpers on Unity's own types.
/// </summary>
public static class UnityExtension
{
    public static T GetOrAddComponent<T>(this GameObject gameObject) where T : Component
    {
        T component = gameObject.GetComponent<T>();
        if (component == null)
        {
            component = gameObject.AddComponent<T>();
        }
        return component;
    }

    public static T FetchComponent<T>(this GameObject gameObject) where T : Component
    {
        return gameObject.GetOrAddComponent<T>();
    }
}
