/*
 * Plain per-fighter counters that each start at zero; the class has no methods, so it only holds
 * values written into its public fields.
 */
using UnityEngine;

/// <summary>
/// A fighter's match statistics.
/// </summary>
public class CharacterStats : MonoBehaviour
{
    public int wins;
    public int kills;
    public int deaths;
    public int suicides;
    public int falls;
    public int crownSteals;
    public int bulletsHit;
    public int bulletsMissed;
    public int bulletsShot;
    public int blocks;
    public int punchesLanded;
    public int weaponsPickedUp;
    public int weaponsThrown;
}
