using UnityEngine;

/// <summary>
/// Holds a fighter's movement abilities, of which one at a time is on.
/// </summary>
public class SetMovementAbility : MonoBehaviour
{
    public MovementAbility[] abilities;

    public BossHealth bossHealth;

    public void SetAbility(int index)
    {
        Reset();
        abilities[index].enabled = true;
    }

    public void Reset()
    {
        foreach (MovementAbility ability in abilities)
        {
            ability.enabled = false;
        }
    }
}
