using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RemoveAI : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine (removeMe ());
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Disables child colliders after 2 seconds, then destroys the object 2 seconds later.
	/// </summary>
	IEnumerator removeMe(){
		yield return new WaitForSeconds (2f);
		// Inactive children are not returned, so their colliders stay enabled.
		foreach (Collider col in GetComponentsInChildren<Collider>()) {
			col.enabled = false;
		}
		yield return new WaitForSeconds (2f);
		Destroy (gameObject);
	}
	
}
