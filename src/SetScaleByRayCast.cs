/*
 * Every frame after Update, the object's local z scale is set to the RayCast component's hit
 * distance, keeping x and y.
 */
using UnityEngine;

public class SetScaleByRayCast : MonoBehaviour
{
    private RayCast rayCast;

    // Use this for initialization
    private void Start()
    {
        rayCast = GetComponent<RayCast>();
    }

    private void LateUpdate()
    {
        transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y,
            rayCast.distanceToHit);
    }
}
