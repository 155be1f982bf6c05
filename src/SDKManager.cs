/*
 * Bridges Unity to the SdkU3d platform SDK through a lazily created singleton whose public methods
 * mostly pass straight through for properties, login, orders, views and sharing. InitSDK adds the
 * callback component, sets the UI language, registers this object's name for callbacks and starts
 * the SDK. The SDK then reports back through methods such as InitSuccess and SetAutoLoginValue.
 * InitSuccess asks whether the channel logs in automatically, and until SetAutoLoginValue runs,
 * SDKLogin on most channels does nothing. Some results are forwarded to Lua tables looked up by
 * global name.
 */
using UnityEngine;
using System;
using BrivoRix.Unity3d;
using Mass.Interface;

public class SDKManager : MonoBehaviour
{
    #region 单例
    private static SDKManager instance = null;
    /// <summary>
    /// Creates a new SDKManager object on first access; its Awake sets instance. Once any instance
    /// is destroyed, isDestroy stays set, and the getter returns the stored reference, which Unity
    /// compares equal to null, instead of creating another.
    /// </summary>
    public static SDKManager Instance
    {
        get
        {
            if (instance == null && !isDestroy)
            {
                return new GameObject("SDKManager").AddComponent<SDKManager>();
            }
            return instance;
        }
    }
    #endregion
#region 成员变量
    private bool isInit = false;
	/// <summary>
	/// Static and set only in OnDestroy, so it outlives the destroyed object.
	/// </summary>
	private static bool isDestroy = false;
	private bool isAutoLogin = false;
    /// <summary>
    /// False until SetAutoLoginValue runs; InitSuccess resets it while a new answer is requested.
    /// </summary>
    private bool isGetAutoLoginValue = false;
#endregion

#region 生命周期

	void Awake()
	{
		// A duplicate logs an error but is not destroyed; instance keeps pointing at the first
		// one.
		if(instance != null)
		{
			Debug.LogError("SDKManager awake multiple times");
			return;
		}

		instance = this;
	}

	// Use this for initialization
	void Start () {
	    
	}
	
	// Update is called once per frame
	void Update () {
		//Back键相应退出事件
		if(Input.GetKeyDown (KeyCode.Home))
		{  
			//home键退出游戏  
			SDKOpenExitView();
		}
		else if(Input.GetKeyDown (KeyCode.Escape))
		{
			//用户点击的是Back按键，去掉1秒钟的冷却时间
			if (Time.realtimeSinceStartup - escape_click_time >= 1f)
			{
				// Reached only when at least one second has passed since the last accepted press,
				// so presses at 10.2 s and 10.8 s open the view once. The Home branch above has no
				// such cooldown.
				escape_click_time = Time.realtimeSinceStartup;
				SDKOpenExitView();
			}
		}
	}
#endregion

#region SDK接口
	public void Init()
	{
	}

	//初始化sdk
	public void InitSDK (){
		// Order matters here: the callback component, the language and the callback target are all
		// in place before init starts the SDK.
		gameObject.GetOrAddComponent<SdkU3dCallbackMessage>();

        InitUserCenterLanguage();

   		// Same name the Instance getter gives the game object it creates.
   		SdkU3d.setCallbackModule("SDKManager");

		Debug.Log("====SDKManager Init====");
		SdkU3d.init();
		
		// Keeps the object, and with it the callback component, across scene loads.
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
	}

	//初始化用户中心语言
	private void InitUserCenterLanguage()
	{
		// Channels "appchannel" and "netease" keep the SDK's own language; other channels get a
		// code derived from the system language.
		if (GetAppChannel() != "appchannel" && GetAppChannel() != "netease")
		{
			if(Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.Chinese)
			{
				SdkU3d.setPropStr("LANGUAGE_CODE", "ZH_CN");
			}
			else if(Application.systemLanguage == SystemLanguage.ChineseTraditional)
			{
				SdkU3d.setPropStr("LANGUAGE_CODE", "ZH_TW");
			}
			else if(Application.systemLanguage == SystemLanguage.Japanese)
			{
				SdkU3d.setPropStr("LANGUAGE_CODE", "JA");
			}
			else if(Application.systemLanguage == SystemLanguage.Korean)
			{
				SdkU3d.setPropStr("LANGUAGE_CODE", "KO");
			}
			else
			{
				// Any language not listed above, including unknown, falls back to EN.
				SdkU3d.setPropStr("LANGUAGE_CODE", "EN");
			}
		}
	}

	//sdk相关参数
	public void SdkU3dSetPropStr(string mkey, string mvalue)
	{
		SdkU3d.setPropStr(mkey, mvalue);
	}
	public void SdkU3dSetPropInt(string mkey, int mvalue)
	{
		SdkU3d.setPropInt(mkey, mvalue);
	}

