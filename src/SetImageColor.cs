/*
 * Keeps a UI Image's color matched to the material color of the CharacterInformation on its root,
 * set in Awake and again on each material-change event.
 */
using GameFramework.Event;
using GameRuntime;
using UnityEngine;
using UnityEngine.UI;

public class SetImageColor : MonoBehaviour
{
    CharacterInformation char_info_;

    Image image_;

    void Awake()
    {
        char_info_ = transform.root.GetComponent<CharacterInformation>();
        image_ = GetComponent<Image>();

        image_.color = char_info_.GetCharMaterial().color;

        GameEntry.Event.Subscribe(CharacterMaterialChangeEventArgs.EventID, OnCharacterMaterialChange);

    }

    void OnCharacterMaterialChange(object sender, GameEventArgs e)
    {
        // Events from other characters are ignored.
        if (sender as CharacterInformation == char_info_)
        {
            image_.color = char_info_.GetCharMaterial().color;
        }
    }

    private void OnDestroy()
    {
        // Unsubscribes so the event no longer calls a destroyed component.
        GameEntry.Event.Unsubscribe(CharacterMaterialChangeEventArgs.EventID, OnCharacterMaterialChange);
    }

}
