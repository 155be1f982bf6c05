using UnityEngine;

namespace Mass
{
    /// <summary>
    /// Holds the invite pop-ups; the one in use can be let go early.
    /// </summary>
    public class MessageHintPanel : MonoBehaviour
    {
        public static MessageHintPanel Instance;

        void Awake()
        {
            Instance = this;
        }

        public void ResetCurUsingInvite()
        {
            foreach (InviteMessagePanel invite in GetComponentsInChildren<InviteMessagePanel>())
            {
                if (invite.IsUsing)
                {
                    invite.ResetPanel();
                }
            }
        }
    }
}
