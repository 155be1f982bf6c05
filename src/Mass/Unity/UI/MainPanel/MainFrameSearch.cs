/*
 * Searches players by name and shows the results in a looping scroll view that reads straight from
 * the friend module's search data. The search button sends the typed name to the server, and when
 * the reply event fires the view is fully rebuilt. Each created row is put in follow mode, and its
 * button sends a follow request for that player. Awake prepares the template row before Start
 * wires the listeners and the scroll view.
 */
using Mass.Core;
using Mass.Unity.UI;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace Mass.Unity.UI.MainPanel
{
    class MainFrameSearch : MonoBehaviour, IMassLoopScrollDataSource
    {
        public MassLoopScrollView ScrollComp;
        public GameObject ScrollView;
        public GameObject ItemInstance; //项目预制体
        Button SearchButton;
        Text SearchName;
        List<MassUserBase> data;
        Button MoreButton;
        Button JoinButton;

        // Use this for initialization
        void Awake()
        {
            FindObjects();
            PatchElementState();
        }

        private void PatchElementState()
        {
            MoreButton.gameObject.SetActive(false);
            // Sets the template row up for search results: join hidden, follow shown and its
            // toggle off.
            ItemInstance.transform.Find("btn_join").gameObject.SetActive(false);
            ItemInstance.transform.Find("btn_follow").gameObject.SetActive(true);
            ItemInstance.GetComponent<Toggle>().isOn = false;
        }

        void Start()
        {
            AddEventListener();
            AddComponents();
        }

        private void AddEventListener()
        {
            SearchButton.onClick.AddListener(OnClickSearchBtn);
            // The reply event rebuilds the list; OnDestroy removes this handler.
            MassManager.Instance.MassFriend().ReplyActionFriendSearch += UpdateScrollView;
        }

        private void UpdateScrollView()
        {
            ScrollComp.FullUpdate();
        }

        void OnDestroy()
        {
            MassManager.Instance.MassFriend().ReplyActionFriendSearch -= UpdateScrollView;
        }

        private void AddComponents()
        {
            ScrollComp = ScrollView.AddComponent<MassLoopScrollView>();
            ItemInstance.AddComponent<MassUserBaseScrollItem>().AddItemOnListener(OnScrollItemOn);
            ScrollComp.ItemInstance = ItemInstance;
            ScrollComp.SetDataSource(this);
            ScrollComp.AddItemCreateListener(OnItemCreate);
        }

        void OnItemCreate(GameObject game_obj)
        {
            MassUserBaseScrollItem sub_item = game_obj.GetComponent<MassUserBaseScrollItem>();
            sub_item.AddItemOnListener(OnScrollItemOn);
            // Follow mode and the follow listener are set on each created row, not on the
            // template, whose component only gets the click listener.
            sub_item.SwitchSubButtonMode(SubButtonMode.SubButtonModeFollow);
            sub_item.AddSubButtonListener(OnFollow);
        }

        /// <summary>
        /// 左键选择的响应函数
        /// </summary>
        /// <param name="player_id">参数是玩家列表中选择的玩家ID</param>
        void OnScrollItemOn(string player_id)
        {
        }

        void OnFollow(string player_id)
        {
            MassManager.Instance.RpcServerAddFollow(player_id);
        }

        public void OnClickStateBtn()
        {
        }

        public void OnClickSearchBtn()
        {
            // Reads the InputField's displayed Text child; the name goes to the server as typed,
            // even when it is empty.
            string search_name = SearchName.text;
            MassManager.Instance.MassFriend().RpcServerFriendSearchByName(search_name);
        }

        private void FindObjects()
        {
            SearchButton = transform.Find("title/btn_search").GetComponent<Button>();
            SearchName = transform.Find("title/InputField/Text").GetComponent<Text>();
            ScrollView = transform.Find("list_Scroll View").gameObject;
            ItemInstance = transform.Find("list_Scroll View/Viewport/Content/tog_chatlist_tab").gameObject;
            MoreButton = transform.Find("list_Scroll View/Viewport/Content/btn_more").GetComponent<Button>();
        }

        public int GetDataCount()
        {
            // Count and items come from the friend module on each call, so no copy is kept here;
            // an index must be below this count.
            return MassManager.Instance.MassFriend().GetSearchDataCount();
        }

        public object GetDataObject(int index)
        {
            // Each search result is unwrapped to its user base, which is the object the rows
            // receive.
            return MassManager.Instance.MassFriend().GetSearchDataAtIndex(index).GetUserBase();
        }
    }
}
