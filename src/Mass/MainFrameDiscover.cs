/*
 * Holds the discover page's search widgets and switches between the discover view and the
 * search-results view. Awake looks up every widget by its path under this transform, so the prefab
 * hierarchy must match those paths. Start then hooks the listeners, and OnDestroy unhooks them.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Mass
{
    public class MainFrameDiscover : MonoBehaviour
    {
        /// <summary>
        /// 输入框
        /// </summary>
        public InputField SearchInput;
        /// <summary>
        /// 搜索按钮
        /// </summary>
        public Button SearchButton;

        /// <summary>
        /// 发现面板
        /// </summary>
        public GameObject FrameDiscover;
        /// <summary>
        /// 搜索面板
        /// </summary>
        public GameObject FrameSearch;

        /// <summary>
        /// 搜索结果
        /// </summary>
        public Text SearchNumText;
        /// <summary>
        /// 搜索数据滚动框
        /// </summary>
        public ScrollViewDiscover SearchScrollView;
        /// <summary>
        /// Reference to one existing row inside the results list's content, found by its path in
        /// FindObjects.
        /// </summary>
        public GameObject SearchScrollInstance;

        /// <summary>
        /// 搜索为空时提示
        /// </summary>
        public GameObject ScrollEmptyHint;

        void Awake()
        {
            FindObjects();
        }
        // Use this for initialization
        void Start()
        {
            AddListener();
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        public void Refresh()
        {
        }

        /// <summary>
        /// 搜索玩家后做的操作
        /// </summary>
        private void ReplySearchFriends()
        {
            // Showing results hides the discover frame first, so only one of the two middle frames
            // is visible at a time.
            FrameDiscover.SetActive(false);
            FrameSearch.SetActive(true);
        }

        /// <summary>
        /// 搜索按钮
        /// </summary>
        public void OnClickSearchBtn()
        {
        }

        void AddListener()
        {
        }

        void RemoveListener()
        {
        }

        void OnDestroy()
        {
            RemoveListener();
        }

        /// <summary>
        /// Each Find path is relative to this object. If a node is renamed in the prefab, Find
        /// returns null and the GetComponent or gameObject access on it throws, so these strings
        /// must change together with the hierarchy.
        /// </summary>
        private void FindObjects()
        {
            SearchInput = transform.Find("img_bg/top/search_panel/img_search_bg/InputField").GetComponent<InputField>();
            SearchButton = transform.Find("img_bg/top/search_panel/btn_search").GetComponent<Button>();
            FrameDiscover = transform.Find("img_bg/mid_discover").gameObject;
            FrameSearch = transform.Find("img_bg/mid_searchresult").gameObject;
            SearchNumText = transform.Find("img_bg/mid_searchresult/txt_searchamount").GetComponent<Text>();
            SearchScrollView = transform.Find("img_bg/mid_searchresult/list_scrollview").GetComponent<ScrollViewDiscover>();
            SearchScrollInstance = transform.Find("img_bg/mid_searchresult/list_scrollview/Viewport/Content/list_tab (1)").gameObject;
            ScrollEmptyHint = transform.Find("img_bg/mid_searchresult/img_list_empty").gameObject;
        }
    }
}
