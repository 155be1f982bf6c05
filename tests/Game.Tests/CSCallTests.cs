/*
 * Exercises CSCall's static helpers from Lua: image reading, screen capture and PNG loading, the
 * match UI's emoticon slots and pointer events, and the device and SDK getters. The Lua helper
 * runs a chunk in the game's environment and returns its results as objects, so Lua integers
 * arrive as long and floats as double.
 */
using System.IO;
using System.Net;
using BrivoRix.Unity3d;
using UnityEngine;
using Xunit;

public class CSCallTests
{
    static object[] Lua(string code)
    {
        return GameRun.Env.DoString(code);
    }

    [Fact]
    public void ImagesAreReadCapturedAndLoaded()
    {
        GameRun.StartWithPatch();
        const string flag = "/Resources/MassUI/Texture/nationflag/Cyprus.png";
        byte[] png = File.ReadAllBytes(Application.dataPath + flag);
        // ScreenshotHandler is added to an object named Camera before CaptureScreenshot is called.
        // LoadImage resizes the 1×1 blank to the shot's 1920×1080, and loading the flag's bytes
        // into the shot makes it encode back to those same bytes.
        object[] got = Lua(@"
            CS.UnityEngine.GameObject('Camera'):AddComponent(typeof(CS.ScreenshotHandler))
            local data = CS.CSCall.GetImageData('" + flag + @"')
            local shot = CS.CSCall.CaptureScreenshot()
            local blank = CS.UnityEngine.Texture2D(1, 1)
            CS.CSCall.LoadImage(blank, shot:EncodeToPNG())
            CS.CSCall.LoadImage(shot, data)
            return #data, blank.width .. 'x' .. blank.height, shot.width .. 'x' .. shot.height, shot:EncodeToPNG() == data");

        // A texture loaded from the same file gives the flag's size, which the reloaded shot must
        // match.
        Texture2D texture = new Texture2D(0, 0);
        texture.LoadImage(png);
        Assert.Equal(new object[] { (long)png.Length, "1920x1080", texture.width + "x" + texture.height, true }, got);
    }

    [Fact]
    public void MatchUiShowsOneEmoticonPerSlotAndPointerEventsReachTheirActions()
    {
        MultiplayerRun.Host(MultiplayerRun.Start(true));
        // The second SetEmoticonNode on slot 0 is expected to do nothing: only smile ends up under
        // Player1groud at scale 2, while cry keeps no parent. The handler added without an event
        // type fires on neither the click nor the up call, so hits holds only the click.
        object[] got = Lua(@"
            local ui = CS.OnlinePlayerUI.instance
            CS.UnityEngine.GameObject('Player1groud').transform:SetParent(ui.transform)
            ui:TextStay()
            CS.CSCall.OnlinePlayerUIInit()
            smile, cry = CS.UnityEngine.GameObject('smile'), CS.UnityEngine.GameObject('cry')
            CS.CSCall.SetEmoticonNode(0, smile)
            CS.CSCall.SetEmoticonNode(0, cry)
            hits = ''
            local button = CS.UnityEngine.GameObject('button')
            CS.CSCall.AddPointEvent(button, function() hits = hits .. 'down ' end)
            CS.CSCall.AddPointEvent(button, function() hits = hits .. 'click ' end, CS.CSCall.EventType.kPointClick)
            local events = button:GetComponents(typeof(CS.UIEvent))
            for i = 0, events.Length - 1 do events:GetValue(i):OnPointerClick(nil) events:GetValue(i):OnPointerUp(nil) end
            CS.CSCall.ReleaseAllUnused()
            return tostring(ui.textStays), smile.transform.parent.name, smile.transform.localScale.x, tostring(cry.transform.parent),
                tostring(CS.CSCall.isShowingEmoticon(0)) .. ' ' .. tostring(CS.CSCall.isShowingEmoticon(1)), hits");

        Assert.Equal(new object[] { "false", "Player1groud", 2.0, "nil", "true false", "click " }, got);
        // Destroy takes effect at the end of a frame, so the slot reads free only after
        // EngineLoop.Frame.
        Lua("CS.UnityEngine.Object.Destroy(smile)");
        EngineLoop.Frame();
        Assert.Equal("false", Lua("return tostring(CS.CSCall.isShowingEmoticon(0))")[0]);
    }

    [Fact]
    public void DeviceAndSdkGettersAnswerFromTheDeviceAndTheSdk()
    {
        GameRun.StartWithPatch();
        // The callback module is set and the login done first, so GetSdkInfo can be compared with
        // SAUTH_JSON, which is read before the logout.
        SdkU3d.setCallbackModule("SdkU3dCallback");
        SdkU3d.ntLogin();
        object[] got = Lua(@"
            local C = CS.CSCall
            C.DrpfLog('{""event"":""start""}')
            return C.GetIp(), table.concat({ C.GetUdid(), C.GetSdkVersion(), C.GetAppChannel(), C.GetMacAddress(), C.GetNetworkState(),
                C.GetIdfa(), C.GetBundleId(), C.GetSysVersion(), C.GetSdkInfo(), C.GetIMEI(), C.GetISP(), tostring(C.IsRoot()), C.getNativeLanguage() }, '|')");
        string auth = SdkU3d.getPropStr("SAUTH_JSON");
        SdkU3d.ntLogout();

        Assert.True(IPAddress.TryParse((string)got[0], out IPAddress ip));
        Assert.Equal(string.Join("|", SystemInfo.deviceUniqueIdentifier, "1.0.0", "common", "02:00:00:00:00:00", "wifi", "",
            "com.DefaultCompany.Game", "Android OS 9 / API-28", auth, "490154203237518", "00101", "false", "English"), got[1]);
        Assert.True(GameRun.Logged("drpf {\"event\":\"start\"}"));
    }
}
