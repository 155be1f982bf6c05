/*
 * Holds the SDK layer's shared string keys and the numeric or string codes used with them, as
 * public constants with no state or methods. Several keys are followed by the constants that act
 * as their values, such as SCR_ORIENTATION with E_SO_*, LOGIN_TYPE with LOGIN_TYPE_*, LOGIN_STAT
 * with E_LS_* and FLOAT_BTN_POS with FLOAT_BTN_POS_*. Because these are C# const fields, their
 * values are compiled into every assembly that uses them, so changing one means rebuilding those
 * callers.
 */
using UnityEngine;

namespace BrivoRix.Unity3d {
    public class ConstProp {
        /// <summary>
        /// LANGUAGE_CODE is the key, and the six uppercase codes below are its values. Chinese has
        /// three region codes, so a test for Chinese has to accept ZH_CN, ZH_HK and ZH_TW.
        /// </summary>
        public const string LANGUAGE_CODE = "LANGUAGE_CODE";
        public const string LANGUAGE_CODE_ZH_CN = "ZH_CN";
        public const string LANGUAGE_CODE_ZH_HK = "ZH_HK";
        public const string LANGUAGE_CODE_ZH_TW = "ZH_TW";
        public const string LANGUAGE_CODE_EN = "EN";
        public const string LANGUAGE_CODE_JA = "JA";
        public const string LANGUAGE_CODE_KO = "KO";

        /// <summary>
        /// From here, many key values repeat the constant's name, so a key read back from stored
        /// data matches only while that string stays unchanged.
        /// </summary>
        public const string SDK_NAME = "SDK_NAME"; // 当前实际启用的sdk名称，
        public const string CPID = "CPID";  // SDK所需的appkey
        public const string MERUHANT_ID = "MERUHANT_ID"; // 支付SDK所需的merchantId
        public const string APP_URL_SCHEME = "APP_URL_SCHEME"; // 应用的URL Scheme，用于iOS支付宝支付完成重新跳转回应用
        public const string APP_NAME = "APP_NAME";
        public const string APPID = "APPID"; // 可能的字段
        public const string APP_KEY = "APP_KEY";
        public const string APP_SECRET = "APP_SECRET";
        public const string SERVER_ID = "SERVER_ID"; // 可能的字段

        public const string SCR_ORIENTATION = "SCR_ORIENTATION";
        public const int E_SO_PORTRAIT = 1; // 竖屏
        public const int E_SO_LANDSCAPE = 2; // 横屏
        /// <summary>
        /// AUTO is 1 &lt;&lt; 2 = 4, so each of the three orientation values uses its own bit, and
        /// PORTRAIT | LANDSCAPE = 3 stays distinct from AUTO.
        /// </summary>
        public const int E_SO_AUTO = 1 << 2; // 自动感应

        public const string PAY_CB_URL = "PAY_CB_URL"; // 支付结果回调
        public const string PAY_CB_URL_DEBUG = "PAY_CB_URL_DEBUG"; // 测试环境支付结果回调

        public const string SDK_UPDATE_CHECK_STRICT = "SDK_UPDATE_CHECK_STRICT";
        public const string APP_CHANNEL = "APP_CHANNEL";

        public const string LOGIN_TYPE = "LOGIN_TYPE";
        /// <summary>
        /// Login types run from 0 to 3 with NORMAL as 0, so an int field that was never set reads
        /// as a normal login.
        /// </summary>
        public const int LOGIN_TYPE_NORMAL = 0;
        public const int LOGIN_TYPE_AUTO_LOGIN = 1;
        public const int LOGIN_TYPE_CHANNEL_LOGIN = 2;
        public const int LOGIN_TYPE_MIGRATE_CODE_LOGIN = 3;

        public const string AUTH_CHANNEL = "AUTH_CHANNEL"; // 用户最后一次选择的io.unitysdk.UnityAuth子类

