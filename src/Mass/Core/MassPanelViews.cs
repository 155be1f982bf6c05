/*
 * Builds the bare object trees that the Mass panels expect, with one Build method per panel, each
 * run on a fresh panel transform. Every path goes through Node, which walks slash-separated names,
 * creates missing children with a RectTransform and adds the listed components, so paths with a
 * shared prefix reuse the same parents. List and Input build the repeated shapes of a player list
 * and a text field. Toggles are joined to ToggleGroups, and row and bubble templates get fixed
 * sizes from the two constants.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Mass.Core
{
    /// <summary>
    /// The views of the Mass panels in their plainest form: the children and UI components that the
    /// panel code finds by path, with the sizes it reads. Templates start hidden.
    /// </summary>
    static class MassPanelViews
    {
        /// <summary>
        /// Row template height; the width is fixed at 400.
        /// </summary>
        const float kRowHeight = 80;
        const float kBubbleHeight = 60;

        public static void BuildBlankPanel(Transform panel)
        {
            // A single Button on the panel root, with no children.
            panel.gameObject.AddComponent<Button>();
        }

        public static void BuildMainPanel(Transform panel)
        {
            Node(panel, "bg/upper/head_bg/head", typeof(Image), typeof(Button));
            Node(panel, "bg/upper/head_bg/flagmask/flag", typeof(Image));
            Node(panel, "bg/upper/name", typeof(Text));
            // The three tab toggles join this group, so turning one on turns the others off.
            ToggleGroup tabs = Node(panel, "bg/bottom", typeof(ToggleGroup)).GetComponent<ToggleGroup>();
            foreach (string tab in new[] { "toggle_friendlist", "toggle_team", "toggle_discover" })
            {
                Node(panel, "bg/bottom/" + tab, typeof(Toggle)).GetComponent<Toggle>().group = tabs;
                Node(panel, "bg/bottom/" + tab + "/Label", typeof(Text));
                Node(panel, "bg/bottom/" + tab + "/Background/Checkmark/Label", typeof(Text));
            }

            Transform friends = Node(panel, "bg/middle/friendlist_group").transform;
            ToggleGroup follow_fans = Node(friends, "togglegroup", typeof(ToggleGroup)).GetComponent<ToggleGroup>();
            foreach (string tab in new[] { "toggle_fans", "toggle_following" })
            {
                Toggle toggle = Node(friends, "togglegroup/" + tab, typeof(Toggle)).GetComponent<Toggle>();
                toggle.group = follow_fans;
                // Following starts on; both toggles are in follow_fans, so turning on fans turns
                // following off.
                toggle.isOn = tab == "toggle_following";
                Node(friends, "togglegroup/" + tab + "/Background/Label", typeof(Text));
                Node(friends, "togglegroup/" + tab + "/Background/Checkmark/Label", typeof(Text));
            }
            // The friend, team and search frames all get the same list structure from List.
            List(friends);

            Transform team = Node(panel, "bg/middle/team_group").transform;
            List(team);
            // Node finds the Content object that List already made, so system_msg sits beside the
            // row template.
            Node(team, "list_Scroll View/Viewport/Content/system_msg").GetComponent<RectTransform>().sizeDelta = new Vector2(400, kBubbleHeight);

            Node(panel, "bg/middle/recommend_group");

            Transform search = Node(panel, "bg/middle/search_group").transform;
            Node(search, "title/btn_search", typeof(Button));
            Input(search, "title/InputField");
            List(search);
            Node(search, "list_Scroll View/Viewport/Content/btn_more", typeof(Button));

            Node(panel, "btn_close", typeof(Button));
        }

        public static void BuildMessagePanel(Transform panel)
        {
            Node(panel, "top/name", typeof(Text));
            Node(panel, "top/btn_operate", typeof(Button));
            foreach (string state in new[] { "Text_follow", "ico_invite", "ico_invited", "ico_join" })
            {
                Node(panel, "top/btn_operate/" + state);
            }
            foreach (string bubble in new[] { "chatpopo", "chatpopo_1", "chatpopo_my" })
            {
                // The three bubble templates share one Content object; each gets the bubble size
                // and a Text child.
                GameObject template = Node(panel, "mid/talk_scrollview/Viewport/Content/" + bubble);
                template.GetComponent<RectTransform>().sizeDelta = new Vector2(400, kBubbleHeight);
                Node(template.transform, "Text", typeof(Text));
            }
            Node(panel, "btm/btn_send", typeof(Button));
            Input(panel, "btm/InputField");
        }

        public static void BuildPersonalPanel(Transform panel)
        {
            Node(panel, "btn_close", typeof(Button));
            Node(panel, "info/name", typeof(Text));
            Node(panel, "info/btn_setting", typeof(Button));
            Node(panel, "setting/btn_photo", typeof(Button));
            Node(panel, "setting/btn_nation", typeof(Button));
            foreach (string frame in new[] { "setting_nation", "setting_profile_photo" })
            {
                Node(panel, frame + "/btn_back", typeof(Button));
                Node(panel, frame + "/btn_ok", typeof(Button));
                // The ScrollRect's content is the Content object below it, which Node creates here
                // or reuses.
                Node(panel, frame + "/Scroll View", typeof(ScrollRect)).GetComponent<ScrollRect>().content =
                    Node(panel, frame + "/Scroll View/Viewport/Content").GetComponent<RectTransform>();
                GameObject template = Node(panel, frame + "/Scroll View/Viewport/Content/Toggle (1)", typeof(Toggle));
                Node(template.transform, "mask/Background", typeof(Image));
                // Hiding the template also hides its mask/Background child.
                template.SetActive(false);
            }
            Node(panel, "gameinfo");
        }

        /// <summary>
        /// A player list with its hidden row template: the row's sub-buttons start hidden.
        /// </summary>
        static void List(Transform frame)
        {
            // The row template belongs to the group on the scroll view, two levels above its
            // Content.
            ToggleGroup rows = Node(frame, "list_Scroll View", typeof(ToggleGroup)).GetComponent<ToggleGroup>();
            GameObject row = Node(frame, "list_Scroll View/Viewport/Content/tog_chatlist_tab", typeof(Toggle));
            row.GetComponent<Toggle>().group = rows;
            row.GetComponent<RectTransform>().sizeDelta = new Vector2(400, kRowHeight);
            Node(row.transform, "name", typeof(Text));
            Node(row.transform, "playing", typeof(Text));
            Node(row.transform, "head_bg/head", typeof(Image));
            Node(row.transform, "head_bg/flagmask/flag", typeof(Image));
            foreach (string button in new[] { "btn_invite", "btn_join", "btn_leave", "btn_follow" })
            {
                // Node returns the GameObject, so each sub-button can be hidden in the same
                // statement.
                Node(row.transform, button, typeof(Button)).SetActive(false);
            }
            Node(row.transform, "ico_invited", typeof(Image)).SetActive(false);
            // Hiding the template hides the whole row; its sub-buttons stay off on their own even
            // once the row is shown.
            row.SetActive(false);
        }

        static void Input(Transform parent, string path)
        {
            // textComponent is linked to the child Text, so typed input is drawn there.
            Node(parent, path, typeof(InputField)).GetComponent<InputField>().textComponent =
                Node(parent, path + "/Text", typeof(Text)).GetComponent<Text>();
        }

        /// <summary>
        /// The object at path under parent, made with the missing objects on the way, with the
        /// given components added.
        /// </summary>
        static GameObject Node(Transform parent, string path, params Type[] components)
        {
            // Example: "bg/upper/name" finds or makes bg, then upper under it, then name; any
            // child that already exists is reused.
            foreach (string name in path.Split('/'))
            {
                // Find with a single name searches only direct children, so each segment looks one
                // level down.
                Transform child = parent.Find(name);
                if (child == null)
                {
                    child = new GameObject(name, typeof(RectTransform)).transform;
                    // worldPositionStays false keeps the new child's local values instead of
                    // adjusting them to hold its world position.
                    child.SetParent(parent, false);
                }
                parent = child;
            }
            foreach (Type component in components)
            {
                // Components are added whether the object is new or reused, so giving a path the
                // same type twice adds it twice where Unity allows that.
                parent.gameObject.AddComponent(component);
            }
            return parent.gameObject;
        }
    }
}
