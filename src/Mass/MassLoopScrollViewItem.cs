using UnityEngine;

namespace Mass
{
    /// <summary>
    /// A row of a MassLoopScrollView: it is handed its data, then told to show it.
    /// </summary>
    public class MassLoopScrollViewItem : MonoBehaviour
    {
        protected object data;

        public virtual void SetData(object data)
        {
            this.data = data;
        }

        public virtual void Refresh()
        {
        }
    }
}
