/*
 * Supplies player search results to the looping scroll view base class. InitScroll copies the
 * results into a private list, which GetData indexes and whose size GetDataTotalLength reports.
 * Awake publishes the view through the static instance.
 */
using System.Collections.Generic;

namespace Mass
{
    public class ScrollViewDiscover : MassLoopScrollView
    {

        public static ScrollViewDiscover instance;
        private List<PlayerSearch> dataList = new List<PlayerSearch>();//实际上的data数据

        private void Awake()
        {
            instance = this;
            base.Awake();
        }
        protected new void Start()
        {
            base.Start();
        }
        public void InitScroll(List<PlayerSearch> datas)
        {
            // Clearing both the data and the items first makes each call a full replacement; null
            // or empty input resets the scroll rect and builds nothing.
            dataList.Clear();
            ClearItems();
            if (datas == null || datas.Count == 0)
            {
                ResetScrollRect(false);
                return;
            }
            foreach (PlayerSearch data in datas)
            {
                dataList.Add(data);
            }

            InitItems();
        }
        public PlayerSearch GetData(int num)
        {
            // With 3 results, valid indices are 0 to 2; any other index is logged and returns
            // null.
            if (num < 0 || num >= dataList.Count)
            {
                MassLogger.LogError("number : " + num.ToString() + "  is wrong !  can't get data");
                return null;
            }
            return dataList[num];
        }
        protected override int GetDataTotalLength()
        {
            return dataList.Count;
        }
    }
}
