/*
 * Opens the main Mass panel from the button on this object, and hides the object in Start when the
 * feature is disabled.
 */
using Mass.Interface;
using UnityEngine;
using UnityEngine.UI;

namespace Mass
{
    [RequireComponent(typeof(Button))]
    public class OpenMassUI : MonoBehaviour
    {
        private Button mButton;

        private void Start()
        {
            mButton = gameObject.GetComponent<Button>();
            if (mButton == null)
            {
                MassLogger.LogError("Need button component !!!");
                return;
            }

            // The listener is still attached when the object is hidden, so OnClickBtn checks the
            // setting again.
            if (!GlobalSetting.EnableMass) gameObject.SetActive(false);
            mButton.onClick.AddListener(OnClickBtn);
        }

        public void OnClickBtn()
        {
            if (!GlobalSetting.EnableMass)
                return;
            MassAPI.MassManager().OpenUI(MassPanelType.MassPanelTypeMain);
        }

        void OnDestroy()
        {
            // Unity's null check skips removal when Start returned early or the button is already
            // destroyed.
            if(mButton)
            {
                mButton.onClick.RemoveListener(OnClickBtn);
            }
        }
    }
}
