/*
 * Team member list that feeds MassLoopScrollView from its own copied list instead of a data
 * source. InitScroll stores the members and rebuilds every row; each row's data is a fresh
 * MassUserBase made from one member's ID, Name and Icon.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Mass.Unity.UI.MainPanel
{
    /// <summary>
    /// The team's members, one player row each.
    /// </summary>
    public class ScrollViewTeam : MassLoopScrollView
    {
        private List<TeammateData> dataList = new List<TeammateData>();

        public void SetItemInstance(GameObject item_instance)
        {
            // The component goes on the template first, so each clone carries the
            // MassLoopScrollViewItem that InitItems looks up.
            item_instance.AddComponent<MassUserBaseScrollItem>();
            ItemInstance = item_instance;
        }

        public void SetTopOffset(float offset)
        {
            top_offset_ = offset;
        }

        public void InitScroll(List<TeammateData> datas)
        {
            // Copied, so the rows stay as they are until the next call.
            dataList = new List<TeammateData>(datas);
            FullUpdate();
        }

        protected override int GetDataTotalLength()
        {
            return dataList.Count;
        }

        protected override object GetDataObject(int index)
        {
            MassUserBase user = new MassUserBase();
            user.id.AssignStr(dataList[index].ID);
            user.name = dataList[index].Name;
            user.icon = dataList[index].Icon;
            return user;
        }
    }
}
