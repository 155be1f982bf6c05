/*
 * Holds a fighter's ids and control flag, reads its movement input axes, and toggles its
 * colliders. Each Awake overwrites the static instance, so it names the controller that woke last.
 */
using InControl;
using UnityEngine;

/// <summary>
/// A fighter's controller.
/// </summary>
public class Controller : MonoBehaviour
{
    public static Controller instance;

    private PlayerTwoAxisAction movement_ = new PlayerTwoAxisAction();

    public int playerID { get; set; }

    public int global_id { get; set; }

    //Whether this machine controls the fighter
    public bool HasControl { get; set; }

    void Awake()
    {
        instance = this;
    }

    public float GetPlayerActionsMovementX()
    {
        return movement_.X;
    }

    public float GetPlayerActionsMovementY()
    {
        return movement_.Y;
    }

    public void SetCollision(bool collide)
    {
        // Inactive children are included too.
        foreach (var c in GetComponentsInChildren<Collider>(true))
            c.enabled = collide;
    }
}
