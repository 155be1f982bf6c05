/*
 * Checks that Lua reaches C# types through xLua's generated wraps, and that a Lua table fetched as
 * ILuaModuleUpdate is served by the generated ILuaModuleUpdateBridge.
 */
using System.Collections.Generic;
using XLua;
using Xunit;

public class GeneratedBindingTests
{
    [Fact]
    public void LuaReachesWrappedTypesThroughTheirWrapsAndTablesThroughTheirBridges()
    {
        string data = GameRun.NewFolder();
        GameRun.WritePatch(data, new Dictionary<string, string>
        {
            { "patch/patch_main", @"
                brand = CS.DeviceInfo.brand
                has_lua = CS.GameEntry.Lua ~= nil
                ok, message = pcall(CS.CSCall.DeleteFile)
                ModuleManager = {}
                function ModuleManager:Update(dt, real_dt) self.sum = dt + real_dt end" },
        });
        GameRun.Start(data);

        LuaTable global = GameRun.Env.Global;
        ILuaModuleUpdate modules = global.Get<ILuaModuleUpdate>("ModuleManager");
        modules.Update(1.5f, 2f);

        Assert.Equal("standin", global.Get<string>("brand"));
        Assert.True(global.Get<bool>("has_lua"));
        // DeleteFile called with no arguments raises an error that pcall catches, so ok is false
        // and message names the call.
        Assert.False(global.Get<bool>("ok"));
        Assert.Contains("invalid arguments to CSCall.DeleteFile!", global.Get<string>("message"));
        Assert.IsType<XLua.CSObjectWrap.ILuaModuleUpdateBridge>(modules);
        // The bridge's Update ran the Lua method, which stored 1.5 + 2 = 3.5 in the table.
        Assert.Equal(3.5f, global.Get<LuaTable>("ModuleManager").Get<float>("sum"));
    }
}