        // gas返回的openid字段名
        public const string METHOD_ID = "methodId";
        /// <summary>
        /// This key and METHOD_ID above are camelCase, and string comparison is case-sensitive, so
        /// both must be matched exactly.
        /// </summary>
        public const string SHOULD_AUTO_LOGIN = "shouldAutoLogin";

        // 当前用户的登录状态
        public const string LOGIN_STAT = "LOGIN_STAT";
        /// <summary>
        /// NOT_LOGIN is 0, the int default, so a state that was never set reads as not logged in.
        /// </summary>
        public const int E_LS_NOT_LOGIN = 0;
        public const int E_LS_LOGIN_OK = 1;

        /// <summary>
        /// These are placeholder strings for an absent session or device ID, distinct from both
        /// null and the empty string.
        /// </summary>
        public const string S_NOT_LOGIN_SESSION = "not_login";
        public const string INVALID_DEVICE_ID = "unknown_device";

        /// <summary>
        /// The price cap is a float, the same type as NtProduct.price, so the two compare without a
        /// cast.
        /// </summary>
        public const float C_MAX_PRICE = 10000.0f;

        // 用户基础信息
        public const string INVALID_UID = ""; // 无效UID,porting to js, it's string value
        /// <summary>
        /// "0" here and INVALID_UID "" above are different strings, so a test for one does not
        /// catch the other.
        /// </summary>
        public const string PSEUDO_UID = "0"; // uid在SDK没有意义的时候
        /// <summary>
        /// UID and FULL_UID use the strings UIN and FULL_UIN, not the constant names, as their
        /// stored keys.
        /// </summary>
        public const string UID = "UIN";
        public const string FULL_UID = "FULL_UIN";
        public const string DEVICE_ID = "DEVICE_ID";
        public const string USR_NAME = "USR_NAME";
        public const string SESSION = "SESSION";

        // game info
        public const string GAME_UID = "GAME_UID";
        public const string GAME_NAME = "GAME_NAME";

        // 是否具备某项特性
        public const string MODE_HAS_LOGOUT = "FEATURE_HAS_LOGOUT";
        /// <summary>
        /// The feature keys above store values prefixed with FEATURE_, while MODE_HAS_GUEST and
        /// MODE_USE_IAP keep MODE_, so the value, not the constant name, is the real key.
        /// </summary>
        public const string MODE_HAS_MANAGER = "FEATURE_HAS_MANAGER";
        public const string MODE_HAS_PAUSE_VIEW = "FEATURE_HAS_PAUSE_VIEW";
        public const string MODE_NEED_UNITED_LOGIN = "FEATURE_NEED_UNITED_LOGIN";
        public const string MODE_EXIT_VIEW = "FEATURE_EXIT_VIEW";
        public const string MODE_HAS_GUEST = "MODE_HAS_GUEST";
        public const string MODE_USE_IAP = "MODE_USE_IAP"; // 是否使用IAP?string servid_iap ?string servid_other

        public const string GAME_ENGINE = "GAME_ENGINE"; // 当前游戏使用的引擎
        /// <summary>
        /// Engine codes run from 0 to 2 for GAME_ENGINE, with COCOS as 0, the int default.
        /// </summary>
        public const int ENGINE_COCOS = 0;
        public const int ENGINE_UNITY3D = 1;
        public const int ENGINE_NEOX = 2;

        public const string ENABLE_EXLOGIN_GUEST = "ENABLE_EXLOGIN_GUEST";
        public const string ENABLE_EXLOGIN_WEIBO = "ENABLE_EXLOGIN_WEIBO";

