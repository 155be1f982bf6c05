/*
 * Follows the SDK manager from Lua calls to the Lua callbacks: init, login and logout, orders and
 * payment, sharing and the web view, the mass login token, the Escape and Home keys, and device
 * info. Start boots the game with an empty patch and resets the manager's static flag. It then
 * runs a Lua chunk that defines callback tables logging formatted lines, binds gac2gas and stores
 * the manager in sdk. SdkU3d is called directly to make the next order pay and to read properties
 * and checked orders.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using BrivoRix.Unity3d;
using Servers;
using UnityEngine;
using XLua;
using Xunit;

public class SdkTests
{
    /// <summary>
    /// Each callback adds one line to log. The login line reads the UIN property at callback time,
    /// so it can be compared with the value Lua reads afterwards.
    /// </summary>
    const string Callbacks = @"
        log = {}
        local function add(format, ...) log[#log + 1] = string.format(format, ...) end
        SDKCallbackManager = {}
        function SDKCallbackManager:SDKCallback_FinishInit(code, msg) add('init %d %s', code, msg) end
        function SDKCallbackManager:SDKCallback_GetAutoLoginValue() add('auto login %s', tostring(CS.SDKManager.Instance:GetAutoLoginValue())) end
        function SDKCallbackManager:SDKCallback_LoginDone(code, msg) add('login %d %s', code, CS.SDKManager.Instance:SdkU3dGetPropStr('UIN')) end
        function SDKCallbackManager:SDKCallback_LoginOutDone(code, msg) add('logout %d', code) end
        CSharpCallLuaManager = {}
        function CSharpCallLuaManager:QuestionCallBack(state) add('question %s', tostring(state)) end
        gac2gas = {}
        function gac2gas:OnPaySuccess(conn_id) add('paid %d', conn_id) end
        CS.Lua.GacExport.InitCSharpLuaRpc()
        sdk = CS.SDKManager.Instance";

    /// <summary>Starts the game with the SDK's Lua callbacks; the SDK manager is new, as in a new process.</summary>
    static void Start(string patchMain = "")
    {
        string data = GameRun.NewFolder();
        // The patch is empty; the callbacks and any extra chunk from a test run after the start,
        // joined into one chunk.
        GameRun.WritePatch(data, new Dictionary<string, string> { { "patch/patch_main", "" } });
        GameRun.Start(data);
        // Clears the manager's static isDestroy flag, which otherwise keeps the value an earlier
        // test left in it.
        typeof(SDKManager).GetField("isDestroy", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        GameRun.Env.DoString(Callbacks + patchMain);
    }

    static void Lua(string code)
    {
        GameRun.Env.DoString(code);
    }

    static List<string> Log()
    {
        return GameRun.LuaList("log");
    }

    [Fact]
    public void InitLoginAndLogoutEndInTheLuaCallbacks()
    {
        Start();
        Lua("sdk:InitSDK() sdk:SDKLogin()");
        Lua("sdk:InitSuccess() sdk:SDKLogin() uin = sdk:SdkU3dGetPropStr('UIN') auth = sdk:SdkU3dGetPropStr('SAUTH_JSON') sdk:SDKLogout()");

        string uin = GameRun.Env.Global.Get<string>("uin");
        // Exactly four lines in this order, although SDKLogin is called twice.
        Assert.Equal(new[] { "init 0 finishInit", "auto login true", "login 0 " + uin, "logout 0" }, Log());
        Assert.Contains("\"uin\":\"" + uin + "\"", GameRun.Env.Global.Get<string>("auth"));
        // After logout, the UIN property is unset.
        Assert.Null(SdkU3d.getPropStr("UIN"));
    }

    [Fact]
    public void OrdersArePaidOnlyWhenTheTestSaysSo()
    {
        Start();
        // The order before login is refused with a log line. The one after login fails because no
        // payment was set up. Neither reaches OnPaySuccess.
        Lua("sdk:InitSDK() sdk:SDKSendOrder('gem', 'gems', '1') sdk:InitSuccess() sdk:SDKLogin() sdk:SDKSendOrder('gem', 'gems', '1')");
        Assert.True(GameRun.Logged("You hasn't login"));
        Assert.True(GameRun.Logged("pay fail"));
        Assert.DoesNotContain("paid 0", Log());

        // Makes the next order succeed, which calls gac2gas:OnPaySuccess with connect id 0.
        SdkU3d.PayNextOrder();
        Lua("sdk:SDKSendOrder('gem', 'gems', '1')");
        Assert.Contains("paid 0", Log());
        // Two orders are checked by this point; SDKClearOrderList then empties the list.
        Assert.Equal(2, SdkU3d.getCheckedOrders().Length);
        Lua("sdk:SDKClearOrderList()");
        Assert.Empty(SdkU3d.getCheckedOrders());
    }

    [Fact]
    public void ShareAndWebViewEndInTheirCallbacks()
    {
        Start();
        // Share logs its result, and the web view ends in QuestionCallBack(true).
        Lua("sdk:InitSDK() sdk:SDKShare() sdk:OpenWebView('http://127.0.0.1/notice')");

        Assert.True(GameRun.Logged("CallbackMessage - OnShare: code=0, msg=True"));
        Assert.Contains("question true", Log());
    }

    [Fact]
    public void TheMassTokenStartsTheMassLoginOutsideTheEditor()
    {
        using (MassStandInServer server = new MassStandInServer())
        {
            server.AddToken("token-7", "erin");
            MassRun.Prepare(server.Port);
            // While isEditor is true, the token is stored but no mass login starts, so no player
            // id appears after three frames.
            Application.isEditor = true;
            SDKManager.Instance.SetMassToken("token-0");
            EngineLoop.Run(3);
            Application.isEditor = false;
            string editorToken = SDKManager.Instance.GetMassToken();
            string editorPlayer = MassRun.Manager.MassUser().GetMyPlayerID();

            SDKManager.Instance.SetMassToken("token-7");
            // Outside the editor the token starts the login, and the profile comes from the server
            // for that token.
            MassRun.Until(() => MassRun.Manager.MassUser().GetMyPlayerID() != null);

            Assert.Equal("token-0", editorToken);
            Assert.Null(editorPlayer);
            Assert.Equal("erin", MassRun.Manager.MassUser().GetMyProfile().name);
            MassRun.Stop();
        }
    }

    [Fact]
    public void EscapeOpensTheExitViewAtMostOnceASecondAndHomeAtOnce()
    {
        Start();
        Lua("sdk:InitSDK()");
        // Waits until a full second of real time has passed so the first Escape is not held back
        // by the once-a-second limit.
        while (Time.realtimeSinceStartup < 1f)
        {
            Thread.Sleep(50);
        }
        Input.PressKey(KeyCode.Escape);
        EngineLoop.Frame();
        Input.PressKey(KeyCode.Escape);
        EngineLoop.Frame();
        // Two Escapes on consecutive frames open the exit view once.
        int afterEscapes = GameRun.Log.FindAll(line => line.StartsWith("CallbackMessage - OnExitView")).Count;
        Input.PressKey(KeyCode.Home);
        EngineLoop.Frame();
        // Home opens the view at once. After a one-second pause the next Escape opens it again, 3
        // times in all, and a quit is requested.
        Thread.Sleep(1000);
        Input.PressKey(KeyCode.Escape);
        EngineLoop.Frame();

        Assert.Equal(1, afterEscapes);
        Assert.Equal(3, GameRun.Log.FindAll(line => line.StartsWith("CallbackMessage - OnExitView")).Count);
        Assert.True(EngineLoop.QuitRequested);
    }

    [Fact]
    public void DeviceInfoComesFromTheDevice()
    {
        // These are the fixed values this run's device reports.
        Start(@"
            device = { CS.DeviceInfo.brand, CS.DeviceInfo.deviceName, CS.DeviceInfo.screenWidth, CS.DeviceInfo.screenHeight, CS.DeviceInfo.isNotchscreen }");

        LuaTable device = GameRun.Env.Global.Get<LuaTable>("device");
        Assert.Equal("standin", device.Get<int, string>(1));
        Assert.Equal("StandIn Device", device.Get<int, string>(2));
        Assert.Equal(1920, device.Get<int, int>(3));
        Assert.Equal(1080, device.Get<int, int>(4));
        Assert.False(device.Get<int, bool>(5));
    }
}
