using System.Collections.Generic;
using XLua;
using Xunit;

public class SdkTests
{
    static LuaTable Start(string patchMain)
    {
        string data = GameRun.NewFolder();
        GameRun.WritePatch(data, new Dictionary<string, string> { { "patch/patch_main", patchMain } });
        GameRun.Start(data);
        return GameRun.Env.Global;
    }

    [Fact]
    public void DeviceInfoComesFromTheDevice()
    {
        LuaTable global = Start(@"
            device = { CS.DeviceInfo.brand, CS.DeviceInfo.deviceName, CS.DeviceInfo.screenWidth, CS.DeviceInfo.screenHeight, CS.DeviceInfo.isNotchscreen }");

        LuaTable device = global.Get<LuaTable>("device");
        Assert.Equal("standin", device.Get<int, string>(1));
        Assert.Equal("StandIn Device", device.Get<int, string>(2));
        Assert.Equal(1920, device.Get<int, int>(3));
        Assert.Equal(1080, device.Get<int, int>(4));
        Assert.False(device.Get<int, bool>(5));
        Assert.True(GameRun.Logged("CheckNotchScreen result: device is notch:false, brand:standin"));
    }
}
