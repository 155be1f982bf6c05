/*
 * Tests that starting the game from a data folder requires the Lua patch entry from the patch
 * bundle. Each test makes fresh folders with GameRun.NewFolder and writes a patch with
 * GameRun.WritePatch. It then calls GameRun.Start and checks either the global that the patch
 * script sets in GameRun.Env or the lines GameRun logged.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

public class StartTests
{
    /// <summary>
    /// Wraps one Lua chunk under "patch/patch_main", the entry name the shipped-data test expects
    /// to see logged as loaded.
    /// </summary>
    static Dictionary<string, string> Patch(string code)
    {
        return new Dictionary<string, string> { { "patch/patch_main", code } };
    }

    [Fact]
    public void StartRequiresThePatchEntryFromTheBundle()
    {
        string data = GameRun.NewFolder();
        GameRun.WritePatch(data, Patch("patch_ran = 'read-only'"));

        GameRun.Start(data);

        Assert.Equal("read-only", GameRun.Env.Global.Get<string>("patch_ran"));
        Assert.True(GameRun.Logged("Load lua patch bundle sucess."));
    }

    [Fact]
    public void ThePatchInTheReadWritePathComesFirst()
    {
        string data = GameRun.NewFolder();
        string persistent = GameRun.NewFolder();
        GameRun.WritePatch(data, Patch("patch_ran = 'read-only'"));
        // Both folders hold a patch, and the assertion below expects the persistent folder's
        // script to win.
        GameRun.WritePatch(persistent, Patch("patch_ran = 'read-write'"));

        GameRun.Start(data, 5, persistent);

        Assert.Equal("read-write", GameRun.Env.Global.Get<string>("patch_ran"));
    }

    [Fact]
    public void AMissingOrBrokenPatchRequiresNothing()
    {
        string data = GameRun.NewFolder();
        GameRun.WritePatch(data, Patch("patch_ran = 'broken'"));
        File.Delete(Path.Combine(data, "game", "lua", "patch.dat"));
        GameRun.Start(data);
        Assert.True(GameRun.Logged("lua patch not exist."));

        GameRun.WritePatch(data, Patch("patch_ran = 'broken'"));
        File.Delete(Path.Combine(data, "game", "lua", "patch_bundle_info.txt"));
        GameRun.Start(data);
        Assert.True(GameRun.Logged("lua patch info not exist."));

        // The info text here has two fields and is expected to log "error1". The three-field text
        // below passes that check and fails later, when the bundle loads.
        GameRun.WritePatch(data, Patch("patch_ran = 'broken'"), "12 34");
        GameRun.Start(data);
        Assert.True(GameRun.Logged("lua patch info file error1."));

        GameRun.WritePatch(data, Patch("patch_ran = 'broken'"), "12 34 1");
        GameRun.Start(data);
        Assert.True(GameRun.Logged("load lua patch bundle : game/lua/patch failed"));

        // None of the broken setups may run the patch script.
        Assert.NotEqual("broken", GameRun.Env.Global.Get<string>("patch_ran"));
    }

    [Fact]
    public void TheShippedDataStarts()
    {
        // Climbs five directories from the test output folder to host/Data.
        GameRun.Start(Path.Combine(System.AppContext.BaseDirectory, "..", "..", "..", "..", "..", "host", "Data"));
        Assert.True(GameRun.Logged("patch/patch_main loaded"));
    }
}