	public void SdkU3dRegProduct(string pid, string pname, float price, int ratio)
	{
		SdkU3d.regProduct(pid, pname, price, ratio);
	}

	public bool SdkU3dHasFeature(string feature)
	{
		return SdkU3d.hasFeature(feature);
	}

	public string SdkU3dGetPropStr(string key)
	{
		return SdkU3d.getPropStr(key);
	}

	//显示用户中心infobar
	public void ShowCompactView(int state, string uid, string url)
	{
		Debug.Log("------------------------ CS ShowCompactView ------------------------- ");
		SdkU3d.ntShowCompactView(state, uid, url);
	}
	
	//打开webview
	public void OpenWebView(string url)
	{
		SdkU3d.ntOpenWebView(url);
	}

	//登陆
	public void SDKLogin()
	{
		string app_channel = GetAppChannel();
		
		
		// These two channels log in straight away; all others wait for the auto-login answer.
		if(app_channel == "netease" || app_channel == "app_store" )//网易渠道登录
		{
			SdkU3d.ntLogin();
			
		}
		else//非网易渠道登录
		{
			if(isGetAutoLoginValue)
			{
				Debug.Log("----------------------- login_channel " + login_channel + "      isautoLogin = " + isAutoLogin);
				// Nothing happens before the answer arrives, or after SetAutoLoginValue(false)
				// with no ChannelLogin. After ChannelLogin("google"), the channel is set and login
				// proceeds.
				if(string.IsNullOrEmpty(login_channel) && !isAutoLogin) return;//手动登录但用户主动退出
				SdkU3d.ntLogin();
			}
		}
	}
	//退出登录
	public void SDKLogout()
	{
		SdkU3d.ntLogout();
	}
	//浮标
	public void SDKShowFloatBtn()
	{
		SdkU3d.ntSetFloatBtnVisible(true);
	}
	public void SDKHideFloatBtn()
	{
		SdkU3d.ntSetFloatBtnVisible(false);
	}


	//中心
	public void SDKOpenPauseView()
	{
		SdkU3d.ntOpenPauseView();
	}

	public void SDKOpenManager()
	{
		SdkU3d.ntOpenManager();
	}

	public bool HasNotification()
	{
		return SdkU3d.ntHasNotification();
	}

	public bool HasUserManager()
	{
		return SdkU3d.hasFeature("FEATURE_HAS_MANAGER");
	}

	//上传玩家信息
	public void UploadUserInfo(string id,string name,string area,string servername, int level, int serverId){
        // Every USERINFO property is set before ntUpLoadUserInfo is called.
        Debug.Log("--------------------- UploadUserInfo  id = " + id + " name = " + name + "  area = " + area);        
        
	    SdkU3d.setPropStr("USERINFO_UID", id);
        SdkU3d.setPropStr("USERINFO_NAME", name);
        SdkU3d.setPropStr("USERINFO_REGION_NAME", area);
		
		SdkU3d.setPropStr("USERINFO_HOSTNAME", servername);
		SdkU3d.setPropInt("USERINFO_GRADE", level);	
		SdkU3d.setPropInt("USERINFO_HOSTID", serverId);	

		//upload	
        SdkU3d.ntUpLoadUserInfo();
	}


	//下单
	public void SDKSendOrder(string productID,string productDesc, string serverid)
	{
		// Without a login no order is placed, and the caller only sees a log line.
		if(!SdkU3d.hasLogin())
		{
			Debug.Log("You hasn't login");
			return;	
		}

		string currency = SDKGetOrderCurrency();

		// Currency comes from orderCurrency, initialised to CNY; the quantity is fixed at 1.
		SdkU3d.ntCheckOrder(productID, productDesc, currency, 1, serverid);


	}

	/** 获取已经完成的订单 */
    public void SDKGetFinishedOrders()
    {
        // Only logs each order's id and receipt; nothing is removed.
        NtOrderInfo[] finishedOrders = SdkU3d.getCheckedOrders();
		string storeOrderIds = string.Empty;
		foreach (NtOrderInfo nOrder in finishedOrders)
		{
			storeOrderIds += "OrderId:" + nOrder.orderId + "\nreciecpt:" + nOrder.transactionReceipt + "\n";
		}
		Debug.Log("finishedOrders: " + storeOrderIds);
    }

	public void SDKClearOrderList()
	{
		// The list is fetched once, and each order in it is then removed by id.
		NtOrderInfo[] finishedOrders = SdkU3d.getCheckedOrders();
		foreach (NtOrderInfo nOrder in finishedOrders)
		{
			SdkU3d.removeCheckedOrders(nOrder.orderId);
		}
	}

	public string SDKGetOrderCurrency()
	{
		return orderCurrency;
	}
	#endregion

#region cs相关方法

