using UnityEngine;

/// <summary>
/// A fighter's health; at none the fighter dies.
/// </summary>
public class HealthHandler : MonoBehaviour
{
    public float health = 100f;

    /// <summary>
    /// Seconds since the last damage.
    /// </summary>
    public float sinceDamage = float.PositiveInfinity;

    void Update()
    {
        sinceDamage += Time.deltaTime;
    }

    public void TakeDamage(float damage)
    {
        sinceDamage = 0f;
        health -= damage;
        if (health <= 0f) ForcedDie();
    }

    public void ForcedDie()
    {
        health = 0f;
        GetComponent<CharacterInformation>().isDead = true;
    }
}
