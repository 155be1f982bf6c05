using InControl;
using UnityEngine;

/// <summary>
/// A fighter's controller.
/// </summary>
public class Controller : MonoBehaviour
{
    public static Controller instance;

    private PlayerTwoAxisAction movement_ = new PlayerTwoAxisAction();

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
}