        // 支付所需的相关参数
        public const string USERINFO_UID = "USERINFO_UID"; // 用户ID
        public const string USERINFO_AID = "USERINFO_AID"; // 应用ID
        public const string USERINFO_NAME = "USERINFO_NAME"; // 用户昵称
        public const string USERINFO_GRADE = "USERINFO_GRADE"; // 游戏等级
        public const string USERINFO_HOSTID = "USERINFO_HOSTID"; // 用户所在服务器ID
        public const string USERINFO_HOSTNAME = "USERINFO_HOSTNAME"; // 用户所在服务器名
        public const string USERINFO_ROLE_TYPE_ID = "USERINFO_ROLE_TYPE_ID"; // 用户角色类型ID
        public const string USERINFO_ROLE_TYPE_NAME = "USERINFO_ROLE_TYPE_NAME"; // 用户角色类型名
        public const string USERINFO_MENPAI_ID = "USERINFO_MENPAI_ID"; // 用户门派ID
        public const string USERINFO_MENPAI_NAME = "USERINFO_MENPAI_NAME"; // 用户门派名
        public const string USERINFO_CAPABILITY = "USERINFO_CAPABILITY"; // 用户战力
        public const string USERINFO_REGION_ID = "USERINFO_REGION_ID"; // 用户平台分组ID
        public const string USERINFO_REGION_NAME = "USERINFO_REGION_NAME"; // 用户平台分组名
        public const string USERINFO_BALANCE = "USERINFO_BALANCE"; // 用户余额
        public const string USERINFO_VIP = "USERINFO_VIP"; // 用户vip等级
        public const string USERINFO_ORG = "USERINFO_ORG"; // 用户公会
        public const string USERINFO_DATATYPE = "USERINFO_DATATYPE"; // 用户这次传送数据的类型

        public const string IS_ANTI_ADDICTION = "IS_ANTI_ADDICTION"; // 防沉迷标志

        public const string FORUM_URL = "FORUM_URL"; // 游戏社区URL
        public const string FORUM_TITLE = "FORUM_TITLE"; // 游戏社区标题

        public const string ORIGIN_GUEST_UID = "ORIGIN_GUEST_UID"; // 原始游客，如果从游客登录绑定到新账号会有这个字段

        // 支付宝支付结果中需要的字段
        public const string CURRENCY = "currency";
        /// <summary>
        /// These are lowercase snake_case names, so they must match the result's field names
        /// character for character.
        /// </summary>
        public const string RATE = "rate";
        public const string APP_DATA = "app_data";

        public const string SPLASH_COLOR = "splash_color";

        // JF服务器对接使用的参数
        public const string JF_GAMEID = "JF_GAMEID";
        public const string JF_OPEN_LOG_URL = "JF_OPEN_LOG_URL";
        public const string JF_PAY_LOG_URL = "JF_PAY_LOG_URL";
        public const string JF_LOG_KEY = "JF_LOG_KEY"; // 行为日志加密所需的key

        // 缓存上一次鉴权返回的json参数，在mthod_online和gas_jf两步鉴权中使用
        public const string SAUTH_JSON = "SAUTH_JSON";

        public const string UNISDK_JF_GAS3 = "UNISDK_JF_GAS3"; // gas3分组名称
        public const string UNISDK_JF_GAS3_URL = "UNISDK_JF_GAS3_URL"; // gas3 url
        public const string UNISDK_CREATEORDER_URL = "UNISDK_CREATEORDER_URL"; // 创建订单地址
        public const string UNISDK_QUERYORDER_URL = "UNISDK_QUERYORDER_URL"; // 查询订单地址

        // 不同的特采通道特有的浮空按钮添加控制
        public const string FLOAT_BTN_POS = "FLOAT_BTN_POS";
        /// <summary>
        /// Positions run from 1 to 8 with no 0, so an unset int matches no position.
        /// </summary>
        public const int FLOAT_BTN_POS_LEFT_TOP = 1; // 左上
        public const int FLOAT_BTN_POS_LEFT_CENTER = 2; // 左边纵中
        public const int FLOAT_BTN_POS_LEFT_BOTTOM = 3; // 左下
        public const int FLOAT_BTN_POS_RIGHT_TOP = 4; // 右上
        public const int FLOAT_BTN_POS_RIGHT_CENTER = 5; // 右边纵中
        public const int FLOAT_BTN_POS_RIGHT_BOTTOM = 6; // 右下
        public const int FLOAT_BTN_POS_CENTER_TOP = 7; // 上边横中
        public const int FLOAT_BTN_POS_CENTER_BOTTOM = 8; // 下边横中

