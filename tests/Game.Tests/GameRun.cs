using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the host does, on data made by the test, and keeps the log.
/// </summary>
static class GameRun
{
    public static readonly List<string> Log = new List<string>();

    static GameRun()
    {
        Application.logMessageReceived += (condition, stackTrace, type) =>
        {
            lock (Log)
            {
                Log.Add(condition);
            }
        };
    }

    public static bool Logged(string text)
    {
        lock (Log)
        {
            return Log.Exists(line => line.Contains(text));
        }
    }

    public static string NewFolder()
    {
        return Directory.CreateTempSubdirectory("game-test").FullName;
    }

    /// <summary>A bundle file of Lua modules, each the asset the start's search path names.</summary>
    public static byte[] LuaBundle(Dictionary<string, string> modules, string prefix = "Assets/game/lua/")
    {
        MemoryStream stream = new MemoryStream();
        using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
        {
            foreach (KeyValuePair<string, string> module in modules)
            {
                using (Stream entry = zip.CreateEntry(prefix + module.Key.Replace('/', '_') + ".lua.bytes").Open())
                {
                    byte[] bytes = Encoding.UTF8.GetBytes(module.Value);
                    entry.Write(bytes, 0, bytes.Length);
                }
            }
        }
        return stream.ToArray();
    }

    /// <summary>
    /// Writes the patch bundle and its info file into folder/game/lua; the info lists the bundle's
    /// assets.
    /// </summary>
    public static void WritePatch(string folder, Dictionary<string, string> modules, string header = null)
    {
        string dir = Path.Combine(folder, "game", "lua");
        Directory.CreateDirectory(dir);
        byte[] bundle = LuaBundle(modules);
        File.WriteAllBytes(Path.Combine(dir, "patch.dat"), bundle);
        StringBuilder info = new StringBuilder(header ?? bundle.Length + " " + GameFramework.Resource.ResourceManager.GetCrc32(bundle) + " " + modules.Count);
        foreach (string module in modules.Keys)
        {
            info.Append("\nAssets/game/lua/" + module.Replace('/', '_') + ".lua.bytes");
        }
        File.WriteAllText(Path.Combine(dir, "patch_bundle_info.txt"), info.ToString());
    }

    /// <summary>The start on the read-only folder, with a new persistent data folder.</summary>
    public static void Start(string readOnlyPath, int frames = 5, string readWritePath = null, string updatePrefixUri = null)
    {
        EngineLoop.Reset();
        lock (Log)
        {
            Log.Clear();
        }
        EngineLoop.PersistentDataPath = readWritePath ?? NewFolder();
        GameHost.CreateRoot(readOnlyPath, updatePrefixUri);
        // The Lua environment lives for the process: earlier runs' modules are required anew.
        GameEntry.Lua.GetLuaEnv()?.DoString("for k in pairs(package.loaded) do if k:find('/') then package.loaded[k] = nil end end");
        EngineLoop.Run(frames);
    }

    /// <summary>The start on a new read-only folder that holds only a patch entry of that Lua.</summary>
    public static string StartWithPatch(string patchMain = "")
    {
        string data = NewFolder();
        WritePatch(data, new Dictionary<string, string> { { "patch/patch_main", patchMain } });
        Start(data, 1);
        return data;
    }

    /// <summary>Lua that defines note(...): each call adds its arguments, as one line, to the global calls.</summary>
    public const string Note = @"
        calls = {}
        function note(...)
            local t = {}
            for i = 1, select('#', ...) do t[i] = tostring((select(i, ...))) end
            calls[#calls + 1] = table.concat(t, ' ')
        end";

    /// <summary>The strings of a Lua global list, in order.</summary>
    public static List<string> LuaList(string name)
    {
        List<string> lines = new List<string>();
        XLua.LuaTable list = Env.Global.Get<XLua.LuaTable>(name);
        for (int i = 1; list.Get<int, string>(i) != null; i++)
        {
            lines.Add(list.Get<int, string>(i));
        }
        return lines;
    }

    public static XLua.LuaEnv Env
    {
        get { return GameEntry.Lua.GetLuaEnv(); }
    }
}
