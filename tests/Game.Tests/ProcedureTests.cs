/*
 * Drives the game's procedure layer from Lua: the per-frame Lua update, loading the Lua bundle, a
 * hot update that fetches a version list and resources from a local update server, resource repair
 * checks, permission requests and reading streaming assets. Start writes a Lua patch whose
 * procedure, version-check and updater callbacks each append one formatted line to the global log
 * table, then boots the game on a data folder. Tests call procedure methods through Lua, run
 * frames until an expected log line appears, and then compare the whole log in order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Threading;
using GameFramework.Resource;
using UnityEngine;
using XLua;
using Xunit;

public class ProcedureTests
{
    /// <summary>
    /// Each callback formats its arguments into one line of log, so the order of the lines gives
    /// the order of the callbacks. The final line turns on the per-frame Lua update, which
    /// ProcedureManager counts in updates.
    /// </summary>
    const string Procedures = @"
        log = {}
        local function add(format, ...) log[#log + 1] = string.format(format, ...) end
        ProcedureManager = { updates = 0 }
        function ProcedureManager:Update(dt, real_dt) self.updates = self.updates + 1 end
        function ProcedureManager:OnLuaBundleLoaded() add('bundle loaded') end
        function ProcedureManager:OnInitResources() add('resources inited') end
        function ProcedureManager:OnPermissionGrantCallBack(ret) add('permission %d', ret) end
        CheckVersionProcedure = {}
        function CheckVersionProcedure:UpdateVersionListSuccessCallback(path, uri) add('list ok %s', uri) end
        function CheckVersionProcedure:UpdateVersionListFailureCallback(uri, message) add('list failed %s', message) end
        function CheckVersionProcedure:CheckResourcesCompleteCallback(need, removed, count, length, zip_length) add('check %s %d %d %d %d', tostring(need), removed, count, length, zip_length) end
        function CheckVersionProcedure:CheckResourcesFixCallback(count, zip_length) add('fix %d %d', count, zip_length) end
        ResourceUpdater = {}
        function ResourceUpdater:ResourceUpdateStart(name, path, uri, current, zip, retry) add('start %s %d', name, retry) end
        function ResourceUpdater:ResourceUpdateChanged(name, path, uri, current, zip) add('changed %s %d', name, current) end
        function ResourceUpdater:ResourceUpdateSuccess(name, path, uri, length, zip) add('success %s %d', name, length) end
        function ResourceUpdater:ResourceUpdateFailure(name, uri, retry, total, message) add('failure %s %d/%d', name, retry, total) end
        function ResourceUpdater:UpdateResourcesCompleteCallback() add('complete') end
        CS.GameEntry.Procedure:SetUpdateLuaProcedure(true)";

    /// <summary>
    /// A Lua bundle holding one module, game/main, which sets main_loaded when required.
    /// </summary>
    static readonly byte[] LuaBundle = GameRun.LuaBundle(new Dictionary<string, string> { { "game/main", "main_loaded = true" } });

    static string Start(string data = null, string updatePrefixUri = null)
    {
        // A folder can be passed in to keep files written before the start; otherwise a new one is
        // used.
        data = data ?? GameRun.NewFolder();
        GameRun.WritePatch(data, new Dictionary<string, string> { { "patch/patch_main", Procedures } });
        GameRun.Start(data, 5, null, updatePrefixUri);
        return data;
    }

    static void Lua(string code)
    {
        GameRun.Env.DoString(code);
    }

    static List<string> Log()
    {
        return GameRun.LuaList("log");
    }

    /// <summary>Runs frames until the Lua log has the line, or gives up after a few seconds.</summary>
    static List<string> RunUntilLogged(string line)
    {
        // At most 400 rounds with a 5 ms pause each, so about 2 seconds or more. If the line is
        // never logged, the loop simply ends and the assertions that follow fail.
        for (int i = 0; i < 400 && !Log().Contains(line); i++)
        {
            EngineLoop.Frame();
            Thread.Sleep(5);
        }
        return Log();
    }

    static byte[] Gzip(byte[] bytes)
    {
        MemoryStream stream = new MemoryStream();
        // The GZip stream must be disposed before ToArray so its final block and footer reach the
        // memory stream; ToArray still works on the closed stream.
        using (GZipStream zip = new GZipStream(stream, CompressionMode.Compress))
        {
            zip.Write(bytes, 0, bytes.Length);
        }
        return stream.ToArray();
    }

    static string Sizes(byte[] bytes, byte[] zip)
    {
        // Gives 'length crc zipLength zipCrc', the four values after a resource name in a version
        // list line and the four arguments of UpdateVersionList.
        return bytes.Length + " " + ResourceManager.GetCrc32(bytes) + " " + zip.Length + " " + ResourceManager.GetCrc32(zip);
    }

    [Fact]
    public void TheLuaProcedureUpdatesEachFrameUntilStopped()
    {
        Start();
        EngineLoop.Run(3);
        // The update is stopped in the same Lua chunk that reads the count, so no update can come
        // between them. The three later frames must leave updates unchanged.
        Lua("CS.GameEntry.Procedure:SetUpdateLuaProcedure(false) stopped_at = ProcedureManager.updates");
        EngineLoop.Run(3);

        LuaTable global = GameRun.Env.Global;
        Assert.True(global.Get<int>("stopped_at") >= 3);
        Assert.Equal(global.Get<int>("stopped_at"), global.Get<LuaTable>("ProcedureManager").Get<int>("updates"));
    }

    [Fact]
    public void TheLuaBundleLoadsOrItsFailureIsLogged()
    {
        string data = GameRun.NewFolder();
        // The bundle is placed at game/lua/lua.dat in the read-only data folder, the path
        // LoadLuaBundle reads.
        File.WriteAllBytes(Path.Combine(Directory.CreateDirectory(Path.Combine(data, "game", "lua")).FullName, "lua.dat"), LuaBundle);
        Start(data);
        Lua("CS.GameEntry.Procedure:LoadLuaBundle() CS.GameEntry.Procedure:InitResources()");
        RunUntilLogged("bundle loaded");
        Lua("require 'game/main'");
        // Both procedure calls are made in one chunk, and their callbacks are logged in that
        // order.
        Assert.Equal(new[] { "bundle loaded", "resources inited" }, Log());
        Assert.True(GameRun.Env.Global.Get<bool>("main_loaded"));

        // A new start on an empty folder: with no bundle, the failure goes only to the game log,
        // and no Lua callback runs.
        Start();
        Lua("CS.GameEntry.Procedure:LoadLuaBundle()");
        EngineLoop.Run(2);
        Assert.Empty(Log());
        Assert.True(GameRun.Logged("load lua bundle : game/lua/lua failed"));
    }

    [Fact]
    public void AHotUpdateDownloadsTheListedResourcesThatAreMissingOrChanged()
    {
        string server = GameRun.NewFolder();
        // The update folder serves version.dat (the gzipped list) and game/lua/lua.dat (the
        // gzipped bundle). The list's one line names the bundle with its plain and zipped sizes
        // and CRCs.
        byte[] bundleZip = Gzip(LuaBundle);
        byte[] versionList = Encoding.UTF8.GetBytes("game/lua/lua " + Sizes(LuaBundle, bundleZip) + "\n");
        byte[] versionListZip = Gzip(versionList);
        File.WriteAllBytes(Path.Combine(server, "version.dat"), versionListZip);
        File.WriteAllBytes(Path.Combine(Directory.CreateDirectory(Path.Combine(server, "game", "lua")).FullName, "lua.dat"), bundleZip);
        using (Servers.UpdateServer updateServer = new Servers.UpdateServer(server))
        {
            Start(null, updateServer.Prefix);
            // This file is in the persistent folder but not named in the list, so CheckResources
            // counts it as removed: the first 1 in 'check true 1 1 ...'.
            File.WriteAllText(Path.Combine(Application.persistentDataPath, "old.dat"), "no longer listed");
            string[] sizes = Sizes(versionList, versionListZip).Split(' ');
            // The second argument, the list's CRC, is replaced by 1, so the check fails and the
            // failure callback carries the mismatch message.
            Lua("CS.GameEntry.Procedure:UpdateVersionList(" + sizes[0] + ", 1, " + sizes[2] + ", " + sizes[3] + ")");
            RunUntilLogged("list failed Length or hash code is not match.");
            Lua("CS.GameEntry.Procedure:UpdateVersionList(" + string.Join(", ", sizes) + ")");
            RunUntilLogged("list ok " + updateServer.Prefix + "version.dat");
            // The bundle is missing locally, so one resource needs updating: 'changed' reports the
            // zipped bytes received and 'success' the unzipped length.
            Lua("CS.GameEntry.Procedure:CheckResources() CS.GameEntry.Procedure:UpdateResources()");
            RunUntilLogged("complete");
            // After a clean update, CheckResourceFix finds nothing ('fix 0 0') and
            // ConfirmResourceOK returns true.
            Lua("CS.GameEntry.Procedure:LoadLuaBundle() CS.GameEntry.Procedure:CheckResourceFix() confirmed = CS.GameEntry.Procedure:ConfirmResourceOK()");
            RunUntilLogged("bundle loaded");

            Assert.Equal(new[]
            {
                "list failed Length or hash code is not match.",
                "list ok " + updateServer.Prefix + "version.dat",
                "check true 1 1 " + LuaBundle.Length + " " + bundleZip.Length,
                "start game/lua/lua 0",
                "changed game/lua/lua " + bundleZip.Length,
                "success game/lua/lua " + LuaBundle.Length,
                "complete",
                "fix 0 0",
                "bundle loaded",
            }, Log());
            Assert.True(GameRun.Env.Global.Get<bool>("confirmed"));

            // Overwriting the downloaded bundle has three effects: the fix check counts one
            // resource with its zipped length, ConfirmResourceOK returns false, and
            // UpdateResources fetches the bundle again.
            File.WriteAllText(Path.Combine(Application.persistentDataPath, "game", "lua", "lua.dat"), "damaged");
            Lua("log = {} CS.GameEntry.Procedure:CheckResourceFix() confirmed = CS.GameEntry.Procedure:ConfirmResourceOK() CS.GameEntry.Procedure:UpdateResources()");
            RunUntilLogged("complete");
            Assert.Equal(new[]
            {
                "fix 1 " + bundleZip.Length,
                "start game/lua/lua 0",
                "changed game/lua/lua " + bundleZip.Length,
                "success game/lua/lua " + LuaBundle.Length,
                "complete",
            }, Log());
            Assert.False(GameRun.Env.Global.Get<bool>("confirmed"));
        }
    }

    [Fact]
    public void PermissionsAreAnsweredOncePerRequestAndStreamingAssetsRead()
    {
        string data = Start();
        // notes.txt goes in the data folder, which ReadTextFromStreamingAssetsPath reads from.
        File.WriteAllText(Path.Combine(data, "notes.txt"), "read me");
        // CAMERA is refused before the requests; request 0 is answered 1 and request 4 is answered
        // 0.
        UnityEngine.Android.Permission.Refused.Add("android.permission.CAMERA");
        EngineLoop.Frame();
        Lua("CS.GameEntry.Procedure:GrantPermission(0) text = CS.GameEntry.Procedure:ReadTextFromStreamingAssetsPath('notes.txt')");
        RunUntilLogged("permission 1");
        Lua("CS.GameEntry.Procedure:GrantPermission(4)");
        RunUntilLogged("permission 0");
        // Three further frames show that neither answer is repeated.
        EngineLoop.Run(3);

        Assert.Equal(new[] { "permission 1", "permission 0" }, Log());
        Assert.Equal("read me", GameRun.Env.Global.Get<string>("text"));
    }
}
