/*
 * Shows a one-to-one chat with a single player: a header with the player's name and one context
 * button, and a scrolling list of message bubbles. Opening the panel passes a player ID through
 * OnPanelUpdate to SetPlayerID. SetPlayerID drops any previous conversation, subscribes to new
 * messages for that player and, by default, rebuilds everything with FullUpdate. Bubbles are
 * cloned from three hidden templates and stacked by AddMessageItem, which also grows the content
 * height; conversation_scroll_item_ keeps the clones so they can be destroyed on reset.
 * UpdateOperateState chooses the header button's meaning, and OnOperateBtnClicked reads it back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Mass;
using Mass.Core;
using Mass.Unity.UI;
using Mass.Unity;
using Mass.Protocol;
using UnityEngine.Events;

namespace Mass.Unity.UI
{
    public class MessagePanel : MassUIPanel
    {
        /// <summary>
        /// Null means no conversation is open. SetPlayerID and OnDestroy use this to decide whether
        /// a listener needs removing.
        /// </summary>
        private string player_id = null;
        private PlayerRelation relationPlayer = null;

        // controls
        #region PlayerChatWindlowControls
        private Text playerNameText;
        private UnityEngine.UI.Button sendButton;
        private Text inputText;

        private UnityEngine.GameObject inviteMessageTemplate;
        private UnityEngine.GameObject otherMessageTemplate;
        private UnityEngine.GameObject myMessageTemplate;
        private GameObject content;

        private Button operateButton;
        private GameObject followObj;
        private GameObject inviteObj;
        private GameObject hasInvitedObj;
        private GameObject joinObj;
        #endregion

        private Conversation conversation_ = null;
        /// <summary>
        /// Bubbles in display order. The last entry is the anchor for placing the next one.
        /// </summary>
        private List<GameObject> conversation_scroll_item_ = new List<GameObject>();

        // Use this for initialization
        void Start()
        {

        }

        void Awake()
        {
            FindObjects();
            // Widgets are found before listeners are added, since AddListener uses sendButton and
            // operateButton.
            AddListener();
        }

        void OnDestroy()
        {
            // Unhooks the conversation listener so a later message does not reach a destroyed
            // panel.
            if (player_id != null)
                MassManager.Instance.MassChat().RemoveConversationNewMessageListener(player_id, OnNewMessage);
        }

        private void AddListener()
        {
            sendButton.onClick.AddListener(OnSendBtnClicked);
            operateButton.onClick.AddListener(OnOperateBtnClicked);
        }

        private void OnSendBtnClicked()
        {
            // The text is read from the InputField's child Text component, not from the InputField
            // itself.
            string input = inputText.text;
            MassManager.Instance.MassChat().SendChat(player_id, input);

            MassLogger.LogDebug("SendText:" + input);
        }

        private void OnOperateBtnClicked()
        {
            MassLogger.LogDebug("ClickBtnOperate");
            // The active icon decides the action, so the button does whatever UpdateOperateState
            // last showed. With the has-invited icon showing, no branch matches and the click does
            // nothing.
            if(followObj.activeSelf)
            {
                MassManager.Instance.RpcServerAddFollow(player_id);
            }
            else if(inviteObj.activeSelf)
            {
                MassManager.Instance.RpcTeamInvite(player_id);
                // The icon swaps to has-invited right away, without waiting for any reply.
                inviteObj.SetActive(false);
                hasInvitedObj.SetActive(true);
            }
            else if(joinObj.activeSelf)
            {
                MassManager.Instance.RpcTeamRequest(player_id);                
            }
        }

        /// <summary>
        /// Hides all four icons, then shows at most one, checked in order: not yet following shows
        /// follow; following but CheckFanIsFriend false shows none; own team exists shows invite;
        /// target has an empty team ID shows invite; otherwise join.
        /// </summary>
        private void UpdateOperateState()
        {
            followObj.SetActive(false);
            inviteObj.SetActive(false);
            hasInvitedObj.SetActive(false);
            joinObj.SetActive(false);

            MassFriends friends_ = MassManager.Instance.MassFriend();
            if (!friends_.CheckFollow(player_id))
            {
                followObj.SetActive(true);
                return;
            }
     

            if (!friends_.CheckFanIsFriend(player_id))
                return;

            MassTeam team_ = MassManager.Instance.MassTeam();
            if(team_.HasTeam())
            {
                inviteObj.SetActive(true);
                return;
            }


            PlayerRelation relation = friends_.GetPlayerData(player_id);
            if (relation.GetTeamId() == String.Empty)
            {
                inviteObj.SetActive(true);
                return;
            }
            joinObj.SetActive(true);

        }

        #region Init methods

        #region Functions
        private void FindObjects()
        {
            playerNameText = transform.Find("top/name").GetComponent<Text>();
            sendButton = transform.Find("btm/btn_send").GetComponent<UnityEngine.UI.Button>();
            inputText = transform.Find("btm/InputField/Text").GetComponent<Text>();

            inviteMessageTemplate = transform.Find("mid/talk_scrollview/Viewport/Content/chatpopo").gameObject;
            // Templates are hidden so they never show as bubbles themselves. Each clone is
            // activated in AddMessageItem.
            inviteMessageTemplate.SetActive(false);
            otherMessageTemplate = transform.Find("mid/talk_scrollview/Viewport/Content/chatpopo_1").gameObject;
            otherMessageTemplate.SetActive(false);
            myMessageTemplate = transform.Find("mid/talk_scrollview/Viewport/Content/chatpopo_my").gameObject;
            myMessageTemplate.SetActive(false);
            content = transform.Find("mid/talk_scrollview/Viewport/Content").gameObject;

            followObj = transform.Find("top/btn_operate/Text_follow").gameObject;
            inviteObj = transform.Find("top/btn_operate/ico_invite").gameObject;
            hasInvitedObj = transform.Find("top/btn_operate/ico_invited").gameObject;
            joinObj = transform.Find("top/btn_operate/ico_join").gameObject;
            operateButton = transform.Find("top/btn_operate").GetComponent<Button>();
        }

       
        #endregion
        #endregion

        public override void OnPanelUpdate()
        {
            // The open arguments are cast with as, so anything that is not a string arrives as a
            // null ID.
            SetPlayerID(GetOpenArguments() as string);
        }

        public void SetPlayerID(string id, bool is_update = true)
        {
            // Switching players first unhooks the old listener and clears the bubbles, so messages
            // for the earlier player stop arriving here.
            if (player_id != null)
                OnPanelReset();

            player_id = id;
            relationPlayer = MassManager.Instance.MassFriend().GetPlayerData(player_id);

            conversation_ = MassManager.Instance.MassChat().GetConversation(player_id);
            MassManager.Instance.MassChat().AddConversationNewMessageListener(player_id, OnNewMessage);
            // Passing is_update as false subscribes without calling FullUpdate, so the header and
            // bubbles are not rebuilt for the new player.
            if (is_update)
                FullUpdate();
        }


        public void OnPanelReset()
        {
            MassManager.Instance.MassChat().RemoveConversationNewMessageListener(player_id, OnNewMessage);
            player_id = null;
            conversation_ = null;
            ResetScrollView();
        }

        /// <summary>
        /// Called both on a player switch and at the start of FullUpdate, so a rebuild never stacks
        /// onto old bubbles.
        /// </summary>
        private void ResetScrollView()
        {
            foreach (var scroll_item in conversation_scroll_item_)
            {
                // Destroys the bubbles, and resets content height to 0 so the next layout starts
                // from the top.
                Destroy(scroll_item);
            }
            conversation_scroll_item_.Clear();
            content.transform.GetComponent<RectTransform>().sizeDelta = new Vector2(content.transform.GetComponent<RectTransform>().sizeDelta.x, 0);
        }

        /// <summary>
        /// Runs for each new message in the subscribed conversation and appends one bubble without
        /// rebuilding the rest.
        /// </summary>
        private void OnNewMessage(ChatMessageData new_chat_msg)
        {
            MassLogger.LogDebug(String.Format("New Message {0}", new_chat_msg.content));
            AddMessageItem(new_chat_msg);
        }
        private void FullUpdate()
        {
            playerNameText.text = relationPlayer.Name;

            ResetScrollView();
            foreach (var chat in conversation_.GetMessageList())
            {
                AddMessageItem(chat);
            }

            UpdateOperateState();
        }

        private void AddMessageItem(ChatMessageData msg_data)
        {
            GameObject instance = null;
            // Messages from the local player always use the own-bubble template, whatever their
            // type. Other players' messages pick a template by type, with invite and request
            // sharing one.
            if (msg_data.fromPlayerId == MassManager.Instance.MassUser().GetMyPlayerID())
            {
                instance = GameObject.Instantiate(myMessageTemplate);
                instance.transform.SetParent(myMessageTemplate.transform.parent, false);
            }
            else
            {
                switch (msg_data.msgType)
                {
                    case ChatMessageType.kChatMessageTypeInvite:
                        instance = GameObject.Instantiate(inviteMessageTemplate);
                        instance.transform.SetParent(inviteMessageTemplate.transform.parent, false);
                        break;
                    case ChatMessageType.kChatMessageTypeRequest:
                        instance = GameObject.Instantiate(inviteMessageTemplate);
                        instance.transform.SetParent(inviteMessageTemplate.transform.parent, false);
                        break;
                    case ChatMessageType.kChatmessageTypeNormal:
                        instance = GameObject.Instantiate(otherMessageTemplate);
                        instance.transform.SetParent(otherMessageTemplate.transform.parent, false);
                        break;
                    default:
                        // Any other type stops here with an exception, before anything is
                        // positioned or added to the list.
                        throw new NotImplementedException("Msg type not implemented");
                }

            }

            float new_y = 0;
            var trans = instance.GetComponent<RectTransform>();

            if (conversation_scroll_item_.Count > 0)
            {
                var prev_instance = conversation_scroll_item_[conversation_scroll_item_.Count - 1];
                var prev_trans = prev_instance.GetComponent<RectTransform>();
                // Each bubble goes below the last one: its y is the previous bubble's y minus the
                // new bubble's height. Example: the first bubble sits at 0, a second bubble 60
                // high goes to -60, and a third 40 high goes to -100.
                new_y = prev_trans.localPosition.y - trans.rect.height;
            }

            instance.SetActive(true);

            if(msg_data.msgType == ChatMessageType.kChatMessageTypeInvite ||
                msg_data.msgType == ChatMessageType.kChatMessageTypeRequest)
            {
                // The message type alone picks the component, so an invite or request sent by the
                // local player also gets the invite item on its own-bubble clone.
                var item = instance.AddComponent<MessageScrollViewInviteItem>();
                item.SetData(msg_data);
                item.Refresh();
            }
            else
            {
                var item = instance.AddComponent<MessageScrollViewItem>();
                item.SetData(msg_data);
                item.Refresh();
            }


            instance.transform.SetLocalPositionY(new_y);

            // content's height
            var content_trans = content.transform.GetComponent<RectTransform>();
            var size = content_trans.sizeDelta;
            // Content grows by each bubble's height so the scroll range covers them all. Starting
            // from 0 after ResetScrollView, bubbles 80 and 60 high bring it to 140.
            size.y += trans.rect.height;
            content_trans.sizeDelta = size;

            conversation_scroll_item_.Add(instance);
        }
    }
}
