using System;
using System.IO;
using System.Reflection;
using GameRuntime;
using UnityEngine;

/// <summary>
/// The start, doing what Unity does when it loads the game's first scene: it creates the root
/// object with the framework components and GameEntry, then runs frames until the game quits or
/// the frame count runs out.
/// Usage: Host &lt;read-only data folder&gt; [frames]
/// </summary>
public static class GameHost
{
    public static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: Host <read-only data folder> [frames]");
            return 2;
        }

        CreateRoot(args[0]);
        int frames = EngineLoop.Run(args.Length > 1 ? int.Parse(args[1]) : int.MaxValue);
        Console.WriteLine("frames run: " + frames);
        return 0;
    }

    /// <summary>
    /// The first scene's root object. The components wake in the order the scene holds them, and
    /// GameEntry last, so that it finds them all.
    /// </summary>
    public static GameObject CreateRoot(string readOnlyPath)
    {
        EngineLoop.StreamingAssetsPath = Path.GetFullPath(readOnlyPath);

        GameObject root = new GameObject("GameFramework");
        root.AddComponent<BaseComponent>();
        root.AddComponent<EventComponent>();
        root.AddComponent<ResourceComponent>();
        root.AddComponent<ObjectPoolComponent>();
        root.AddComponent<DownloadComponent>();
        root.AddComponent<DebuggerComponent>();
        root.AddComponent<ProcedureComponent>();
        LuaComponent lua = root.AddComponent<LuaComponent>();
        // The scene's serialized value of the Lua search paths.
        typeof(LuaComponent).GetField("lua_search_path_", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(lua, new[] { "Assets/game/lua/" });
        root.AddComponent<GameEntry>();
        return root;
    }
}
