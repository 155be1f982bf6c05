using GameRuntime;
using UnityEngine;

/// <summary>
/// A fighter's state: whether it is dead, and the material its lines and UI are drawn in.
/// </summary>
public class CharacterInformation : MonoBehaviour
{
    public bool isDead;

    [SerializeField]
    private Material char_material_;

    public Material GetCharMaterial()
    {
        return char_material_;
    }

    public void SetCharMaterial(Material material)
    {
        char_material_ = material;
        GameEntry.Event.Fire(this, new CharacterMaterialChangeEventArgs());
    }
}
