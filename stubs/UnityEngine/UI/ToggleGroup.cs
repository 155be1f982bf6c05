// Stand-in for Unity UI: a group in which at most one toggle is on.
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class ToggleGroup : MonoBehaviour
    {
        internal readonly List<Toggle> toggles = new List<Toggle>();

        internal void NotifyToggleOn(Toggle toggle)
        {
            foreach (Toggle other in toggles.ToArray())
            {
                if (other != toggle)
                {
                    other.isOn = false;
                }
            }
        }

        public void SetAllTogglesOff()
        {
            foreach (Toggle toggle in toggles.ToArray())
            {
                toggle.isOn = false;
            }
        }
    }
}
