using UnityEngine;

public class RayCast : MonoBehaviour {

	public float distanceToHit;
	public LayerMask mask;
	public bool hitSomething;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void LateUpdate () {
		RaycastHit hit;

		// Casts up to 50 units along local forward, only against layers in mask.
		Physics.Raycast (transform.position, transform.forward, out hit, 50, mask);

		// With no hit, hit stays default, so its transform is null.
		if (hit.transform) {
			distanceToHit = Vector3.Distance (transform.position, hit.point);
			hitSomething = true;
		} else {
			hitSomething = false;
			// A miss reports the full 50-unit range.
			distanceToHit = 50;
		}
	}
}
