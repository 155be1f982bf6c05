using UnityEngine;

namespace Mass.Unity.UI
{
    /// <summary>
    /// A panel that MassUIManager opens by name; it keeps the argument it was last opened with.
    /// </summary>
    public class MassUIPanel : MonoBehaviour
    {
        private object open_arguments_;

        public void Close()
        {
            Destroy(gameObject);
        }

        /// <summary>
        /// Called each time the panel is opened, after its arguments are set.
        /// </summary>
        public virtual void OnPanelUpdate()
        {
        }

        public object GetOpenArguments()
        {
            return open_arguments_;
        }

        internal void Open(object arg)
        {
            open_arguments_ = arg;
            OnPanelUpdate();
        }
    }
}
