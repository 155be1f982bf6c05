/*
 * Personal panel frame showing the player's name, read once at Start from MassManager's profile,
 * with a button to the settings frame. SetParentPanel must run before that button is clicked,
 * since its handler uses parent.
 */
using Mass.Core;
using UnityEngine;
using UnityEngine.UI;

namespace Mass.Unity.UI
{
    /// <summary>
    /// The player's own info, with the way to the settings.
    /// </summary>
    class PersonalFrameInfo : MonoBehaviour
    {
        private PersonalPanel parent;

        void Start()
        {
            transform.Find("name").GetComponent<Text>().text = MassManager.Instance.MassUser().GetMyProfile().name;
            transform.Find("btn_setting").GetComponent<Button>().onClick.AddListener(() => parent.SwitchFrame(PersonalPanelFrameType.FrameTypeSettings));
        }

        public void SetParentPanel(PersonalPanel parent)
        {
            this.parent = parent;
        }
    }
}
