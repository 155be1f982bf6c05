/*
 * A test login screen: two buttons start the Mass SDK in debug mode with the typed account, one
 * against a fixed debug server and one in the sandbox environment.
 */
using Mass.Interface;
using UnityEngine;
using UnityEngine.UI;

namespace Mass
{
    public class MassTempFunc : MonoBehaviour
    {
        public Button InnerLoginBtn;
        public Button OutsideLoginBtn;
        public InputField AccountInput;
        private bool stateAccountLogin = false;

        void Start()
        {
            InnerLoginBtn.GetComponent<Button>().onClick.AddListener(OnClickInnerLoginBtn);
            OutsideLoginBtn.GetComponent<Button>().onClick.AddListener(OnClickOutSideLoginBtn);
            // Prefills a default test account, which can be edited before clicking.
            AccountInput.text = "MassTest1";
        }

        public void OnClickInnerLoginBtn()
        {
            // The flag is set before MassAPI.Start and never cleared here, so only the first
            // accepted click from either button logs in.
            if (stateAccountLogin) // 防止连续点击
                return;

            // When the feature is off, the click returns early and the flag stays false, so a
            // later click can still try.
            if (!GlobalSetting.EnableMass)
                return;

            MassLogger.LogDebug("OnClickInnerLoginBtn");
            stateAccountLogin = true;
            MassAPI.SetDebugMode();
            MassAPI.SetDebugParam("server", "192.168.40.182:58000");
            MassAPI.SetDebugParam("account", AccountInput.text);
            MassAPI.Start(null);
        }

        public void OnClickOutSideLoginBtn()
        {
            if (stateAccountLogin) // 防止连续点击
                return;
            if (!GlobalSetting.EnableMass)
                return;

            MassLogger.LogDebug("OnClickOutSideLoginBtn");
            stateAccountLogin = true;
            MassAPI.SetDebugMode();
            MassAPI.SetSandboxEnv();
            MassAPI.SetDebugParam("account", AccountInput.text);
            MassAPI.Start(null);
        }

        public void OnClickInitSDK()
        {
        }
    }
}