	public void SDKOpenExitView()
	{	
 		// Without the SDK exit view, the SDK is exited and the application quits at once.
 		if(SdkU3d.hasFeature("FEATURE_EXIT_VIEW"))
		{
			SdkU3d.ntOpenExitView();
		}
		else
		{
			SdkU3d.exit();
			Application.Quit();
		}
	}


	//返回是否有公告
	public bool SDKHasNotification()
	{
		return SdkU3d.ntHasNotification();
	}

	public void SDKOpenGMView()
	{
	}

	//分享
	public void SDKShare()
	{
        ShareInfo info = new ShareInfo();
		// Android shares a link type through channel 102; other platforms use type "0" with the
		// Weixin community.
		if(Application.platform == RuntimePlatform.Android){			
			info.shareType = "TYPE_LINK";
			info.shareChannel = 102;
		}else{
			info.shareType = "0";
			info.shareCommunity = "Weixin";
		}		
		info.link = "http://www.baidu.com";
        info.title = "hello";
        info.desc = "hello world.";
        info.text = "hi, chiken....";
		SdkU3d.ntShare(info);
	}

	void OnDestroy()
	{
		// Stops the Instance getter from creating a replacement, including during shutdown.
		isDestroy = true;
	}
	public void InitSuccess()
	{
		isInit = true;
		
		// Only the common_appchannel channel gets the extra initSuccess call.
		if(SdkU3d.getAppChannel() == "common_appchannel")
		{
			SdkU3d.initSuccess("finishInit");
		}
		//检查channel是否有AutoLogin
		isGetAutoLoginValue = false;
    	// The flag is cleared first, so SDKLogin waits until SetAutoLoginValue delivers the new
    	// answer; the request goes out as JSON through ntExtendFunc.
    	JsonData json_str = new JsonData();
		json_str["methodId"]="shouldAutoLogin";
        SdkU3d.ntExtendFunc(json_str.ToJson());	
	}

	public void InitFailed()
	{
	}

	//接口
	public string GetAppChannel()
	{
		
		return SdkU3d.getAppChannel();
	}

	private void SetOrderCurrency()
	{
	}

	public void SetAutoLoginValue(bool autoLogin)
	{
		isAutoLogin = autoLogin;
		isGetAutoLoginValue = true;
		// Lua is told through the global SDKCallbackManager table, read as ISDKManager, after both
		// fields are set.
		GameEntry.Lua.GetLuaEnv().Global.Get<ISDKManager>("SDKCallbackManager").SDKCallback_GetAutoLoginValue();
	}

	public bool GetAutoLoginValue()
	{
		return isAutoLogin;
	}

	//快游戏SDK 渠道登录
	public void ChannelLogin(string channel)
    {
		Debug.Log( "----------------------  CS ChannelLogin   channel = " +  channel);
		SetLoginChannel(channel);
        SDKLogin();
    }
	private void SetLoginChannel(string channel){
		// Android maps gamecenter to google and iPhone maps google to gamecenter; on other
		// platforms the channel is kept as given.
		if(Application.platform == RuntimePlatform.Android){			
			if(channel == "gamecenter"){
				channel = "google";
			}
		}else if(Application.platform == RuntimePlatform.IPhonePlayer){
			if(channel == "google"){
				channel = "gamecenter";
			}
		}
		login_channel = channel;
		// Stored both here and in the SDK's AUTH_CHANNEL property; SDKLogin reads the stored copy.
		SdkU3d.setPropStr("AUTH_CHANNEL", login_channel);
	}
#endregion	

	//判断是否获取到AutoLoginValue
	public bool IsGetAutoLoginValue()
	{
		return isGetAutoLoginValue;
	}

	//收到Webview返回信息
	public void OnWebViewNativeCall(bool state)
	{
		// Forwards the webview result to QuestionCallBack on the Lua global CSharpCallLuaManager.
		GameEntry.Lua.GetLuaEnv().Global.Get<MiroLin.ISceneManager>("CSharpCallLuaManager").QuestionCallBack(state);
	}

	//mass sdk
	private string mass_token_ = string.Empty;
	public void SetMassToken(string mass_token)
	{
		this.mass_token_ = mass_token;

		// The token is always stored, but MassAPI only starts outside the editor.
		if (!Application.isEditor)
		{	
			MassAPI.Start(mass_token);
		}
	}

	public string GetMassToken()
	{
		return mass_token_;
	}

#region 成员变量
	/// <summary>
	/// Read by SDKGetOrderCurrency, which SDKSendOrder uses for every order.
	/// </summary>
	private string orderCurrency = "CNY";
	private string login_channel = string.Empty;
	/// <summary>
	/// Realtime of the last accepted Escape press; starting at 0 lets the first press through once
	/// a second has passed since startup.
	/// </summary>
	private float escape_click_time = 0f;
#endregion
}
