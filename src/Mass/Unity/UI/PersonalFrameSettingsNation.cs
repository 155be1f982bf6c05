/*
 * Nation picker of the personal panel. Awake finds a template toggle under the scroll view's
 * content; Start clones it once per flag in Flag.Data, gives each clone a sprite built from that
 * flag's icon image, and records the flag when its toggle turns on. Confirm writes the chosen flag
 * to the local profile, sends it through MassManager, fires the profile update, then returns to
 * the settings frame.
 */
using Mass.Core;
using Mass.StaticData.Flag;
using UnityEngine;
using UnityEngine.UI;

namespace Mass.Unity.UI
{
    /// <summary>
    /// One toggle per flag; confirming a picked one changes the player's nation.
    /// </summary>
    class PersonalFrameSettingsNation : MonoBehaviour
    {
        private PersonalPanel parent;
        private ScrollRect ScrollView;
        private GameObject ItemInstance;

        /// <summary>
        /// Stays empty until some toggle turns on, so confirming with nothing picked only goes
        /// back.
        /// </summary>
        string SelectNation = string.Empty;

        void Awake()
        {
            ItemInstance = transform.Find("Scroll View/Viewport/Content/Toggle (1)").gameObject;
            ScrollView = transform.Find("Scroll View").GetComponent<ScrollRect>();
        }

        void Start()
        {
            transform.Find("btn_back").GetComponent<Button>().onClick.AddListener(() => parent.SwitchFrame(PersonalPanelFrameType.FrameTypeSettings));
            transform.Find("btn_ok").GetComponent<Button>().onClick.AddListener(OnClickConfirm);
            foreach (FlagItem item in Flag.Data.Values)
            {
                GameObject instance = Instantiate(ItemInstance, ScrollView.content);
                instance.SetActive(true);
                Texture2D texture = MassTool.CreateTextureByPath(string.Format(ImgFmt.NationFmt, item.icon));
                // The sprite spans the whole texture, with a centred pivot at 100 pixels per unit.
                instance.transform.Find("mask/Background").GetComponent<Image>().sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f), 100.0f);
                Toggle toggle = instance.GetComponent<Toggle>();
                // The lambda captures this iteration's item, and foreach gives each iteration its
                // own variable, so each toggle records its own flag.
                toggle.onValueChanged.AddListener((bool isOn) =>
                {
                    if (isOn)
                    {
                        SelectNation = item.flag;
                    }
                });
            }
        }

        public void SetParentPanel(PersonalPanel parent)
        {
            this.parent = parent;
        }

        void OnClickConfirm()
        {
            if (!string.IsNullOrEmpty(SelectNation))
            {
                MassManager.Instance.MassUser().GetMyProfile().nation = SelectNation;
                MassManager.Instance.RpcChangeNation(SelectNation);
                MassManager.Instance.MassUser().UpdateProfileAction();
            }
            parent.SwitchFrame(PersonalPanelFrameType.FrameTypeSettings);
        }
    }
}
