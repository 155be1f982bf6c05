// Stand-in for the Unity engine: a component that can be enabled and disabled.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        private bool m_Enabled = true;

        /// <summary>Set while OnEnable has been sent and OnDisable has not followed.</summary>
        internal bool enableCalled;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value)
                {
                    return;
                }
                m_Enabled = value;
                if (destroyed || owner == null || !owner.activeInHierarchy)
                {
                    return;
                }
                if (value)
                {
                    EngineLoop.Awaken(this);
                }
                else
                {
                    EngineLoop.Disable(this, false);
                }
            }
        }

        public bool isActiveAndEnabled
        {
            get { return m_Enabled && owner != null && owner.activeInHierarchy; }
        }

        internal void SetEnabledState(bool value)
        {
            m_Enabled = value;
        }
    }
}
