using UnityEngine;

/// <summary>
/// Turns obj on once the first frame of this object has passed.
/// </summary>
public class EnableAfterFrame : MonoBehaviour
{
    public GameObject obj;

    void Update()
    {
        obj.SetActive(true);
        enabled = false;
    }
}
