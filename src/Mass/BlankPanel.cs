/*
 * A clickable panel that closes the MainPanel, if one is found by name, and then closes itself;
 * the click listener is attached in Start, after Awake.
 */
using UnityEngine;
using Mass.Unity.UI;
using UnityEngine.UI;
namespace Mass
{
    public class BlankPanel : MassUIPanel
    {
        // Use this for initialization
        void Awake()
        {
            FindObjects();
        }
        void Start()
        {
            AddListener();
        }

        private void AddListener()
        {
            transform.GetComponent<Button>().onClick.AddListener(OnClickBtn);
        }

        private void OnClickBtn()
        {
            MassLogger.LogDebug("关闭mass");
            if (GameObject.Find("MainPanel") != null)
            {
                // GameObject.Find returns only active objects, so an inactive MainPanel is left as
                // it is.
                GameObject.Find("MainPanel").GetComponent<MainPanel>().Close();
            }
            Close();
        }

        private void FindObjects()
        {

        }
    }
}
