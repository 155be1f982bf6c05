// Stand-in for the native side of the login, payment and share SDK (sign-in and billing, so a
// plain stand-in). It keeps the login state and the props, and answers the way the SDK does:
// through the callback module's OnSdkMsgCallback, with {callbackType, code, data}. Every order is
// answered unpaid, unless a test's own call has made the next order paid.
using System.Collections.Generic;
using LitJson;
using UnityEngine;

namespace BrivoRix.Unity3d
{
    public static class SdkU3d
    {
        private static readonly Dictionary<string, string> s_Props = new Dictionary<string, string>();
        private static readonly Dictionary<string, float> s_ProductPrices = new Dictionary<string, float>();
        private static readonly List<NtOrderInfo> s_CheckedOrders = new List<NtOrderInfo>();
        private static string s_CallbackModule;
        private static bool s_HasLogin;
        private static int s_NextUin = 10001;
        private static int s_NextOrderId = 1;
        private static bool s_NextOrderPaid;
        private const string SdkVersion = "1.0.0";

        /// <summary>Makes the next order come back paid; only tests call this.</summary>
        internal static void PayNextOrder()
        {
            s_NextOrderPaid = true;
        }

        public static void setCallbackModule(string moduleName)
        {
            s_CallbackModule = moduleName;
        }

        public static void init()
        {
            Answer("OnFinishInit", 0, "finishInit");
        }

        public static void initSuccess(string msg)
        {
        }

        public static void exit()
        {
            s_HasLogin = false;
        }

        public static string getAppChannel()
        {
            return "common_appchannel";
        }

        public static string getPayChannel()
        {
            return "common";
        }

        public static string getPlatform()
        {
            return "ad";
        }

        public static string getChannel()
        {
            return getPayChannel();
        }

        public static string getSDKVersion(string channel)
        {
            return SdkVersion;
        }

        /// <summary>The device's id, as Unity gives it.</summary>
        public static string getUdid()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }

        /// <summary>What Android has given apps since version 6 in place of the real address.</summary>
        public static string GetMacAddress()
        {
            return "02:00:00:00:00:00";
        }

        public static string GetNetworkState()
        {
            switch (Application.internetReachability)
            {
                case NetworkReachability.ReachableViaLocalAreaNetwork:
                    return "wifi";
                case NetworkReachability.ReachableViaCarrierDataNetwork:
                    return "mobile";
                default:
                    return "none";
            }
        }

        /// <summary>The advertising id of iOS; an Android device has none.</summary>
        public static string GetIdfa()
        {
            return string.Empty;
        }

        /// <summary>The stand-in device's IMEI.</summary>
        public static string GetIMEI()
        {
            return "490154203237518";
        }

        /// <summary>The SIM's operator, MCC and MNC: the stand-in device sits on the test network 001-01.</summary>
        public static string GetISP()
        {
            return "00101";
        }

        public static bool IsRoot()
        {
            return false;
        }

        /// <summary>The SDK reports the log line; the stand-in writes it to the log.</summary>
        public static void DrpfLog(string json)
        {
            Debug.Log("drpf " + json);
        }

        public static void setPropStr(string key, string value)
        {
            s_Props[key] = value;
        }

        public static void setPropInt(string key, int value)
        {
            s_Props[key] = value.ToString();
        }

        public static string getPropStr(string key)
        {
            string value;
            return s_Props.TryGetValue(key, out value) ? value : null;
        }

        public static bool hasFeature(string feature)
        {
            return feature == "FEATURE_EXIT_VIEW";
        }

        public static bool hasLogin()
        {
            return s_HasLogin;
        }

        public static void regProduct(string pid, string pname, float price, int ratio)
        {
            s_ProductPrices[pid] = price;
        }

        /// <summary>Answers shouldAutoLogin: this channel logs in by itself.</summary>
        public static void ntExtendFunc(string json)
        {
            JsonData request = JsonMapper.ToObject(json);
            request["result"] = true;
            Answer("OnExtendFuncCall", 0, request.ToJson());
        }

        public static void ntLogin()
        {
            s_HasLogin = true;
            string uin = (s_NextUin++).ToString();
            s_Props["UIN"] = uin;
            s_Props["USR_NAME"] = "player" + uin;
            s_Props["SESSION"] = System.Guid.NewGuid().ToString("N");
            JsonData auth = new JsonData();
            auth["uin"] = uin;
            auth["session"] = s_Props["SESSION"];
            s_Props["SAUTH_JSON"] = auth.ToJson();
            Answer("OnLoginDone", 0, uin);
        }

        public static void ntLogout()
        {
            s_HasLogin = false;
            foreach (string key in new[] { "UIN", "USR_NAME", "SESSION", "SAUTH_JSON" })
            {
                s_Props.Remove(key);
            }
            Answer("onLogoutDone", 0, "logout");
        }

        public static void ntShowCompactView(int state, string uid, string url)
        {
        }

        /// <summary>The user reads the page and closes it.</summary>
        public static void ntOpenWebView(string url)
        {
            Answer("OnWebViewNativeCall", 0, "{\"action\":\"finish\"}");
        }

        public static void ntSetFloatBtnVisible(bool visible)
        {
        }

        public static void ntOpenPauseView()
        {
        }

        public static void ntOpenManager()
        {
        }

        public static bool ntHasNotification()
        {
            return false;
        }

        public static void ntUpLoadUserInfo()
        {
        }

        public static void ntCheckOrder(string productId, string orderDesc, string currency, int count, string serverId)
        {
            float price;
            s_ProductPrices.TryGetValue(productId, out price);
            NtOrderInfo order = new NtOrderInfo
            {
                orderId = (s_NextOrderId++).ToString(),
                orderStatus = s_NextOrderPaid ? OrderStatus.OS_SDK_CHECK_OK : OrderStatus.OS_SDK_CHECK_ERR,
                productId = productId,
                orderDesc = orderDesc,
                productCount = count,
                productCurrentPrice = price,
                transactionReceipt = string.Empty,
            };
            s_NextOrderPaid = false;
            s_CheckedOrders.Add(order);
            Answer("OnOrderCheck", 0, order.ToJsonData());
        }

        public static NtOrderInfo[] getCheckedOrders()
        {
            return s_CheckedOrders.ToArray();
        }

        public static void removeCheckedOrders(string orderId)
        {
            s_CheckedOrders.RemoveAll(order => order.orderId == orderId);
        }

        /// <summary>The exit dialog is confirmed.</summary>
        public static void ntOpenExitView()
        {
            Answer("OnExitView", 0, "exit");
        }

        public static void ntShare(ShareInfo info)
        {
            Answer("OnShare", 0, true);
        }

        private static void Answer(string callbackType, int code, JsonData data)
        {
            JsonData message = new JsonData();
            message["callbackType"] = callbackType;
            message["code"] = code;
            message["data"] = data;
            GameObject module = GameObject.Find(s_CallbackModule);
            if (module != null)
            {
                module.SendMessage("OnSdkMsgCallback", message.ToJson());
            }
        }
    }
}
