using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using Mass.Core;
using Mass.Interface;
using Mass.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Starts the Mass module as the game does, against a server on this machine. The manager is one
/// per process, so each start first ends the last one and clears it.
/// </summary>
static class MassRun
{
    public static MassManager Manager
    {
        get { return MassManager.Instance; }
    }

    /// <summary>
    /// StartUnity, then a debug sign-in with the account, or with the token when given; waits for
    /// the server's answer unless told not to. An early call runs before the component starts.
    /// </summary>
    public static void Login(int port, string account, string token = null, bool wait = true, Action early = null)
    {
        Prepare(port, early);
        if (token == null)
        {
            MassAPI.SetDebugParam("account", account);
        }
        MassAPI.Start(token);
        if (wait)
        {
            Until(() => Manager.MassUser().GetMyPlayerID() != null);
        }
    }

    /// <summary>StartUnity on a fresh manager, in debug mode with the server on this machine.</summary>
    public static void Prepare(int port, Action early = null)
    {
        Stop();
        lock (GameRun.Log)
        {
            GameRun.Log.Clear();
        }
        typeof(MassManager).GetField("instance_", Private).SetValue(null, null);
        typeof(MassManager).GetField("isDestroy", Private).SetValue(null, false);
        MassComponent.StartUnity("game-1");
        early?.Invoke();
        EngineLoop.Frame();
        MassAPI.SetDebugMode();
        MassAPI.SetDebugParam("server", "127.0.0.1:" + port);
    }

    /// <summary>Destroys every object, as a quit does, and waits for the work thread to end.</summary>
    public static void Stop()
    {
        Thread thread = Field("instance_") == null ? null : WorkThread;
        EngineLoop.Reset();
        if (thread != null && (thread.ThreadState & System.Threading.ThreadState.Unstarted) == 0)
        {
            Assert.True(thread.Join(5000));
        }
    }

    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;

    /// <summary>A private field of the manager, or a static one when no manager is given.</summary>
    public static object Field(string name, object target = null)
    {
        return target == null ? typeof(MassManager).GetField(name, Private).GetValue(null) : target.GetType().GetField(name, Private).GetValue(target);
    }

    public static Thread WorkThread
    {
        get { return (Thread)Field("work_thread_", MassManager.Instance); }
    }

    /// <summary>Runs frames until the condition holds.</summary>
    public static void Until(Func<bool> done)
    {
        Stopwatch clock = Stopwatch.StartNew();
        do
        {
            Thread.Sleep(5);
            EngineLoop.Frame();
        }
        while (!done() && clock.ElapsedMilliseconds < 5000);
        Assert.True(done());
    }

    /// <summary>Opens the main panel as its button does, and runs the frames in which it and its frames start.</summary>
    public static Transform OpenMain()
    {
        Manager.OpenUI(MassPanelType.MassPanelTypeMain);
        EngineLoop.Frame();
        EngineLoop.Frame();
        return Panel("MainPanel");
    }

    public static Transform Panel(string name)
    {
        GameObject panel = GameObject.Find(name);
        return panel == null ? null : panel.transform;
    }

    public static void Click(Transform panel, string path)
    {
        panel.Find(path).GetComponent<Button>().onClick.Invoke();
    }

    /// <summary>The shown clones of a template under a list's content.</summary>
    public static Transform[] Rows(Transform list, string template = "tog_chatlist_tab")
    {
        return list.Find("Viewport/Content").Cast<Transform>().Where(row => row.name == template + "(Clone)" && row.gameObject.activeInHierarchy).ToArray();
    }

    public static string[] Texts(Transform[] rows, string path = "name")
    {
        return rows.Select(row => row.Find(path).GetComponent<Text>().text).ToArray();
    }
}
