/*
 * A profile-photo picker frame. On Awake it finds its buttons, scroll view and a template toggle
 * by fixed child paths. On Start it wires the buttons and builds one toggle per entry in
 * Icon.Data, loading each icon texture from a formatted path into a sprite. Turning a toggle on
 * stores that item's name as the pending choice. Confirm writes it to the profile, sends
 * RpcChangeIcon and calls UpdateProfileAction, and both confirm and back return the parent to the
 * settings frame, so SetParentPanel must run before any click.
 */
using Mass.Core;
using Mass.StaticData.Icon;
using UnityEngine;
using UnityEngine.UI;

namespace Mass.Unity.UI
{
	class PersonalFrameSettingsPhoto : MonoBehaviour
	{
        private PersonalPanel parent;
        private Button BackButton;
        private Button ConfirmButton;
        private ScrollRect ScrollView;
        private GameObject ItemInstance;

        string SelectIcon = string.Empty;

        private static int IconPerLine = 5;

        void Awake()
        {
            FindObjects();
        }

        void Start()
        {
            AddListener();
            UpdateIcon();
        }

        public void SetParentPanel(PersonalPanel parent)
        {
            this.parent = parent;
        }
        void FindObjects()
        {
            BackButton = transform.Find("btn_back").GetComponent<Button>();
            ConfirmButton = transform.Find("btn_ok").GetComponent<Button>();
            ItemInstance = transform.Find("Scroll View/Viewport/Content/Toggle (1)").gameObject;
            ScrollView = transform.Find("Scroll View").GetComponent<ScrollRect>();
        }

        void AddListener()
        {
            BackButton.onClick.AddListener(OnClickBack);
            ConfirmButton.onClick.AddListener(OnClickConfirm);
        }

        void OnClickBack()
        {
            parent.SwitchFrame(PersonalPanelFrameType.FrameTypeSettings);
        }

        void OnClickConfirm()
        {
            // With no choice made, nothing is written or sent, but the frame still switches back.
            if (!string.IsNullOrEmpty(SelectIcon))
            {
                MassManager.Instance.MassUser().GetMyProfile().icon = SelectIcon;
                MassManager.Instance.RpcChangeIcon(SelectIcon);
                MassManager.Instance.MassUser().UpdateProfileAction();
            }
            parent.SwitchFrame(PersonalPanelFrameType.FrameTypeSettings);
        }

        void UpdateIcon()
        {
            // Existing children of the content are unparented, not destroyed, before the new items
            // are added.
            ScrollView.content.DetachChildren();

            foreach (IconItem item in Icon.Data.Values)
            {
                GameObject instance = GameObject.Instantiate(ItemInstance);
                // The clone is made visible whatever the template's own active state.
                instance.SetActive(true);

                string icon_fullpath = string.Format(ImgFmt.PlayerIconFmt, item.icon);
                Texture2D temp_texture = MassTool.CreateTextureByPath(icon_fullpath);
                // The sprite spans the whole texture, with a centred pivot at 100 pixels per unit.
                instance.transform.Find("mask/Background").GetComponent<Image>().sprite = Sprite.Create(temp_texture, new Rect(0, 0, temp_texture.width, temp_texture.height), new Vector2(0.5f, 0.5f), 100.0f);

                instance.transform.SetParent(ScrollView.content.transform);
                Toggle toggle = instance.GetComponent<Toggle>();
                toggle.isOn = false;
                // The lambda captures this iteration's toggle and item. The choice is keyed by
                // item.name, while the texture path above uses item.icon.
                toggle.onValueChanged.AddListener((bool isOn) => OnSelectIcon(toggle, item.name));

            }
        }

        /// <summary>
        /// Only an on-state with a name found in Icon.Data updates the choice; turning a toggle off
        /// keeps the previous value.
        /// </summary>
        void OnSelectIcon(Toggle toggle, string icon)
        {
            if (toggle.isOn && Icon.Data.ContainsKey(icon))
            {
                SelectIcon = icon;
            }
        }
    }
}
