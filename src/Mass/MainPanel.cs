/*
 * Runs the main social panel. It fills in the player's own name, counts, head icon and flag, and
 * switches the middle area between the friend, team and search frames from the bottom tabs. Awake
 * only looks up child objects. Start then attaches the frame components, reads the profile, sets
 * the initial look and wires listeners, so the frames exist before the first tab change shows one.
 * Profile updates from the user module rewrite the header, and Close also closes any PersonalPanel
 * and BlankPanel found in the scene.
 */
using System.Collections.Generic;
using Mass.Core;
using Mass.Interface;
using Mass.StaticData.Flag;
using Mass.StaticData.Icon;
using Mass.Unity.UI;
using Mass.Unity.UI.MainPanel;
using UnityEngine;
using UnityEngine.UI;

namespace Mass
{
    public class MainPanel : MassUIPanel
    {
        Button PlayerHeadBtn;
        Image PlayerHeadIcon;
        Text PlayerNameText;

        ///<summary> 底部几个按钮 </summary>
        public ToggleGroup MainToggleGroup;

        ///<summary> 几个 Frame 对象 </summary>
        public GameObject FrameFriendList;
        public GameObject FrameRecommend;
        public GameObject FrameTeam;
        public GameObject FrameSearch;
        Image NationFlag;

        /// <summary>
        /// 关注/粉丝
        /// </summary>
        Text FollowNumText1;
        Text FollowNumText2;
        Text FanNumText1;
        Text FanNumText2;

        ///<summary> 关闭按钮 </summary>
        public Button CloseBtn;
        private MassMyProfile my_profile;

        /// <summary>
        /// Filled by FindObjects in the order friend, team, discover; ToggleValueChanged relies on
        /// these indices.
        /// </summary>
        public List<Toggle> ListToggles = new List<Toggle>();
        

        // Use this for initialization
        void Awake()
        {
            FindObjects();

        }
        /// <summary>
        /// Start runs after this object's Awake, so every child looked up in FindObjects is already
        /// assigned when these steps use it.
        /// </summary>
        void Start()
        {
            AddFrameComponent();
            my_profile = MassManager.Instance.MassUser().GetMyProfile();
            // Gives the following tab its selected look and the fans tab its unselected look,
            // matching what ChangeFansFollow does for on and off.
            InitShow();
            UpdateMyProfile();
            AddListener();
        }


        void InitShow()
        {
            transform.Find("bg/middle/friendlist_group/togglegroup/toggle_following/Background/Label" ).gameObject.SetActive(false);
            transform.Find("bg/middle/friendlist_group/togglegroup/toggle_following/Background/Checkmark" ).gameObject.SetActive(true);

            transform.Find("bg/middle/friendlist_group/togglegroup/toggle_fans/Background/Label" ).gameObject.SetActive(true);
            transform.Find("bg/middle/friendlist_group/togglegroup/toggle_fans/Background/Checkmark" ).gameObject.SetActive(false);
        }


        void UpdateMyProfile()
        {
            PlayerNameText.text = my_profile.name;
            // Each count is written to both the plain label and the label under the checkmark, so
            // it shows whichever of the two is visible.
            FollowNumText1.text = string.Format("{0}/{0}", my_profile.followsCount.ToString());
            FollowNumText2.text = string.Format("{0}/{0}", my_profile.followsCount.ToString());
            FanNumText1.text = string.Format("{0}/{0}", my_profile.fansCount.ToString());
            FanNumText2.text = string.Format("{0}/{0}", my_profile.fansCount.ToString());
            //头像
            SetPlayericon(my_profile.icon);
            //国旗
            SetNation(my_profile.nation);
        }
        public void SetPlayericon(string icon)
        {
            // Icons load only for keys present in Icon.Data; a null or unknown key leaves the
            // current sprite.
            if(icon != null && Icon.Data.ContainsKey(icon))
            {
                Texture2D texture = MassTool.CreateTextureByPath(string.Format(ImgFmt.PlayerIconFmt, icon));
                // The sprite covers the whole texture, with a centred pivot at 100 pixels per
                // unit.
                PlayerHeadIcon.sprite = Sprite.Create(texture, new Rect(0,0, texture.width, texture.height),
                new Vector2(0.5f, 0.5f), 100);
            }
        }

