using UnityEngine;

/// <summary>
/// A fighter's look and state: its character material and whether it is dead.
/// </summary>
public class CharacterInformation : MonoBehaviour
{
    public bool isDead;

    private Material mCharMaterial;

    public void SetCharMaterial(Material material)
    {
        mCharMaterial = material;
    }
}
