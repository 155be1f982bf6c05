using UnityEngine;

public class RemoveAfterSeconds : MonoBehaviour {

	public float time = 5;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The object is destroyed on the first frame time falls below zero.
		time -= Time.deltaTime;
		if (time < 0) {
			Destroy (gameObject);
		}
	}
}