        public void SetNation(string nation)
        {
            // Same rule as SetPlayericon, keyed by Flag.Data.
            if(nation != null && Flag.Data.ContainsKey(nation))
            {
                Texture2D texture = MassTool.CreateTextureByPath(string.Format(ImgFmt.NationFmt, nation));
                NationFlag.sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height),
                    new Vector2(0.5f, 0.5f), 100);
            }
        }

        private void AddFrameComponent()
        {
            // Runs before AddListener, so the friend frame already carries its component when the
            // first tab change activates it.
            FrameFriendList.AddComponent<MainFrameFriends>();
            FrameSearch.AddComponent<MainFrameSearch>();
            FrameTeam.AddComponent<MainFrameTeam>();
        }

        void AddListener()
        {
            // Clears listeners added by script, so OnClickCloseBtn is not attached twice.
            CloseBtn.onClick.RemoveAllListeners();
            CloseBtn.onClick.AddListener(OnClickCloseBtn);
            for (int i = 0; i < ListToggles.Count; i++)
            {
                ListToggles[i].onValueChanged.AddListener(ToggleValueChanged);
            }
            // Assigning isOn its current value raises no onValueChanged, so the tab is switched
            // off and then on to make ToggleValueChanged run with true and show the friend frame.
            ListToggles[0].isOn = false;
            ListToggles[0].isOn = true;

            PlayerHeadBtn.onClick.AddListener(OnClickHeadIcon);
            List<Toggle> FansFollowTG = new List<Toggle>();
            FansFollowTG.Add(transform.Find("bg/middle/friendlist_group/togglegroup/toggle_following").GetComponent<Toggle>());
            FansFollowTG.Add(transform.Find("bg/middle/friendlist_group/togglegroup/toggle_fans").GetComponent<Toggle>());
            foreach (var item in FansFollowTG)
            {
                // Each lambda captures its own toggle from the foreach, so each toggle restyles
                // only itself on every change, on or off.
                item.onValueChanged.AddListener((bool value) =>
                {
                    ChangeFansFollow(item);
                });
            }

            // Removed in RemoveListener when the panel is destroyed.
            MassManager.Instance.MassUser().ActionProfileUpdate += UpdateMyProfile;
        }

        void ChangeFansFollow(Toggle toggle)
        {
            if(toggle.isOn)
            {
                toggle.transform.Find("Background/Label").gameObject.SetActive(false);
                toggle.transform.Find("Background/Checkmark").gameObject.SetActive(true);
            }
            else
            {
                toggle.transform.Find("Background/Label").gameObject.SetActive(true);
                toggle.transform.Find("Background/Checkmark").gameObject.SetActive(false);
            }
        }

        private void ToggleValueChanged(bool bState)
        {
            // Every tab's look follows its state, so the tab being left is restored too; only the
            // tab turned on switches the frames.
            ListToggles.ForEach(SelectTypeToggle);
            if (bState)
            {
                // Tab order comes from FindObjects: index 0 shows friends, index 1 the team frame,
                // and index 2, the discover tab, shows the search frame; the recommend frame is
                // hidden in every case.
                if (ListToggles[0].isOn)
                {
                    FrameFriendList.SetActive(true);
                    FrameTeam.SetActive(false);
                    FrameRecommend.SetActive(false);
                    FrameSearch.SetActive(false);
                    SelectTypeToggle(ListToggles[0]);
                }
                else if (ListToggles[1].isOn)
                {
                    FrameFriendList.SetActive(false);
                    FrameTeam.SetActive(true);
                    FrameRecommend.SetActive(false);
                    FrameSearch.SetActive(false);
                    SelectTypeToggle(ListToggles[1]);
                }
                else if (ListToggles[2].isOn)
                {
                    FrameFriendList.SetActive(false);
                    FrameTeam.SetActive(false);
                    FrameRecommend.SetActive(false);
                    FrameSearch.SetActive(true);
                    SelectTypeToggle(ListToggles[2]);
                }
            }
        }

        /// <summary>
        /// 选择- 颜色变化
        /// </summary>
        /// <param name="toggle">要选择的标签</param>
        void SelectTypeToggle(Toggle toggle)
        {
            // Off shows the plain label; on hides it and shows the checkmark with its own label.
            toggle.transform.Find("Label").gameObject.SetActive(!toggle.isOn);
            toggle.transform.Find("Background/Checkmark" ).gameObject.SetActive(toggle.isOn);
            toggle.transform.Find("Background/Checkmark/Label" ).gameObject.SetActive( toggle.isOn);

        }


        #region ClickFunc
        //点击关闭主面板按钮
        public void OnClickCloseBtn()
        {
            Close();
        }

        public void Close()
        {
            // Found by name, so only active panels are closed before this one.
            if(GameObject.Find("PersonalPanel") != null)
            {
                MassLogger.LogDebug("销毁信息界面");
                GameObject.Find("PersonalPanel").GetComponent<PersonalPanel>().Close();
            }

            if(GameObject.Find("BlankPanel") != null)
            {
                MassLogger.LogDebug("销毁空白界面");
                GameObject.Find("BlankPanel").GetComponent<BlankPanel>().Close();
            }

            // MassUIPanel's own close runs last, after the child panels are gone.
            base.Close();
        }

        /// <summary>
        /// 对方玩家信息界面不需要展示用户资料
        /// </summary>
        public void OnClickHeadIcon()
        {
            MassLogger.LogDebug("On Click Head Icon");
            // null is passed as the panel argument, unlike the player id that the friend list
            // passes to MessagePanel.
            MassUIManager.Instance.OpenPanel("PersonalPanel",null);
        }
        #endregion
        #region Other
        
        void OnDestroy()
        {
            RemoveListener();
        }

        private void RemoveListener()
        {
            // Removes every listener from the close button and the three tabs, plus the profile
            // subscription, so the user module stops calling UpdateMyProfile on a destroyed panel.
            CloseBtn.onClick.RemoveAllListeners();
            for (int i = 0; i < ListToggles.Count; i++)
            {
                ListToggles[i].onValueChanged.RemoveAllListeners();
            }
            MassManager.Instance.MassUser().ActionProfileUpdate -= UpdateMyProfile;
        }

        void FindObjects()
        {
            //获得自己信息
            PlayerHeadIcon = transform.Find("bg/upper/head_bg/head").GetComponent<Image>();
            PlayerHeadBtn = transform.Find("bg/upper/head_bg/head").GetComponent<Button>();
            PlayerNameText = transform.Find("bg/upper/name").GetComponent<Text>();
            NationFlag = transform.Find("bg/upper/head_bg/flagmask/flag" ).GetComponent<Image>();

            //获取底部标签列表
            MainToggleGroup = transform.Find("bg/bottom").GetComponent<ToggleGroup>();
            var FriendToggle = transform.Find("bg/bottom/toggle_friendlist" ).GetComponent<Toggle>();
            var TeamToggle = transform.Find("bg/bottom/toggle_team" ).GetComponent<Toggle>();
            var RecommenToggle = transform.Find("bg/bottom/toggle_discover" ).GetComponent<Toggle>();
            // Inserting at 0, 1 and 2 assumes the list is empty here; any entries set in the
            // Inspector would be pushed after these three.
            ListToggles.Insert(0, FriendToggle);
            ListToggles.Insert(1, TeamToggle);
            ListToggles.Insert(2, RecommenToggle);

            //获得不同面板
            FrameFriendList = transform.Find("bg/middle/friendlist_group").gameObject;
            FrameTeam = transform.Find("bg/middle/team_group").gameObject;
            FrameRecommend = transform.Find("bg/middle/recommend_group").gameObject;
            FrameSearch = transform.Find("bg/middle/search_group").gameObject;

            //关注/粉丝
            FollowNumText1 = transform.Find("bg/middle/friendlist_group/togglegroup/toggle_following/Background/Label" ).GetComponent<Text>();
            // The Text fields come in pairs, one under the label and one under the checkmark, so
            // UpdateMyProfile can write both.
            FollowNumText2 = transform.Find("bg/middle/friendlist_group/togglegroup/toggle_following/Background/Checkmark/Label" ).GetComponent<Text>();
            FanNumText1 = transform.Find("bg/middle/friendlist_group/togglegroup/toggle_fans/Background/Label" ).GetComponent<Text>();
            FanNumText2 = transform.Find("bg/middle/friendlist_group/togglegroup/toggle_fans/Background/Checkmark/Label" ).GetComponent<Text>();

            CloseBtn = transform.Find("btn_close").GetComponent<Button>();
        }
        #endregion
    }
}
