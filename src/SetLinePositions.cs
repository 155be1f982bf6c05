/*
 * Each frame, this copies the y and z of a set of transforms into a line renderer's points, with x
 * forced to zero. It swaps the line to a damage material while the root's health handler reports
 * damage under 0.1 seconds ago. The character's own material is applied at start, again on a
 * material-change event from the same character, and when the damage swap ends.
 */
using GameRuntime;
using UnityEngine;

public class SetLinePositions : MonoBehaviour
{
    public Transform[] transforms;

    public LineRenderer line;

    private HealthHandler health;

    public Material dmgMat;

    private CharacterInformation char_info_;

    /// <summary>
    /// True while the character material is expected on the line; it makes each material swap
    /// happen once per change.
    /// </summary>
    private bool ishealth = true;

    /// <summary>
    /// Set only when Start subscribes, so OnDestroy unsubscribes only then.
    /// </summary>
    private bool isSubscribed;

    private void Start()
    {
        line = GetComponent<LineRenderer>();

        health = transform.root.GetComponent<HealthHandler>();

        // There is one point per transform, and Update indexes both by the same array.
        line.positionCount = transforms.Length;
        char_info_ = transform.root.GetComponent<CharacterInformation>();

        // Without character info or its material, the line keeps its own material and never
        // listens for changes.
        if (char_info_ == null || char_info_.GetCharMaterial() == null)
        {
            return;
        }

        line.sharedMaterial = char_info_.GetCharMaterial();

        GameEntry.Event.Subscribe(CharacterMaterialChangeEventArgs.EventID, OnCharacterMaterialChange);
        isSubscribed = true;
    }

    private void OnCharacterMaterialChange(object sender, GameFramework.Event.GameEventArgs e)
    {
        // The event is global, so only changes from this root's character info apply.
        if (sender as CharacterInformation == char_info_)
        {
            line.sharedMaterial = char_info_.GetCharMaterial();
        }
    }

    private void Update()
    {
        for (var i = 0; i < transforms.Length; i++)
        {
            line.SetPosition(i, new Vector3(0, transforms[i].position.y, transforms[i].position.z));
        }

        line.enabled = true;
        if (!health)
        {
            return;
        }

        // With sinceDamage still 0.05 next frame, ishealth is false, so the else branch restores
        // the character material, then dmgMat returns.
        if (health.sinceDamage < 0.1f && ishealth)
        {
            ishealth          = false;
            line.sharedMaterial = dmgMat;
        }
        else if (!ishealth)
        {
            ishealth = true;
            if (char_info_ != null && char_info_.GetCharMaterial() != null)
            {
                line.sharedMaterial = char_info_.GetCharMaterial();
            }
        }
    }

    private void OnDestroy()
    {
        if (isSubscribed)
        {
            GameEntry.Event.Unsubscribe(CharacterMaterialChangeEventArgs.EventID, OnCharacterMaterialChange);
        }
    }
}
