using System;
using Mass.Unity.UI;
using UnityEngine;

namespace Mass.Core
{
    /// <summary>
    /// Opens the Mass panels by name. A panel that is not open is built from its view and gets the
    /// panel class of the same name; one that is open is opened again with the new argument.
    /// </summary>
    public class MassUIManager
    {
        public static MassUIManager Instance { get; private set; }

        public static MassUIManager Create()
        {
            Instance = new MassUIManager();
            return Instance;
        }

        public void OpenPanel(string panel_name, object arg)
        {
            GameObject panel = GameObject.Find(panel_name);
            if (panel == null)
            {
                panel = new GameObject(panel_name, typeof(RectTransform));
                switch (panel_name)
                {
                    case "BlankPanel":
                        MassPanelViews.BuildBlankPanel(panel.transform);
                        panel.AddComponent<BlankPanel>();
                        break;
                    case "MainPanel":
                        MassPanelViews.BuildMainPanel(panel.transform);
                        panel.AddComponent<MainPanel>();
                        break;
                    case "MessagePanel":
                        MassPanelViews.BuildMessagePanel(panel.transform);
                        panel.AddComponent<MessagePanel>();
                        break;
                    case "PersonalPanel":
                        MassPanelViews.BuildPersonalPanel(panel.transform);
                        panel.AddComponent<PersonalPanel>();
                        break;
                    default:
                        UnityEngine.Object.Destroy(panel);
                        throw new ArgumentException("Unknown panel " + panel_name);
                }
            }
            panel.GetComponent<MassUIPanel>().Open(arg);
        }
    }
}
