/*
 * Exposes the constants of BrivoRix.Unity3d.ConstProp to Lua scripts through xLua, and lets Lua
 * build an instance of that type. __Register has to run against a live Lua state first. It looks
 * up that state's ObjectTranslator and builds an instance metatable with no members. It then opens
 * the class table, writes each constant into it as a key and value pair, and closes it.
 * __CreateInstance is passed to BeginClassRegister as the function Lua reaches when a script calls
 * the class table, and it uses the same per-state translator lookup to push the new object.
 */
using System;
using XLua;
using DG.Tweening;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    
    /// <summary>
    /// Binds BrivoRix.Unity3d.ConstProp into Lua. Every constant sits on the static class table,
    /// and instances expose no members of their own.
    /// </summary>
    public class BrivoRixUnity3dConstPropWrap 
    {
        
        /// <summary>
        /// Registration is split into two phases that must stay in order: the object phase
        /// (Begin/EndObjectRegister) builds the metatable used for instances, and the class phase
        /// builds the static table that holds the constants. Each Begin call leaves tables on the
        /// Lua stack that only its matching End call removes.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			// The translator is looked up per Lua state, so the same state L must be used for
			// every call below and inside __CreateInstance.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(BrivoRix.Unity3d.ConstProp);
			// The four zeros are size hints for the metamethod, method, getter and setter tables,
			// since instances of this type expose nothing.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			
			
			
			// Passing null for every handler means no custom index or newindex logic is installed
			// for instances.
			Utils.EndObjectRegister(type, L, translator, null, null, null,
			    null, null);

		    // 140 is a size hint for the class table; a different number changes how much room is
		    // reserved, not which keys end up in it. There are zero static getters and setters
		    // because every constant is written below as a plain raw field. Reading one in Lua is
		    // therefore an ordinary table lookup. Assigning to one from Lua replaces the table
		    // entry without any metamethod firing, and it never reaches the C# side.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 140, 0, 0);
			// CLS_IDX (-4) reaches the class table because BeginClassRegister leaves three more tables
			// pushed above it. Any extra push between here and EndClassRegister would shift that
			// index, and the constants would land in the wrong table.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LANGUAGE_CODE", "LANGUAGE_CODE");
			// The first string is the Lua key and the second is the value stored under it, so
			// ConstProp.LANGUAGE_CODE_ZH_CN evaluates to "ZH_CN" in Lua. These values are written
			// here as literals, so a change to the C# constant is not seen by Lua until this list
			// is updated as well.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LANGUAGE_CODE_ZH_CN", "ZH_CN");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LANGUAGE_CODE_ZH_HK", "ZH_HK");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LANGUAGE_CODE_ZH_TW", "ZH_TW");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LANGUAGE_CODE_EN", "EN");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LANGUAGE_CODE_JA", "JA");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LANGUAGE_CODE_KO", "KO");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SDK_NAME", "SDK_NAME");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CPID", "CPID");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MERUHANT_ID", "MERUHANT_ID");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "APP_URL_SCHEME", "APP_URL_SCHEME");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "APP_NAME", "APP_NAME");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "APPID", "APPID");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "APP_KEY", "APP_KEY");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "APP_SECRET", "APP_SECRET");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SERVER_ID", "SERVER_ID");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SCR_ORIENTATION", "SCR_ORIENTATION");
			// Integer values reach Lua as numbers, so scripts compare them with numeric equality.
			// The string key SCR_ORIENTATION above and these E_SO_ entries are separate, unrelated
			// table keys.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "E_SO_PORTRAIT", 1);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "E_SO_LANDSCAPE", 2);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "E_SO_AUTO", 4);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PAY_CB_URL", "PAY_CB_URL");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PAY_CB_URL_DEBUG", "PAY_CB_URL_DEBUG");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SDK_UPDATE_CHECK_STRICT", "SDK_UPDATE_CHECK_STRICT");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "APP_CHANNEL", "APP_CHANNEL");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LOGIN_TYPE", "LOGIN_TYPE");
			// The LOGIN_TYPE_ values 0 through 3 are distinct from each other, so a script can
			// branch on them with plain equality tests.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LOGIN_TYPE_NORMAL", 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LOGIN_TYPE_AUTO_LOGIN", 1);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LOGIN_TYPE_CHANNEL_LOGIN", 2);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LOGIN_TYPE_MIGRATE_CODE_LOGIN", 3);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AUTH_CHANNEL", "AUTH_CHANNEL");
			// In this entry and the next, the key and the value differ ("METHOD_ID" yields
			// "methodId"), so Lua code has to compare against the value, not against the key name.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "METHOD_ID", "methodId");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SHOULD_AUTO_LOGIN", "shouldAutoLogin");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "LOGIN_STAT", "LOGIN_STAT");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "E_LS_NOT_LOGIN", 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "E_LS_LOGIN_OK", 1);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "S_NOT_LOGIN_SESSION", "not_login");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "INVALID_DEVICE_ID", "unknown_device");
			// A float literal goes through the translator as a Lua number, so in Lua it is
			// indistinguishable from an integer of the same value.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "C_MAX_PRICE", 10000f);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "INVALID_UID", string.Empty);
			// This is the string "0", not a number. In Lua, "0" == 0 is false, so a comparison
			// must use the string form.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PSEUDO_UID", "0");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UID", "UIN");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FULL_UID", "FULL_UIN");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DEVICE_ID", "DEVICE_ID");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "USR_NAME", "USR_NAME");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SESSION", "SESSION");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GAME_UID", "GAME_UID");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GAME_NAME", "GAME_NAME");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MODE_HAS_LOGOUT", "FEATURE_HAS_LOGOUT");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MODE_HAS_MANAGER", "FEATURE_HAS_MANAGER");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MODE_HAS_PAUSE_VIEW", "FEATURE_HAS_PAUSE_VIEW");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MODE_NEED_UNITED_LOGIN", "FEATURE_NEED_UNITED_LOGIN");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MODE_EXIT_VIEW", "FEATURE_EXIT_VIEW");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MODE_HAS_GUEST", "MODE_HAS_GUEST");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "MODE_USE_IAP", "MODE_USE_IAP");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GAME_ENGINE", "GAME_ENGINE");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ENGINE_COCOS", 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ENGINE_UNITY3D", 1);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ENGINE_NEOX", 2);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ENABLE_EXLOGIN_GUEST", "ENABLE_EXLOGIN_GUEST");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ENABLE_EXLOGIN_WEIBO", "ENABLE_EXLOGIN_WEIBO");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "USERINFO_UID", "USERINFO_UID");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "USERINFO_AID", "USERINFO_AID");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "USERINFO_NAME", "USERINFO_NAME");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "USERINFO_GRADE", "USERINFO_GRADE");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "USERINFO_HOSTID", "USERINFO_HOSTID");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "USERINFO_HOSTNAME", "USERINFO_HOSTNAME");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "USERINFO_ROLE_TYPE_ID", "USERINFO_ROLE_TYPE_ID");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "USERINFO_ROLE_TYPE_NAME", "USERINFO_ROLE_TYPE_NAME");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "USERINFO_MENPAI_ID", "USERINFO_MENPAI_ID");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "USERINFO_MENPAI_NAME", "USERINFO_MENPAI_NAME");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "USERINFO_CAPABILITY", "USERINFO_CAPABILITY");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "USERINFO_REGION_ID", "USERINFO_REGION_ID");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "USERINFO_REGION_NAME", "USERINFO_REGION_NAME");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "USERINFO_BALANCE", "USERINFO_BALANCE");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "USERINFO_VIP", "USERINFO_VIP");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "USERINFO_ORG", "USERINFO_ORG");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "USERINFO_DATATYPE", "USERINFO_DATATYPE");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "IS_ANTI_ADDICTION", "IS_ANTI_ADDICTION");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FORUM_URL", "FORUM_URL");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FORUM_TITLE", "FORUM_TITLE");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "ORIGIN_GUEST_UID", "ORIGIN_GUEST_UID");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CURRENCY", "currency");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RATE", "rate");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "APP_DATA", "app_data");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SPLASH_COLOR", "splash_color");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "JF_GAMEID", "JF_GAMEID");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "JF_OPEN_LOG_URL", "JF_OPEN_LOG_URL");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "JF_PAY_LOG_URL", "JF_PAY_LOG_URL");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "JF_LOG_KEY", "JF_LOG_KEY");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SAUTH_JSON", "SAUTH_JSON");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UNISDK_JF_GAS3", "UNISDK_JF_GAS3");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UNISDK_JF_GAS3_URL", "UNISDK_JF_GAS3_URL");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UNISDK_CREATEORDER_URL", "UNISDK_CREATEORDER_URL");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UNISDK_QUERYORDER_URL", "UNISDK_QUERYORDER_URL");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FLOAT_BTN_POS", "FLOAT_BTN_POS");
			// These eight entries carry the values 1 through 8 in the order they are listed.
			// Inserting a new position means choosing an unused number rather than renumbering,
			// because scripts may hold the old values.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FLOAT_BTN_POS_LEFT_TOP", 1);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FLOAT_BTN_POS_LEFT_CENTER", 2);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FLOAT_BTN_POS_LEFT_BOTTOM", 3);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FLOAT_BTN_POS_RIGHT_TOP", 4);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FLOAT_BTN_POS_RIGHT_CENTER", 5);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FLOAT_BTN_POS_RIGHT_BOTTOM", 6);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FLOAT_BTN_POS_CENTER_TOP", 7);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FLOAT_BTN_POS_CENTER_BOTTOM", 8);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "QUERY_RANK_LIMIT", "QUERY_RANK_LIMIT");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PAYTYPE", "PAYTYPE");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PAYCODE", "PAYCODE");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "GAME_INNER_SWITCH_USER", "GAME_INNER_SWITCH_USER");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CPCODE", "CPCODE");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CREATE_ROLE", "CREATE_ROLE");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AUTH_UNLOGIN", 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AUTH_NATIVE", 1);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AUTH_GUEST", 2);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "AUTH_WEIBO", 3);
			// The callback values are case-sensitive strings. Lua code that matches an incoming
			// callback name has to use the value stored here, whose casing can differ from the
			// key's suffix.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CALLBACKTYPE_OnFinishInit", "OnFinishInit");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CALLBACKTYPE_OnLoginDone", "OnLoginDone");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CALLBACKTYPE_OnLogoutDone", "onLogoutDone");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CALLBACKTYPE_OnLeaveSdk", "OnLeaveSdk");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CALLBACKTYPE_OnOrderCheck", "OnOrderCheck");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CALLBACKTYPE_OnContinue", "OnContinue");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CALLBACKTYPE_OnExitView", "OnExitView");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CALLBACKTYPE_OnQueryFriendList", "OnQueryFriendList");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CALLBACKTYPE_OnQueryAvailablesInvitees", "OnQueryAvailablesInvitees");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CALLBACKTYPE_OnQueryMyAccount", "OnQueryMyAccount");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CALLBACKTYPE_OnApplyFriend", "OnApplyFriend");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CALLBACKTYPE_OnIsDarenUpdated", "OnIsDarenUpdated");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CALLBACKTYPE_OnQueryRank", "OnQueryRank");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CALLBACKTYPE_OnShare", "OnShare");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CALLBACKTYPE_OnReceivedNotification", "OnReceivedNotification");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CALLBACKTYPE_OnExtendFuncCall", "OnExtendFuncCall");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "CALLBACKTYPE_OnWebViewNativeCall", "OnWebViewNativeCall");
			// The S_ values run from 0 to 6 in declaration order, so a script can test them with
			// equality or by range.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "S_PREPARING", 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "S_SDK_CHECKING", 1);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "S_SDK_CHECK_OK", 2);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "S_SDK_CHECK_ERR", 3);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "S_GS_CHECKING", 4);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "S_GS_CHECK_OK", 5);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "S_GS_CHECK_ERR", 6);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SDK_NETEASE", "netease");
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "SDK_YIXIN", "yixin");
			// Removes the tables that BeginClassRegister pushed and publishes the finished class
			// table, which makes the constants reachable from Lua. It must be the last step of
			// __Register.
			Utils.EndClassRegister(type, L, translator);
        }
        
		/// <summary>
		/// The attribute lets AOT platforms such as IL2CPP build a native entry point, so the Lua
		/// runtime can call this static method directly.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
		    // The try converts any C# exception into a Lua error, so an exception never unwinds
		    // through the native Lua frames.
		    try
            {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Calling the class table hands the table itself to this function as argument 1. A
			    // count of exactly 1 therefore means Lua called ConstProp() with no arguments of
			    // its own. Any other count skips this block.
			    if(LuaAPI.lua_gettop(L) == 1)
			    {
				    // The parameterless constructor is the only one reached from Lua.
				    BrivoRix.Unity3d.ConstProp gen_ret = new BrivoRix.Unity3d.ConstProp();
				    // Push places the new object on the Lua stack as a userdata, and returning 1
				    // tells Lua there is one result.
				    translator.Push(L, gen_ret);
                    return 1;
			    }
			    
			}
			catch(System.Exception gen_e) 
			{
				// The exception text, stack trace included, is appended to the Lua error message.
				// luaL_error raises the error itself, and its int result is returned only because
				// the C# signature needs a return value.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
			// Reached when the argument count is not 1, for example when a script calls
			// ConstProp(5). The call then fails with an error message instead of returning nil.
			return LuaAPI.luaL_error(L, "invalid arguments to BrivoRix.Unity3d.ConstProp constructor!");
            
        }
    }
}
