using UnityEngine;

/// <summary>
/// An object that sticks to the body it hits.
/// </summary>
public class StickyObject : MonoBehaviour
{
    public void Stick(Rigidbody r, Quaternion rotation, Controller c)
    {
        transform.SetParent(r.transform, true);
        transform.rotation = rotation;
    }
}