        public const string QUERY_RANK_LIMIT = "QUERY_RANK_LIMIT";

        public const string PAYTYPE = "PAYTYPE";
        public const string PAYCODE = "PAYCODE";
        public const string GAME_INNER_SWITCH_USER = "GAME_INNER_SWITCH_USER"; // 游戏返回选择角色/切换账号的实际响应内容

        public const string CPCODE = "CPCODE";
        public const string CREATE_ROLE = "CREATE_ROLE";

        // 授权类型
        public const int AUTH_UNLOGIN = 0;
        /// <summary>
        /// Auth types run from 0 to 3. UNLOGIN shares 0 with E_LS_NOT_LOGIN and LOGIN_TYPE_NORMAL,
        /// so only the key in use tells which set a 0 belongs to.
        /// </summary>
        public const int AUTH_NATIVE = 1;
        public const int AUTH_GUEST = 2;
        public const int AUTH_WEIBO = 3;

        /// <summary>
        /// Callback types are matched as exact strings. Each value equals the constant's suffix,
        /// except OnLogoutDone, whose value begins with a lowercase "on".
        /// </summary>
        public const string CALLBACKTYPE_OnFinishInit = "OnFinishInit";
        public const string CALLBACKTYPE_OnLoginDone = "OnLoginDone";
        public const string CALLBACKTYPE_OnLogoutDone = "onLogoutDone";
        public const string CALLBACKTYPE_OnLeaveSdk = "OnLeaveSdk";
        public const string CALLBACKTYPE_OnOrderCheck = "OnOrderCheck";
        public const string CALLBACKTYPE_OnContinue = "OnContinue";
        public const string CALLBACKTYPE_OnExitView = "OnExitView";
        public const string CALLBACKTYPE_OnQueryFriendList = "OnQueryFriendList";
        public const string CALLBACKTYPE_OnQueryAvailablesInvitees = "OnQueryAvailablesInvitees";
        public const string CALLBACKTYPE_OnQueryMyAccount = "OnQueryMyAccount";
        public const string CALLBACKTYPE_OnApplyFriend = "OnApplyFriend";
        public const string CALLBACKTYPE_OnIsDarenUpdated = "OnIsDarenUpdated";
        public const string CALLBACKTYPE_OnQueryRank = "OnQueryRank";
        public const string CALLBACKTYPE_OnShare = "OnShare";
        public const string CALLBACKTYPE_OnReceivedNotification = "OnReceivedNotification";
        public const string CALLBACKTYPE_OnExtendFuncCall = "OnExtendFuncCall";
        public const string CALLBACKTYPE_OnWebViewNativeCall = "OnWebViewNativeCall";

        /// <summary>
        /// The numbers form a sequence: PREPARING is 0, then a CHECKING, OK, ERR triple for the SDK
        /// check (1 to 3) and another triple for the GameSDK check (4 to 6).
        /// </summary>
        public const int S_PREPARING = 0; // 首次启动/启动完成/没有登录过
        public const int S_SDK_CHECKING = 1; // 查询SDK更新状态（首次启动/启动完成/没有登录过）
        public const int S_SDK_CHECK_OK = 2; // 查询SDK更新状态
        public const int S_SDK_CHECK_ERR = 3; // 查询SDK更新状态
        public const int S_GS_CHECKING = 4; // 检查GameSDK状态
        public const int S_GS_CHECK_OK = 5; // 检查GameSDK状态
        public const int S_GS_CHECK_ERR = 6; // 检查GameSDK状态

        /// <summary>
        /// The SDK name values are lowercase, unlike most string values in this class.
        /// </summary>
        public const string SDK_ZENVALOR = "zenvalor";
        public const string SDK_YIXIN = "yixin";
    }
}
