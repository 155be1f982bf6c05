using System;
using System.IO;
using System.Reflection;
using GameRuntime;
using UnityEngine;

/// <summary>
/// The start, doing what Unity does when it loads the game's first scene: it creates the root
/// object with the framework components and GameEntry, then runs frames until the game quits or
/// the frame count runs out.
/// With an update folder, the update server stand-in serves it on this machine and the resource
/// component's update URI points at it.
/// Usage: Host &lt;read-only data folder&gt; [frames] [update folder]
/// </summary>
public static class GameHost
{
    public static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: Host <read-only data folder> [frames] [update folder]");
            return 2;
        }

        using (Servers.UpdateServer updateServer = args.Length > 2 ? new Servers.UpdateServer(Path.GetFullPath(args[2])) : null)
        {
            CreateRoot(args[0], updateServer?.Prefix);
            int frames = EngineLoop.Run(args.Length > 1 ? int.Parse(args[1]) : int.MaxValue);
            Console.WriteLine("frames run: " + frames);
            EngineLoop.Quit();
        }
        return 0;
    }

    /// <summary>
    /// The first scene's root object. The scene's serialized values are set before the components
    /// wake, which they do in the order the scene holds them, and GameEntry last, so that it finds
    /// them all.
    /// </summary>
    public static GameObject CreateRoot(string readOnlyPath, string updatePrefixUri = null)
    {
        EngineLoop.StreamingAssetsPath = Path.GetFullPath(readOnlyPath);

        GameObject root = new GameObject("GameFramework");
        root.SetActive(false);
        root.AddComponent<BaseComponent>();
        root.AddComponent<EventComponent>();
        ResourceComponent resource = root.AddComponent<ResourceComponent>();
        typeof(ResourceComponent).GetField("update_prefix_uri_", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(resource, updatePrefixUri);
        root.AddComponent<ObjectPoolComponent>();
        root.AddComponent<DownloadComponent>();
        root.AddComponent<DebuggerComponent>();
        root.AddComponent<ProcedureComponent>();
        LuaComponent lua = root.AddComponent<LuaComponent>();
        // The scene's serialized value of the Lua search paths.
        typeof(LuaComponent).GetField("lua_search_path_", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(lua, new[] { "Assets/game/lua/" });
        root.AddComponent<GameEntry>();
        root.SetActive(true);
        return root;
    }
}
