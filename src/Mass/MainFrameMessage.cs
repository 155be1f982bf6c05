/*
 * Drives the message screen: a left column with three tabs (system messages, recent chats, friend
 * list) and a right column showing the chosen chat's header, message list and input bar. The three
 * state flags together act as one selected tab. Each OnClick tab handler sets exactly one flag and
 * re-lays out the left column. It then calls SetFrameContent, SetMsgPlayerContent and
 * SetMsgScrollContent in that order, so the lists and header follow the new tab. Awake finds the
 * widgets, and Start opens the system tab, so the screen first appears in that state.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Mass
{
    public class MainFrameMessage : MonoBehaviour
    {
        #region 消息 左侧面板
        /// <summary>
        /// 选项按钮
        /// </summary>
        public Button SystemInfoBtn, RecentChatBtn, FriendListBtn;

        /// <summary>
        /// 滚动框
        /// </summary>
        public ScrollViewChatPlayer ScrollView;

        /// <summary>
        /// 搜索框
        /// </summary>
        public GameObject SearchPanel;

        /// <summary>
        /// 提示箭头
        /// </summary>
        public Transform ChooseHintRecentChat, ChooseHintFriendList;

        /// <summary>
        /// 滚动框空白提示
        /// </summary>
        public GameObject ScollViewEmptyHint;
        #endregion

        #region 消息 右侧面板
        /// <summary>
        /// 当前玩家姓名
        /// </summary>
        public Text CurrentNameText;
        /// <summary>
        /// 当前玩家性别图标
        /// </summary>
        public Image CurrentGenderIcon;
        /// <summary>
        /// 当前玩家游戏名称
        /// </summary>
        public Text CurrentPlayGameText;
        /// <summary>
        /// 当前操作按钮（加入游戏 / 跟随游戏）
        /// </summary>
        public Button CurrentOperateBtn;
        /// <summary>
        /// 当前更多按钮（请求添加好友 / 删除好友 / 拉入黑名单）
        /// </summary>
        public Button CurrentMoreInfoBtn;

        /// <summary>
        /// 消息滚动框
        /// </summary>
        public ScrollViewChat MsgScrollView;

        /// <summary>
        /// 消息输入框
        /// </summary>
        public GameObject MsgBottomFrame;
        /// <summary>
        /// 输入框
        /// </summary>
        public InputField MsgInput;
        /// <summary>
        /// 发送按钮
        /// </summary>
        public Button SendMsgBtn;
        #endregion

        /// <summary>
        /// Exactly one of these three flags is true after any tab click. systemInfoState starts
        /// true to match the tab that Start opens.
        /// </summary>
        private bool systemInfoState = true;
        private bool recentChatState;
        private bool friendListState;

        /// <summary>
        /// Player whose details fill the right header in the chat tabs. When it is null, those tabs
        /// show an empty header.
        /// </summary>
        private PlayerRelation cur_chat_data_ = null;

        /// <summary>
        /// ID of the player the right side is showing. It stays empty until SetPlayerChatContent
        /// sets it, and OnClickOperateBtn refuses to act while it is empty.
        /// </summary>
        private string curChatTargetID = string.Empty;


        void Awake()
        {
            FindObjects();
        }
        // Use this for initialization
        void Start()
        {
            AddListener();
            // Opening the system tab here, after Awake has found the widgets, puts the flags,
            // arrows and header into one consistent starting state.
            OnClickSystemInfoBtn();

        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        public void Refresh()
        {
        }

        private void SetPlayerChatContent(string targetID)
        {
            // Records the new target, then refreshes the header and the message list for whichever
            // tab is open.
            curChatTargetID = targetID;

            SetMsgPlayerContent();
            SetMsgScrollContent();
        }

        /// <summary>
        /// 选项卡按钮切换内容设置
        /// </summary>
        private void SetFrameContent()
        {
            //滚动框内容填充
            if (recentChatState)
            {

            }
            else if (friendListState)
            {
                // Both lists are emptied before the player list is refilled, so rows from the
                // previous tab or chat do not linger beside the new ones.
                ScrollView.ClearItems();
                MsgScrollView.ClearItems();

                SetPlayerScrollContent();
            }
        }

        /// <summary>
        /// 设置Scroll内容
        /// </summary>
        private void SetMsgScrollContent()
        {
            // The message list is cleared whatever the tab, so switching tabs never leaves the
            // previous tab's messages showing.
            MsgScrollView.ClearItems();

            if (systemInfoState)
            {
            }
            else if (recentChatState)
            {
            }
            else if (friendListState)
            {

            }
        }

        /// <summary>
        /// 设置玩家 Scroll 内容
        /// </summary>
        private void SetMsgPlayerContent()
        {
            // The system tab gets a fixed title and hides the gender icon, the game text and both
            // action buttons, since there is no player to describe.
            if (systemInfoState)
            {
                CurrentNameText.text = "系统消息";
                CurrentGenderIcon.gameObject.SetActive(false);
                CurrentPlayGameText.text = string.Empty;
                CurrentOperateBtn.gameObject.SetActive(false);
                CurrentMoreInfoBtn.gameObject.SetActive(false);

            }
            else if (recentChatState || friendListState)
            {
                // With no chosen player, the chat tabs blank every header field, so stale details
                // from an earlier chat are not shown.
                if (cur_chat_data_ != null)
                {

                    //当前聊天玩家状态
                    CurrentNameText.text = cur_chat_data_.Name;
                    CurrentGenderIcon.gameObject.SetActive(true);
                    CurrentPlayGameText.text = cur_chat_data_.GetPlayStateString();
                    CurrentOperateBtn.gameObject.SetActive(true);
                    CurrentMoreInfoBtn.gameObject.SetActive(true);

                }
                else
                {
                    CurrentNameText.text = string.Empty;
                    CurrentGenderIcon.gameObject.SetActive(false);
                    CurrentPlayGameText.text = string.Empty;
                    CurrentOperateBtn.gameObject.SetActive(false);
                    CurrentMoreInfoBtn.gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// 设置 Scroll 内容
        /// </summary>
        private void SetPlayerScrollContent()
        {
        }

        #region 消息
        /// <summary>
        /// 接受玩家聊天内容监听事件
        /// </summary>
        private void ReceiveChatListener()
        {
            SetMsgScrollContent();
        }

        /// <summary>
        /// 发送玩家聊天内容监听事件
        /// </summary>
        private void SendChatListener()
        {
            SetMsgScrollContent();
        }
        #endregion

        void AddListener()
        {
        }

        void RemoveListener()
        {
        }


        #region OnClicks
        public void OnClickSystemInfoBtn()
        {
            systemInfoState = true;
            recentChatState = false;
            friendListState = false;

            // The arrows use 0 degrees around Z for the opened tab and 90 for the others. The
            // system tab opens neither.
            ChooseHintFriendList.localEulerAngles = new Vector3(0, 0, 90);
            ChooseHintRecentChat.localEulerAngles = new Vector3(0, 0, 90);

            ScrollView.gameObject.SetActive(false);
            SearchPanel.SetActive(false);

            // The friend list button sits at y -171 whenever the recent list is closed. The recent
            // chat tab moves it lower, to -620, while that list is open.
            FriendListBtn.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(227.5f, -171);

            // System messages have no one to reply to, so the input bar and both header buttons
            // are hidden.
            MsgBottomFrame.SetActive(false);
            CurrentOperateBtn.gameObject.SetActive(false);
            CurrentMoreInfoBtn.gameObject.SetActive(false);

            SetFrameContent();
            SetMsgPlayerContent();
            SetMsgScrollContent();
        }

        public void OnClickRecentChatBtn()
        {
            systemInfoState = false;
            recentChatState = true;
            friendListState = false;

            ChooseHintFriendList.localEulerAngles = new Vector3(0, 0, 90);
            ChooseHintRecentChat.localEulerAngles = new Vector3(0, 0, 0);

            ScrollView.gameObject.SetActive(true);
            SearchPanel.SetActive(false);
            // The recent list starts at y -142 with a height of 444. This is taller than the
            // friend-list layout (y -269, height 378) because no search panel sits above it here.
            ScrollView.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(19.0f, -142);
            ScrollView.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(415, 444);

            FriendListBtn.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(227.5f, -620);

            MsgBottomFrame.SetActive(true);
            CurrentOperateBtn.gameObject.SetActive(true);
            CurrentMoreInfoBtn.gameObject.SetActive(true);

            SetFrameContent();
            SetMsgPlayerContent();
            SetMsgScrollContent();
        }

        public void OnClickFriendListBtn()
        {
            systemInfoState = false;
            recentChatState = false;
            friendListState = true;

            ChooseHintFriendList.localEulerAngles = new Vector3(0, 0, 0);
            ChooseHintRecentChat.localEulerAngles = new Vector3(0, 0, 90);

            ScrollView.gameObject.SetActive(true);
            // The friend tab shows the search panel and pushes the list down to y -269, shrinking
            // it to 378 high so it fits beneath.
            SearchPanel.SetActive(true);
            ScrollView.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(19.0f, -269);
            ScrollView.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(415, 378);

            FriendListBtn.transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(227.5f, -171);

            MsgBottomFrame.SetActive(true);
            CurrentOperateBtn.gameObject.SetActive(true);
            CurrentMoreInfoBtn.gameObject.SetActive(true);

            // The three refreshes run only after the flags are set, because each one branches on
            // them.
            SetFrameContent();
            SetMsgPlayerContent();
            SetMsgScrollContent();
        }

        /// <summary>
        /// 点击操作按钮
        /// </summary>
        public void OnClickOperateBtn()
        {
            // Nothing can be done without a chosen player, so a null or empty ID is only logged.
            if(string.IsNullOrEmpty(curChatTargetID))
            {
                MassLogger.LogDebug("TargetID is NULL !!!");
                return;
            }
        }

        /// <summary>
        /// 点击更多按钮
        /// </summary>
        public void OnClickMoreInfoBtn()
        {

        }

        /// <summary>
        /// 点击发送按钮
        /// </summary>
        public void OnClickSendMsgBtn()
        {
            
        }
        #endregion

        void OnDestroy()
        {
            RemoveListener();
        }

        /// <summary>
        /// Paths are relative to this object and split between the left "friends" branch and the
        /// right "message" branch. A renamed node makes Find return null, and the GetComponent or
        /// gameObject access that follows throws.
        /// </summary>
        private void FindObjects()
        {
            SystemInfoBtn = transform.Find("friends/system_msg").GetComponent<Button>();
            RecentChatBtn = transform.Find("friends/recent").GetComponent<Button>();
            FriendListBtn = transform.Find("friends/friendlist").GetComponent<Button>();
            ScrollView = transform.Find("friends/list_Scroll View").GetComponent<ScrollViewChatPlayer>();
            SearchPanel = transform.Find("friends/search_panel").gameObject;
            ChooseHintRecentChat = transform.Find("friends/recent/img_triangle");
            ChooseHintFriendList = transform.Find("friends/friendlist/img_triangle (1)");
            ScollViewEmptyHint = transform.Find("friends/img_list_empty").gameObject;

            CurrentNameText = transform.Find("message/top/name").GetComponent<Text>();
            CurrentGenderIcon = transform.Find("message/top/name/gender").GetComponent<Image>();
            CurrentPlayGameText = transform.Find("message/top/playing").GetComponent<Text>();
            CurrentOperateBtn = transform.Find("message/top/btn_operate").GetComponent<Button>();
            CurrentMoreInfoBtn = transform.Find("message/top/btn_more").GetComponent<Button>();
            MsgScrollView = transform.Find("message/mid/talk_scrollview").GetComponent<ScrollViewChat>();
            MsgBottomFrame = transform.Find("message/btm").gameObject;
            MsgInput = transform.Find("message/btm/InputField").GetComponent<InputField>();
            SendMsgBtn = transform.Find("message/btm/btn_send").GetComponent<Button>();
        }
    }
}
