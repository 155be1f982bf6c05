/*
 * Supplies player relations to the looping scroll view base class. InitScroll copies the list,
 * GetDataTotalLength reports its count, and GetData serves entries by index. The static instance
 * is set in Awake and cleared in OnDestroy.
 */
using System.Collections.Generic;

namespace Mass
{
    public class ScrollViewChatPlayer : MassLoopScrollView
    {

        public static ScrollViewChatPlayer instance;
        private List<PlayerRelation> dataList = new List<PlayerRelation>();//实际上的data数据

        private void Awake()
        {
            instance = this;
            base.Awake();
        }
        protected new void Start()
        {
            base.Start();
        }
        public void InitScroll(List<PlayerRelation> datas)
        {
            dataList.Clear();
            ClearItems();
            if (datas == null || datas.Count == 0)
            {
                ResetScrollRect(false);
                return;
            }
            // Entries are copied, so later adds or removes on the caller's list don't reach the
            // view until InitScroll runs again.
            foreach (PlayerRelation data in datas)
            {
                dataList.Add(data);
            }

            InitItems();
        }
        protected override int GetDataTotalLength()
        {
            return dataList.Count;
        }
        public PlayerRelation GetData(int num)
        {
            // An out-of-range index, for example -1, is logged and returns null, so callers must
            // check for null.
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
