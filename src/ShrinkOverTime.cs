/*
 * Scales the object down linearly from its starting scale over secondsToShrink seconds, then
 * destroys it.
 */
using UnityEngine;

public class ShrinkOverTime : MonoBehaviour
{
    private Vector3 localScale;
    public  float   secondsToShrink = 1.0f;
    private float   counter         = 1.0f;

    // Use this for initialization
    private void Start()
    {
        localScale = transform.localScale;
    }

    // Update is called once per frame
    private void Update()
    {
        // With secondsToShrink at 2, counter reaches 0.5 after one second.
        counter -= Time.deltaTime / secondsToShrink;

        transform.localScale = localScale * counter;

        if (counter < 0)
        {
            Destroy(gameObject);
        }
    }
}
