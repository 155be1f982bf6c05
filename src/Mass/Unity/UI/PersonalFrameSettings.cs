/*
 * Settings frame whose photo and nation buttons switch the parent panel's frame. The listeners
 * read parent only when clicked, so SetParentPanel may come after Start but must come before any
 * click.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Mass.Unity.UI
{
    /// <summary>
    /// The settings, leading to the photo and nation choices.
    /// </summary>
    class PersonalFrameSettings : MonoBehaviour
    {
        private PersonalPanel parent;

        void Start()
        {
            transform.Find("btn_photo").GetComponent<Button>().onClick.AddListener(() => parent.SwitchFrame(PersonalPanelFrameType.FrameTypeSettingsPhoto));
            transform.Find("btn_nation").GetComponent<Button>().onClick.AddListener(() => parent.SwitchFrame(PersonalPanelFrameType.FrameTypeSettingsNation));
        }

        public void SetParentPanel(PersonalPanel parent)
        {
            this.parent = parent;
        }
    }
}
