/*
 * Lists the player's follows or fans in a looping scroll view and serves as that view's data
 * source. The two toggles choose which list from the friend module backs GetDataCount and
 * GetDataObject, then reload the view; picking a row opens a message panel for that player. Start
 * must read the profile before the counts are written, and must choose the list before the scroll
 * view is given this object. The friend module's user-data event refreshes the rows until the
 * component is destroyed.
 */
using Mass.Core;
using Mass.Unity.UI.MainPanel;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;

namespace Mass
{
    public class MainFrameFriends : MonoBehaviour, IMassLoopScrollDataSource
    {
        private Toggle FollowingToogleBtn;
        private Toggle FansTooglBtn;
        private Text FollowingText;
        private Text FansText;
        private ToggleGroup PlayerTG;

        public MassLoopScrollView ScrollComp;
        public GameObject ScrollView;
        public GameObject ItemInstance; //项目预制体
        enum DataSourceType
        {
            DataSourceTypeFollow,
            DataSourceTypeFans,
        }
        DataSourceType data_type;

        private List<PlayerRelation> data;
        public MassMyProfile myProfile = null;

        // Use this for initialization
        void Awake()
        {
            FindObjects();
        }
        void Start()
        {
            myProfile = MassManager.Instance.MassUser().GetMyProfile();
            // The list is chosen before AddComponents hands this object to the scroll view, so
            // data is already set whenever the view calls GetDataCount.
            SwitchDataSource(DataSourceType.DataSourceTypeFollow);
            AddEventListener();
            AddComponents();
            UpdateMyProfile();
            AddListener();
            // Clears any selection in the list's toggle group, so no row starts highlighted.
            PlayerTG.SetAllTogglesOff();
        }

        private void AddEventListener()
        {
            FollowingToogleBtn.onValueChanged.AddListener(
                (bool enabled) =>
                {
                    // onValueChanged also fires for the toggle being turned off; returning here
                    // means only the newly chosen toggle switches and reloads the list.
                    if (!enabled)
                        return;
                    SwitchDataSource(DataSourceType.DataSourceTypeFollow);
                    UpdateScrollView();
                });

            FansTooglBtn.onValueChanged.AddListener(
                (bool enabled) =>
                {
                    if (!enabled)
                        return;
                    SwitchDataSource(DataSourceType.DataSourceTypeFans);
                    UpdateScrollView();
                });
        }

        private void UpdateScrollView()
        {
            ScrollComp.FullUpdate();
            // Turns off every row toggle after the reload, so a selection from the previous list
            // does not carry over.
            PlayerTG.SetAllTogglesOff();
        }

        private void AddComponents()
        {
            ScrollComp = ScrollView.AddComponent<MassLoopScrollView>();
            // The template row gets its own item component and click listener; rows that the
            // scroll view creates get the same listener through OnItemCreate.
            ItemInstance.AddComponent<MassPlayerRelationScrollItem>().AddItemOnListener(OnScrollItemOn);
            ScrollComp.ItemInstance = ItemInstance;
            ScrollComp.SetDataSource(this);
            ScrollComp.AddItemCreateListener(OnItemCreate);
        }

        void OnItemCreate(GameObject game_obj)
        {
            game_obj.GetComponent<MassPlayerRelationScrollItem>().AddItemOnListener(OnScrollItemOn);
        }

        /// <summary>
        /// 左键选择的响应函数
        /// </summary>
        /// <param name="player_id">参数是玩家列表中选择的玩家ID</param>
        void OnScrollItemOn(string player_id)
        {
            MassUIManager.Instance.OpenPanel("MessagePanel",player_id);
        }

        /// <summary>
        /// 更新 自身 粉丝、关注数
        /// </summary>
        private void UpdateMyProfile()
        {
            // Both placeholders take the same argument, so a follows count of 12 shows as
            // "(12/12)".
            FollowingText.text = string.Format("({0}/{0})",myProfile.followsCount);
            FansText.text = string.Format("({0}/{0})", myProfile.fansCount);
        }

        private void RefreshScroll()
        {
            List<PlayerRelation> playerArray = new List<PlayerRelation>();
        }

        public void OnClickStateBtn()
        {
        }

        public void OnClickSearchBtn()
        {
        }

        private void FindObjects()
        {
            FollowingText = transform.Find("togglegroup/toggle_following/Background/Label").GetComponent<Text>();
            FansText = transform.Find("togglegroup/toggle_fans/Background/Label").GetComponent<Text>();
            FollowingToogleBtn = transform.Find("togglegroup/toggle_following").GetComponent<Toggle>();
            FansTooglBtn = transform.Find("togglegroup/toggle_fans").GetComponent<Toggle>();
            ScrollView = transform.Find("list_Scroll View").gameObject;
            ItemInstance = transform.Find("list_Scroll View/Viewport/Content/tog_chatlist_tab").gameObject;
            PlayerTG = transform.Find("list_Scroll View").GetComponent<ToggleGroup>();
        }

        void SwitchDataSource(DataSourceType ds_type)
        {
            // The chosen list is read from the friend module at switch time; the default case
            // cannot be reached with the two enum values above.
            data_type = ds_type;
            switch(data_type)
            {
                case DataSourceType.DataSourceTypeFans:
                    data = MassManager.Instance.MassFriend().GetFansData();
                    break;
                case DataSourceType.DataSourceTypeFollow:
                    data = MassManager.Instance.MassFriend().GetFollowData();
                    break;
                default:
                    throw new NotImplementedException("DataSource type not implements");
            }

        }

        public int GetDataCount()
        {
            return data.Count;
        }

        public object GetDataObject(int index)
        {
            // The index goes straight to the list, so it must be below GetDataCount.
            return data[index];
        }

        public void UpdateScrollData()
        {
            // Called by the friend module's user-data event; it refreshes the existing rows,
            // whereas a toggle switch uses FullUpdate.
            ScrollComp.RefreshItems();
        }

        private void AddListener()
        {
            MassManager.Instance.MassFriend().ReplyActionUserDataChange += UpdateScrollData;
        }
        void OnDestroy()
        {
            // Unsubscribes, so the friend module stops calling into this destroyed component.
            MassManager.Instance.MassFriend().ReplyActionUserDataChange -= UpdateScrollData;
        }
    }
}
