// Stand-in for Unity UI: a toggle. A click is setting isOn; a toggle switched on in a group switches
// the group's others off first, then tells its own listeners.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Toggle : MonoBehaviour
    {
        [Serializable]
        public class ToggleEvent : UnityEvent<bool>
        {
        }

        public ToggleEvent onValueChanged = new ToggleEvent();

        [SerializeField]
        private ToggleGroup m_Group;

        [SerializeField]
        private bool m_IsOn;

        public ToggleGroup group
        {
            get { return m_Group; }
            set
            {
                OnDisable();
                m_Group = value;
                OnEnable();
            }
        }

        public bool isOn
        {
            get { return m_IsOn; }
            set
            {
                if (m_IsOn == value)
                {
                    return;
                }
                m_IsOn = value;
                if (m_IsOn && m_Group != null && isActiveAndEnabled)
                {
                    m_Group.NotifyToggleOn(this);
                }
                onValueChanged.Invoke(m_IsOn);
            }
        }

        private void OnEnable()
        {
            if (m_Group != null && isActiveAndEnabled)
            {
                m_Group.toggles.Add(this);
            }
        }

        private void OnDisable()
        {
            if (m_Group != null)
            {
                m_Group.toggles.Remove(this);
            }
        }
    }
}
