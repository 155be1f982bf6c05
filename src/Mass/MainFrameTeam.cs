/*
 * Shows the team module's teammate list in a ScrollViewTeam added at runtime, and reloads it
 * whenever the team module raises its team-data event.
 */
using Mass.Core;
using Mass.Unity.UI.MainPanel;
using UnityEngine;

namespace Mass
{
    public class MainFrameTeam : MonoBehaviour
    {
        public ScrollViewTeam ScrollRect;

        // Use this for initialization
        void Awake()
        {
            FindObjects();
        }
        void Start()
        {
            RegisterListener();
            Refresh();
        }

        public void Refresh()
        {
            ScrollRect.InitScroll(MassManager.Instance.MassTeam().ListTeammateData);
        }

        void RegisterListener()
        {
            MassManager.Instance.MassTeam().ReplyActionTeamData += Refresh;
        }

        void OnDestroy()
        {
            // Unsubscribes so the team module does not call into a destroyed component.
            MassManager.Instance.MassTeam().ReplyActionTeamData -= Refresh;
        }
        
        void FindObjects()
        {

            //获取预制体
            GameObject MessageListScrollView = GameObject.Find("bg/middle/team_group/list_Scroll View");
            // The scroll view is found by a scene-wide path, not relative to this object, so the
            // team frame must be active in the scene when Awake runs.
            ScrollRect = MessageListScrollView.AddComponent<ScrollViewTeam>();

            GameObject ItemInstance = MessageListScrollView.transform.Find("Viewport/Content/tog_chatlist_tab").gameObject;
            // The row template is hidden and is only handed to ScrollViewTeam.
            ItemInstance.SetActive(false);
            ScrollRect.SetItemInstance( ItemInstance);

            GameObject system_msg = MessageListScrollView.transform.Find("Viewport/Content/system_msg").gameObject;
            // Rows start below the system message: for a 60-unit-high header the offset is -60 -
            // 20 = -80.
            ScrollRect.SetTopOffset(-system_msg.GetComponent<RectTransform>().rect.height - 20);
        }
    }
}
