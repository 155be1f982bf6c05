/*
 * Supplies chat messages to the looping scroll view base class. InitScroll copies the messages
 * into a private list, GetDataTotalLength reports that list's size to the base, and GetData
 * returns entries by index. The static instance set in Awake lets other code reach the view.
 */
using System.Collections.Generic;

namespace Mass
{
    public class ScrollViewChat : MassLoopScrollView
    {

        public static ScrollViewChat instance;
        private List<ChatMessageData> dataList = new List<ChatMessageData>();//实际上的data数据

        private void Awake()
        {
            instance = this;
            base.Awake();
        }
        protected new void Start()
        {
            base.Start();
        }
        public void InitScroll(List<ChatMessageData> datas)
        {
            // Old data and items are cleared first, so a repeat call replaces the list instead of
            // appending to it; a null or empty list calls ResetScrollRect(false) and builds no
            // items.
            dataList.Clear();
            ClearItems();
            if (datas == null || datas.Count == 0)
            {
                ResetScrollRect(false);
                return;
            }
            foreach (ChatMessageData data in datas)
            {
                dataList.Add(data);
            }
          
            InitItems();
        }
        protected override int GetDataTotalLength()
        {
            return dataList.Count;
        }
        public ChatMessageData GetData(int num)
        {
            // An index outside the list, such as 5 when there are 5 messages, is logged and
            // returns null.
            if (num < 0 || num >= dataList.Count)
            {
                MassLogger.LogError("Data num : " + num.ToString() + "  is wrong !!!! Can't get data");
                return null;
            }
            return dataList[num];
        }

        private void OnDestroy()
        {
            instance = null;
        }
    }
}
