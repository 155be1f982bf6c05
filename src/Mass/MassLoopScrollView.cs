using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Mass
{
    /// <summary>
    /// A list of rows cloned from ItemInstance beside it, one for each data object, stacked
    /// downward from the top offset. The data comes from the data source, or from a subclass.
    /// </summary>
    public class MassLoopScrollView : MonoBehaviour
    {
        public GameObject ItemInstance;

        private IMassLoopScrollDataSource data_source_;
        private Action<GameObject> item_create_;
        private readonly List<GameObject> items_ = new List<GameObject>();
        private ScrollRect scroll_rect_;
        protected float top_offset_;

        protected void Awake()
        {
            scroll_rect_ = GetComponent<ScrollRect>();
        }

        protected void Start()
        {
            InitItems();
        }

        void OnEnable()
        {
            if (ItemInstance != null)
            {
                InitItems();
            }
        }

        public void SetDataSource(IMassLoopScrollDataSource data_source)
        {
            data_source_ = data_source;
        }

        /// <summary>
        /// The listener gets each new row, active, before its data is set.
        /// </summary>
        public void AddItemCreateListener(Action<GameObject> listener)
        {
            item_create_ += listener;
        }

        public void FullUpdate()
        {
            ClearItems();
            InitItems();
        }

        /// <summary>
        /// Feeds the rows again, adding or removing rows as the count changed.
        /// </summary>
        public void RefreshItems()
        {
            InitItems();
        }

        public void ClearItems()
        {
            foreach (GameObject item in items_)
            {
                Destroy(item);
            }
            items_.Clear();
        }

        protected void ResetScrollRect(bool scrollable)
        {
            scroll_rect_.enabled = scrollable;
        }

        protected void InitItems()
        {
            // Rows wake only in an active list, so a hidden list is filled when it is shown.
            if (!gameObject.activeInHierarchy)
            {
                return;
            }
            int count = GetDataTotalLength();
            for (int i = 0; i < count; i++)
            {
                if (i == items_.Count)
                {
                    GameObject item = Instantiate(ItemInstance, ItemInstance.transform.parent);
                    item.SetActive(true);
                    item.transform.localPosition = new Vector3(0, top_offset_ - i * ItemInstance.GetComponent<RectTransform>().rect.height, 0);
                    items_.Add(item);
                    if (item_create_ != null)
                    {
                        item_create_(item);
                    }
                }
                MassLoopScrollViewItem view = items_[i].GetComponent<MassLoopScrollViewItem>();
                view.SetData(GetDataObject(i));
                view.Refresh();
            }
            while (items_.Count > count)
            {
                Destroy(items_[count]);
                items_.RemoveAt(count);
            }
        }

        protected virtual int GetDataTotalLength()
        {
            return data_source_.GetDataCount();
        }

        protected virtual object GetDataObject(int index)
        {
            return data_source_.GetDataObject(index);
        }
    }
}
