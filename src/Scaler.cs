using UnityEngine;

public class Scaler : MonoBehaviour {

	public float speed;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Skips a step only when it would land exactly on zero scale.
		if (transform.localScale + Time.deltaTime * speed * Vector3.one != Vector3.zero) {
			transform.localScale += Time.deltaTime * speed * Vector3.one;
		}
	}
}
