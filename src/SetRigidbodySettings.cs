/*
 * Caps the attached Rigidbody's angular velocity at maxAngular at start, if one exists.
 */
using UnityEngine;

public class SetRigidbodySettings : MonoBehaviour
{
    public float maxAngular;

    private void Start()
    {
        var r = GetComponent<Rigidbody>();

        if (r != null)
        {
            r.maxAngularVelocity = maxAngular;
        }
    }
}
