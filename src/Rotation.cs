/*
 * Each frame, turns the character's hip rigidbody about the world up axis toward a point ten units
 * along world +Z or -Z, chosen by lookingRight.
 */
using UnityEngine;

public class Rotation : MonoBehaviour {
	
	public bool lookingRight;
	public float rotationForce;
	private CharacterInformation info;
	private Rigidbody hip;
	private Vector3 targetPosition = Vector3.zero;

	// Use this for initialization
	void Start () {
		info = GetComponent<CharacterInformation> ();
		hip = GetComponentInChildren<Hip> ().GetComponent<Rigidbody> ();
	}

	// Update is called once per frame
	void Update () {
		if (lookingRight) {
			targetPosition = hip.position + Vector3.forward * 10;
		} else {
			targetPosition = hip.position - Vector3.forward * 10;
		}

		// Sideways offset of the target in hip space; it is zero when the target lies on the hip's
		// local z axis, so the torque fades as it lines up.
		float posX = hip.transform.InverseTransformPoint (targetPosition).x;

		hip.AddTorque (Vector3.up * Time.deltaTime * rotationForce * -posX, ForceMode.Acceleration);
	}
}
