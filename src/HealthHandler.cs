using UnityEngine;

/// <summary>
/// A fighter's health; at none the fighter dies.
/// </summary>
public class HealthHandler : MonoBehaviour
{
    public float health = 100f;

    public void TakeDamage(float damage)
    {
        health -= damage;
        if (health <= 0f) ForcedDie();
    }

    public void ForcedDie()
    {
        health = 0f;
        GetComponent<CharacterInformation>().isDead = true;
    }
}
