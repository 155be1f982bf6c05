/*
 * Turns native SDK callbacks into game actions: OnSdkMsgCallback parses a JSON envelope holding
 * callbackType, code and data, then hands off to a private handler chosen by callbackType. Init,
 * login and logout results go on to the Lua-side SDKCallbackManager, and payment checks go to a
 * server RPC. The exit callback shuts the app down, extended and webview calls go to SDKManager,
 * and the rest are only logged. Every message passes through log, which writes to the console and
 * also sends setMessage up the GameObject hierarchy. Each NT_NOTIFICATION method logs one
 * notification, and the webview-finished one parses its own envelope.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

namespace BrivoRix.Unity3d
{
    public class SdkU3dCallbackMessage : MonoBehaviour
    {
		static Dictionary<string, int> frs;
        public SdkU3dCallbackMessage()
        {

        }

        void Start()
        {

        }

		////////////////////////////////////////////////////////
		// 所有回调
		//      OnFinishInit
		//      OnLoginDone
		//      OnLogoutDone
		//      OnLeaveSdk
		//      OnOrderCheck
		//      OnContinue
		//      OnExitView
		//      OnQueryFriendList
		//      OnQueryAvailablesInvitees
		//      OnQueryMyAccount
		//      OnApplyFriend
		//      OnIsDarenUpdated
		//      OnQueryRank
		//      OnShare
		//		OnExtendFuncCall
		//		OnWebViewNativeCall
		////////////////////////////////////////////////////////
		public void OnSdkMsgCallback(string jsonstr)
		{
			// The raw payload is logged before parsing, so a payload that fails to parse still
			// reaches the console and setMessage.
			log("CallbackMessage - OnGameSdkCallback message: jsonstr=" + jsonstr);

			JsonData jsonMessage = JsonMapper.ToObject(jsonstr);
			// The envelope must carry callbackType, code and data. The casts assume callbackType
			// is a string, code is an int and data has the type each handler takes: a string, a
			// bool, or an object for orders.
			string callbackType = (string)jsonMessage["callbackType"];
			int code = (int)jsonMessage["code"];
			JsonData data = jsonMessage["data"];

			// The string switch matches exactly and is case-sensitive. An unknown callbackType
			// matches nothing and leaves only the log line above, and the logout handler is
			// reached only for onLogoutDone with a lowercase first letter.
			switch (callbackType) {
			case "OnFinishInit":
				OnFinishInit(code, (string)data);
				break;

			case "OnLoginDone":
				OnLoginDone(code, (string)data);
				break;

			case "onLogoutDone":
				OnLogoutDone(code, (string)data);
				break;

			case "OnLeaveSdk":
				OnLeaveSdk(code, (string)data);
				break;

			case "OnOrderCheck":
				OnOrderCheck(code, data);
				break;

			case "OnContinue":
				OnContinue(code, (string)data);
				break;

			case "OnExitView":
				OnExitView(code, (string)data);
				break;

			// These query and apply cases, like OnQueryRank below, stop here without calling their
			// handlers, so their data is never parsed.
			case "OnQueryFriendList":
                break;

			case "OnQueryAvailablesInvitees":
                break;

			case "OnQueryMyAccount":
                break;

			case "OnApplyFriend":
                break;

			case "OnIsDarenUpdated":
				OnIsDarenUpdated(code, (bool)data);
				break;

			case "OnQueryRank":
                break;

			case "OnShare":
				OnShare(code, (bool)data);
				break;

			case "OnExtendFuncCall":
				OnExtendFuncCall(code, (string)data);
				break;
			case "OnWebViewNativeCall":
				// OnWebViewNativeCall is the only case whose handler name differs from the
				// callback type; it goes to OnWebViewCallBack.
				OnWebViewCallBack(code, (string)data);
				break;
			}
		}

		private void OnFinishInit(int code, string msg)
		{
            log(string.Format("CallbackMessage - OnFinishInit: code={0}, msg={1}", code, msg));
           // On every call, SDKCallbackManager is looked up as a Lua global through GameEntry's
           // Lua environment and used through the ISDKManager interface. The same code and msg are
           // forwarded unchanged.
           GameEntry.Lua.GetLuaEnv().Global.Get<ISDKManager>("SDKCallbackManager").SDKCallback_FinishInit(code,msg);
		}

		private void OnLoginDone(int code, string msg)
		{
            log(string.Format("CallbackMessage - OnLoginDone: code={0}, msg={1}", code, msg));
            GameEntry.Lua.GetLuaEnv().Global.Get<ISDKManager>("SDKCallbackManager").SDKCallback_LoginDone(code,msg);
		}
		private void OnLogoutDone(int code, string msg)
		{
            log(string.Format("CallbackMessage - OnLogoutDone: code={0}, msg={1}", code, msg));
            // Logout goes to SDKCallback_LoginOutDone on the same Lua object that receives init
            // and login.
            GameEntry.Lua.GetLuaEnv().Global.Get<ISDKManager>("SDKCallbackManager").SDKCallback_LoginOutDone(code,msg);

        }
		private void OnLeaveSdk(int code, string msg)
		{
            log(string.Format("CallbackMessage - OnLeaveSdk: code={0}, msg={1}", code, msg));
        }

		/// <summary>
		/// 支付结果确认回调
		/// OnOrderCheck((int code, string jsonOrder) => { ... });
		/// jsonOrder是一个json字符串, 参考NtOrderInfo类, 进行反序列化得到获得订单对象
		/// var jsonParser = new JsonHelper(jsonOrder);
		/// NtOrderInfo order = NtOrderInfo.FromJsonObject(jsonParser);
		///
		/// Debug.Log("order.orderId " + order.orderId);
		/// Debug.Log("order.orderStatus " + order.orderStatus);
		/// Debug.Log("order.orderDesc " + order.orderDesc);
		/// Debug.Log("order.productCurrentPrice " + order.productCurrentPrice);
		/// Debug.Log("order.productId " + order.productId);
		/// Debug.Log("order.productOriginalPrice " + order.productOriginalPrice);
		/// Debug.Log("order.transactionIdentifier " + order.transactionIdentifier);
		/// Debug.Log("order.transactionReceipt " + order.transactionReceipt);
		/// Debug.Log("order.traceInfo:");
		/// foreach (var op in order.traceInfo) {
		///     Debug.Log(op.Key + ":" + op.Value);
		/// }
		/// 
		/// order.orderStatus有几种状态:
		/// OS_PAID = 0, //已付款：仅表示收到付款成功回调，发货前需要手游服cp自行校验此状态的订单，！！！注意不是验证发货结果成功与否
		/// OS_SDK_CHECKING, //sdk验证中：sdk将订单交给sdk服务器验证，用于一些渠道sdk验证、检查订单状态等,sdk默认可以自动进行发货成功状态的说明，cp进行最后结果验证
		/// OS_SDK_CHECK_OK,//sdk验证成功：确认订单渠道状态是成功状态，无需CP验证，CP验证将会失败
		/// OS_SDK_CHECK_FAILED//sdk验证失败
		/// OS_UNKNOWN //未知状态
		/// </summary>
		/// <param name="jsonOrder">Json string.</param>
		private void OnOrderCheck(int code, JsonData jsonOrder)
		{
			// The order is read from the envelope's data object as it stands, and its id and
			// status are logged before any decision is made.
			NtOrderInfo order = NtOrderInfo.FromJsonData(jsonOrder);
			log(string.Format("CallbackMessage - OnOrderCheck: code={0} order={1} status={2}", code, order.orderId, order.orderStatus));

            // OS_SDK_CHECK_OK and OS_SDK_CHECKING both count as success. OS_PAID,
            // OS_SDK_CHECK_FAILED and OS_UNKNOWN all fall to the else branch and only log pay
            // fail, so no server call is made for them.
            if (order.orderStatus == OrderStatus.OS_SDK_CHECK_OK || order.orderStatus == OrderStatus.OS_SDK_CHECKING)
			{
                log ("pay successfully");

				//验证客户端支付流程完整的情况下才通知服务端加货，客户端支付流程异常需要让服务端补单, 绝对不允许加客户端不验证完整支付流程允许服务端自动补单。
				Gac2GasRpc.Instance.lua_rpc.OnPaySuccess(Gac2GasRpc.Instance.conn_id);
			}else{
                log ("pay fail");
			}
		}

		/// <summary>
		/// A coroutine that posts order, account and device data as a form and reads the reply. It
		/// runs only when started with StartCoroutine, and it reports its outcome only through log.
		/// </summary>
		private System.Collections.IEnumerator validateMpayResult(NtOrderInfo order)
		{
			log ("validateMpayResult");

			WWWForm form = new WWWForm();
			string channel_name		 = SdkU3d.getPayChannel();	//填自己的渠道名(如ttm, app_store, wdj, uc)
			string username          = SdkU3d.getPropStr("UIN") + "@" + SdkU3d.getPlatform() + "." + channel_name + ".win.sdk.example";
			// Only a null DEVICE_ID falls back to iphone; an empty string is sent as it is.
			string deviceId          = SdkU3d.getPropStr("DEVICE_ID") != null ? SdkU3d.getPropStr("DEVICE_ID") : "iphone";
			
			form.AddField("channel",             channel_name);		
			form.AddField("platform",            SdkU3d.getPlatform());	
			form.AddField("app_channel",         channel_name + "_appchannel");		
			form.AddField("gameid",              "g0");				
			form.AddField("hostnum",             "600");						
			form.AddField("userip",              "127.0.0.1");						
			form.AddField("username",            username);	
			form.AddField("unum",                username);
			form.AddField("aid",                 "123456789");						
			form.AddField("sessionid",           SdkU3d.getPropStr("SESSION"));	
			form.AddField("devname",             deviceId);						
			form.AddField("channel_gameid",      "g0");							
			form.AddField("sn",                  order.orderId);																
			form.AddField("goodsid",             order.productId);							
			form.AddField("goodsinfo",           order.orderDesc);							
			form.AddField("goodscount",          order.productCount);						
			form.AddField("originalmoney",       order.productCurrentPrice + string.Empty);							
			form.AddField("ordermoney",          order.productCurrentPrice + string.Empty);							
			// amount is ten times productCount, so an order of 3 items posts 30. ordermoney and
			// originalmoney both carry productCurrentPrice.
			form.AddField("amount",              order.productCount * 10);						
			form.AddField("currency",            "CNY");
			form.AddField("uinistest",           1);
			// The receipt is attached only for ios on the app_store channel; every other
			// combination posts no receipt-data field.
			if(SdkU3d.getPlatform() == "ios" && channel_name == "app_store")
			{
				form.AddField("receipt-data", order.transactionReceipt);
			}

			
			string postUrl = "http://203.0.113.10:7660/mp/mpay_result";
			WWW www = new WWW(postUrl, form);
			log ("validateMpayResult post " + form.data.Length + " bytes");
			// Yielding the WWW suspends the coroutine until the request completes, and error and
			// text are read only after that.
			yield return www;
			
			string errorRet = string.Empty;
			// A transport error ends the coroutine after logging the error and any body that came
			// back, without parsing anything.
			if (!string.IsNullOrEmpty(www.error))
			{
				errorRet = "WWW error: " + www.error + "content: " + www.text;
				log(errorRet);
				yield break;
			}
			
			JsonData jd = JsonMapper.ToObject(www.text);
			log("validateMpayResult " + www.text);
			
			// ret goes through ToString and int.Parse, so a non-numeric ret throws and ends the
			// coroutine. Only a ret of exactly 1 counts as success.
			int ret = int.Parse(jd["ret"].ToString());
			
			
			if(ret != 1)
			{
				log("jfOrder fail!");
				yield break;
			}
				
			log("jfOrder OK!");
			
		}

		/// <summary>
		/// 切换账号的回调
		///
		/// OnContinue((int code, string msg) => { ... });
		/// </summary>
		/// <param name="msg">Message.</param>
		private void OnContinue(int code, string msg)
		{
            log(string.Format("CallbackMessage - OnContinue: code={0}, msg={1}", code, msg));
        }

		/// <summary>
		/// 游戏退出的回调
		///
		/// OnExitView((int code, string msg) => { ... });
		/// SdkU3d.exit();必须在回调使用，渠道要求游戏不能出现崩溃、闪退、假退出等异常情况, 参考SDK接入文档
		/// </summary>
		/// <param name="msg">Message.</param>
		private void OnExitView(int code, string msg)
		{
            log(string.Format("CallbackMessage - OnExitView: code={0}, msg={1}", code, msg));
            // The SDK is told to exit before Application.Quit. Application.Quit has no effect in
            // the Unity editor, so there only the SDK call takes effect.
            SdkU3d.exit();
			Application.Quit();
		}

		/// <summary>
		/// 返回达人状态结果
		/// </summary>
		private void OnIsDarenUpdated(int code, bool result)
		{
            log(string.Format("CallbackMessage - OnIsDarenUpdated: code={0}, msg={1}", code, result));
        }

		/// <summary>
		/// OnReceivedNotification回调
		/// </summary>
		private void OnReceivedNotification(int code, bool result)
		{
			log(string.Format("CallbackMessage - OnReceivedNotification: code={0}, msg={1}", code, result));
		}

		#region 公共方法

		/// <summary>
		/// 获取好友列表的回调
		/// </summary>
		private void OnQueryFriendList(int code, JsonData data) {
			// Each account is turned back into JSON and followed by a newline, so an empty list
			// logs an empty FriendList.
			List<AccountInfo> friendList = AccountInfo.ListFromJsonData(data);
			string result = string.Empty;
			foreach(AccountInfo account in friendList) {
				result += account.toJsonData().ToJson() + "\n";
			}
            log(string.Format("CallbackMessage - OnQueryFriendList: code={0}, FriendList={1}", code, result));
        }

		/// <summary>
		/// 获取可邀请列表的回调
		/// OnQueryAvailablesInvitees((int code, JsonData data) => { 
		///   List<AccountInfo> friendList = AccountInfo.ListFromJsonData(data);
		///	  string result = string.Empty;
		///	  foreach(AccountInfo account in friendList) {
		///			result += account.toJsonData().ToJson() + "\n";
		///	  }
		///		Debug.Log("OnQueryAvailablesInvitees: " + result);
		///	return; });
		/// </summary>
		private void OnQueryAvailablesInvitees(int code, JsonData data) {
			// This builds the same newline-joined JSON as OnQueryFriendList.
			List<AccountInfo> friendList = AccountInfo.ListFromJsonData(data);
			string result = string.Empty;
			foreach(AccountInfo account in friendList) {
				result += account.toJsonData().ToJson() + "\n";
			}
            log(string.Format("CallbackMessage - OnQueryAvailablesInvitees: code={0}, FriendList={1}", code, result));
        }

		/// <summary>
		///	获取用户信息的回调
        /// OnQueryMyAccount((int code, JsonData data) => { Debug.Log("OnQueryMyAccounts: " + AccountInfo.fromJsonData(data).toJsonData().ToJson()); return; });
        /// </summary>
        private void OnQueryMyAccount (int code, JsonData data)
		{
            // The data is parsed into a single AccountInfo and written back to JSON for the log.
            log(string.Format("CallbackMessage - OnQueryMyAccounts: code={0}, FriendList={1}", code, AccountInfo.fromJsonData(data).toJsonData().ToJson()));
        }

		/// <summary>
		/// 发起添加好友申请的回调
		///
		/// OnApplyFriend((int code, bool data) => { Debug.Log("OnApplyFriend: result=" + data);return; });
		/// </summary>
		private void OnApplyFriend (int code, bool result)
		{
			log(string.Format("CallbackMessage - OnApplyFriend: code={0}, msg={1}", code, result));
        }



		/// <summary>
		/// 分享接口回调
		///
		/// OnShare((int code, bool data) => { Debug.Log("OnShare: result=" + data);return; });
		/// </summary>
		private void OnShare(int code, bool result)
		{
            log(string.Format("CallbackMessage - OnShare: code={0}, msg={1}", code, result));
        }

		/// <summary>
		/// 扩展功能调用回调
		///
		/// </summary>
		private void OnExtendFuncCall(int code, string jsonStr)
		{
            log(string.Format("CallbackMessage - OnExtendFuncCall: code={0}, msg={1}", code, jsonStr));

			// jsonStr is a second JSON document carried inside the envelope's data string, so it
			// is parsed again here.
			JsonData jsonMessage = JsonMapper.ToObject(jsonStr);
			string methodId = (string)jsonMessage["methodId"];
			// Only methodId shouldAutoLogin, matched exactly and case-sensitively, has an effect;
			// other ids are just logged. Its result field must be a bool for the cast to succeed.
			if(string.Equals(methodId,"shouldAutoLogin"))
			{
				//是否支持填写游戏账号密码
				bool result = (bool)jsonMessage["result"];//Boolean
				SDKManager.Instance.SetAutoLoginValue(result);
			}
		}

		/// <summary>
		/// 原生webview的回调
		/// </summary>
		private void OnWebViewCallBack(int code, string jsonStr)
		{
			JsonData jsonMessage = JsonMapper.ToObject(jsonStr);
			// true is passed only when action is exactly finish, and any other string gives false.
			// Unlike NT_NOTIFICATION_OPENWEBVIEWFINISHED, there is no check that action exists or
			// is a string.
			SDKManager.Instance.OnWebViewNativeCall("finish" == (string)jsonMessage["action"]);
		}

		/// <summary>
		/// 获取好友排行的回调
		///
		/// OnQueryRank((int code, JsonData data) => { 
		///   List<AccountInfo> friendList = AccountInfo.ListFromJsonData(data);
		///   string result = string.Empty;
		///   foreach(AccountInfo account in friendList) {
		///	    result += account.toJsonData().ToJson() + "\n";
		///   }
		/// Debug.Log("OnQueryRank: " + result);
		/// return; });
		/// </summary>
		private void OnQueryRank (int code, JsonData data)
		{
			// This builds the same newline-joined JSON as OnQueryFriendList.
			List<AccountInfo> friendList = AccountInfo.ListFromJsonData(data);
			string result = string.Empty;
			foreach(AccountInfo account in friendList) {
				result += account.toJsonData().ToJson() + "\n";
			}
            log(string.Format("CallbackMessage - OnQueryRank: code={0}, FriendList={1}", code, result));
        }
		#endregion

		////////////////////////////////////////////////////////
		// 公共函数
		////////////////////////////////////////////////////////
		
		void log(string msg)
		{
			// Each message goes to the Unity console and, through SendMessageUpwards, to every
			// setMessage method on this object and its ancestors. With the default options, Unity
			// reports an error when no such method exists.
			Debug.Log(msg);
            SendMessageUpwards("setMessage", msg);
        }

		////////////////////////////////////////////////////////
		// 所有通知
		//		NT_NOTIFICATION_REGISTER
		//		NT_NOTIFICATION_LOGIN
		//		NT_NOTIFICATION_LOGOUT
		//		NT_NOTIFICATION_CLOSE_MANAGERVIEW
		//		NT_NOTIFICATION_CLOSE_FFVIEW
		//		NT_NOTIFICATION_CLOSE_PAUSEVIEW
		//		NT_NOTIFICATION_FINISH_INIT
		//		NT_NOTIFICATION_FINSIH_SHARE
		////////////////////////////////////////////////////////


		private void NT_NOTIFICATION_REGISTER()
		{
			// Every notification method writes its name once through Debug.Log and again through
			// log, so the name shows up twice in the console.
			Debug.Log("NT_NOTIFICATION_REGISTER");

			string logMessage = "NT_NOTIFICATION_REGISTER\n";
			log(logMessage);
		}

		private void NT_NOTIFICATION_LOGIN()
		{
			Debug.Log("NT_NOTIFICATION_LOGIN");
			
			// The session value itself is never logged: it shows as asterisks when set and as an
			// empty string when it is null or empty.
			string logMessage = "NT_NOTIFICATION_LOGIN\n" +
				"UID:" + SdkU3d.getPropStr("UIN") + "\n" +
				"UserName:" + SdkU3d.getPropStr("USR_NAME") + "\n" +
				"Session:" + (string.IsNullOrEmpty(SdkU3d.getPropStr("SESSION")) ? "" : "******") + "\n";
			log(logMessage);
		}

		private void NT_NOTIFICATION_LOGOUT()
		{
			Debug.Log("NT_NOTIFICATION_LOGOUT");
			
			string logMessage = "NT_NOTIFICATION_LOGOUT\n";
			log(logMessage);
		}

		private void NT_NOTIFICATION_CLOSE_MANAGERVIEW()
		{
			Debug.Log("NT_NOTIFICATION_CLOSE_MANAGERVIEW");
			
			string logMessage = "NT_NOTIFICATION_CLOSE_MANAGERVIEW\n";
			log(logMessage);
		}

		private void NT_NOTIFICATION_CLOSE_FFVIEW()
		{
			Debug.Log("NT_NOTIFICATION_CLOSE_FFVIEW");
			
			string logMessage = "NT_NOTIFICATION_CLOSE_FFVIEW\n";
			log(logMessage);
		}

		private void NT_NOTIFICATION_CLOSE_PAUSEVIEW()
		{
			Debug.Log("NT_NOTIFICATION_CLOSE_PAUSEVIEWR");
			
			string logMessage = "NT_NOTIFICATION_CLOSE_PAUSEVIEWR\n";
			log(logMessage);
		}

		private void NT_NOTIFICATION_FINISH_INIT()
		{
			Debug.Log("NT_NOTIFICATION_FINISH_INIT");
			
			string logMessage = "NT_NOTIFICATION_FINISH_INIT\n";
			log(logMessage);
		}

		private void NT_NOTIFICATION_FINSIH_SHARE()
		{
			Debug.Log("NT_NOTIFICATION_FINSIH_SHARE");
			
			string logMessage = "NT_NOTIFICATION_FINSIH_SHARE\n";
			log(logMessage);
		}

		// 原生webview关闭的通知
		public void NT_NOTIFICATION_OPENWEBVIEWFINISHED(string jsonstr)
		{
			Debug.LogFormat("NT_NOTIFICATION_OPENWEBVIEWFINISHED {0}", jsonstr);
			bool result = false;
			var wrapper = JsonMapper.ToObject(jsonstr);
			var data = wrapper ["data"];
			// A missing data object, a missing action or a non-string action all leave result
			// false; only an action of exactly finish sets it true.
			if (data != null) {
				var action = data ["action"];
				if (action != null && action.IsString) {
					string temp = (string)action;
					result = "finish" == temp;
				}
			}
			// SDKManager is notified in every case, with false as the default.
			SDKManager.Instance.OnWebViewNativeCall (result);
		}
	}
}
