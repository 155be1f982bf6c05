/*
 * Runs level sharing against a local LevelServer: upload, download, delete, the notice, an upload
 * with a wrong token, and one to a closed server. Lua starts each request with a callback. Run
 * frames the engine until that callback sets done, then returns what the callback put in got.
 */
using System.IO;
using System.Threading;
using Servers;
using UnityEngine;
using Xunit;

public class LevelShareTests
{
    const string Token = "secret";

    /// <summary>The game started with the level "m1" saved and the level scene's ResourcesManager.</summary>
    static void Start()
    {
        GameRun.StartWithPatch();
        GameRun.Env.DoString("CS.UnityEngine.GameObject('Levels'):AddComponent(typeof(CS.LevelEditor.ResourcesManager))");
        string level = Path.Combine(Application.persistentDataPath, "CustomLevels", "m1");
        Directory.CreateDirectory(level);
        // One line of level text and a 4×2 screenshot are the two files the download must
        // reproduce byte for byte.
        File.WriteAllText(Path.Combine(level, "Level.bin"), "object CRATE 0 1 2 0 0 0 1 1 1");
        File.WriteAllBytes(Path.Combine(level, "ScreenShot.png"), new Texture2D(4, 2).EncodeToPNG());
    }

    /// <summary>Runs the Lua, then frames until it sets the global done; returns the global got.</summary>
    static string Run(string code)
    {
        // done and got are reset first, so values from an earlier request cannot end the wait or
        // be returned.
        GameRun.Env.DoString("done = false got = nil " + code);
        FramesUntil(() => GameRun.Env.Global.Get<bool>("done"));
        return GameRun.Env.Global.Get<string>("got");
    }

    static void FramesUntil(System.Func<bool> done)
    {
        // Waits at most 500 frames, 5 ms apart. On time-out it just returns, and the caller's
        // assertion fails instead.
        for (int i = 0; i < 500 && !done(); i++)
        {
            Thread.Sleep(5);
            EngineLoop.Frame();
        }
    }

    [Fact]
    public void ALevelIsSharedFetchedAndDeleted()
    {
        using LevelServer server = new LevelServer(Token, "Maintenance at noon");
        Start();
        GameRun.Env.DoString("url = '" + server.Prefix + "levels/m1'");

        // The callback gets no error, status 200 and a body equal to the uploaded path.
        Assert.Equal("nil 200 /levels/m1", Run("CS.CSCall.SetHome(url, 'm1', '" + Token + "', function(e, c, b) got = tostring(e) .. ' ' .. c .. ' ' .. b done = true end)"));
        Assert.Equal("nil 200", Run("CS.CSCall.DownLoadFile(url, 'm1', 'OnlineLevels', function(e, c) got = tostring(e) .. ' ' .. c done = true end)"));
        foreach (string file in new[] { "Level.bin", "ScreenShot.png" })
        {
            Assert.Equal(File.ReadAllBytes(Path.Combine(Application.persistentDataPath, "CustomLevels", "m1", file)),
                File.ReadAllBytes(Path.Combine(Application.persistentDataPath, "OnlineLevels", "m1", file)));
        }

        Assert.Equal("200", Run("CS.CSCall.DeleteFile(url, '" + Token + "', function(e, c) got = tostring(c) done = true end)"));
        // After the delete, a download of the same URL gets 404.
        Assert.Equal("404", Run("CS.CSCall.DownLoadFile(url, 'm2', 'OnlineLevels', function(e, c) got = tostring(c) done = true end)"));
        GameRun.Env.DoString("CS.CSCall.DeleteOnlineMap()");
        Assert.False(Directory.Exists(Path.Combine(Application.persistentDataPath, "OnlineLevels")));

        Assert.Equal("Maintenance at noon", Run("CS.CSCall.DownLoadNotice('" + server.Prefix + "notice', function(text) got = text done = true end)"));
    }

    [Fact]
    public void AnUploadWithAWrongTokenIsLoggedAndNotAnswered()
    {
        using LevelServer server = new LevelServer(Token, "");
        Start();

        GameRun.Env.DoString("got = nil CS.CSCall.SetHome('" + server.Prefix + "levels/m1', 'm1', 'wrong', function() got = 'answered' end)");
        // Waits for any STATUS line, then checks it was the 401. The callback never ran, and the
        // later 404 shows nothing was stored.
        FramesUntil(() => GameRun.Logged("STATUS:"));
        Assert.True(GameRun.Logged("STATUS:HTTP/1.1 401 Unauthorized"));
        Assert.Null(GameRun.Env.Global.Get<string>("got"));
        Assert.Equal("404", Run("CS.CSCall.DownLoadFile('" + server.Prefix + "levels/m1', 'm1', 'OnlineLevels', function(e, c) got = tostring(c) done = true end)"));
    }

    [Fact]
    public void AnUploadThatGetsNoResponseGivesTheCallerItsError()
    {
        LevelServer server = new LevelServer(Token, "");
        // The server is disposed before use, so its prefix no longer answers. The callback still
        // runs, with an error and status 0.
        server.Dispose();
        Start();

        Assert.Equal("true 0", Run("CS.CSCall.SetHome('" + server.Prefix + "levels/m1', 'm1', '" + Token + "', function(e, c) got = tostring(e ~= nil) .. ' ' .. c done = true end)"));
    }
}
