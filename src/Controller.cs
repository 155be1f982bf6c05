using UnityEngine;

/// <summary>
/// A fighter's controller.
/// </summary>
public class Controller : MonoBehaviour
{
    public int playerID { get; set; }

    public int global_id { get; set; }

    //Whether this machine controls the fighter
    public bool HasControl { get; set; }

    public void SetCollision(bool collide)
    {
        foreach (var c in GetComponentsInChildren<Collider>(true))
            c.enabled = collide;
    }
}
