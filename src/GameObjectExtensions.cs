using UnityEngine;

/// <summary>
/// Helpers on game objects.
/// </summary>
public static class GameObjectExtensions
{
    //The component of type T on the object, added if there is none
    public static T FetchComponent<T>(this GameObject gameObject) where T : Component
    {
        var component = gameObject.GetComponent<T>();
        return component != null ? component : gameObject.AddComponent<T>();
    }
}
