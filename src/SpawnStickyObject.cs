using UnityEngine;

public class SpawnStickyObject : MonoBehaviour
{
    public GameObject stickyObject;

    // Use this for initialization
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
    }

    public void Hit(Vector3 position, Quaternion rotation, Rigidbody r, Controller c)
    {
        // The prefab must carry a StickyObject, or Stick is called on null and throws.
        var i = Instantiate(stickyObject, position, rotation).GetComponent<StickyObject>();

        i.Stick(r, rotation, c);
    }
}
