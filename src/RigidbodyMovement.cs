/*
 * Serializable data pairing a rigidbody with a movement curve and a force scale, editable in the
 * Unity inspector.
 */
using UnityEngine;

[System.Serializable]
public class RigidbodyMovement {
	public Rigidbody rigidbody;
	public AnimationCurve movementCurve;
	public float forceMultiplier = 1;
}
