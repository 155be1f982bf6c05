/*
 * Tests the game's Lua bridge end to end. Each test writes a patch entry script, plus any extra
 * modules, into a fresh data folder through StartWith and starts the game. It then calls C#
 * services from Lua or fires engine events, and runs frames with EngineLoop. Lua tables such as
 * TickSystem, EventManager, ResLoadMgr, SceneLoadManager and GMConsole receive the C# callbacks
 * and record what arrives. The assertions read those records back through Global. The sound test
 * starts twice on one read-write folder to check that the switches survive a restart.
 */
using System.Collections.Generic;
using System.IO;
using GameFramework.Event;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.SceneManagement;
using XLua;
using Xunit;

public class LuaServicesTests
{
    /// <summary>
    /// Its ID is 42, the same id the event test subscribes to from Lua, so firing it reaches the
    /// Lua EventManager. Clear has no state to reset.
    /// </summary>
    sealed class TestEventArgs : GameEventArgs
    {
        public override int ID
        {
            get { return 42; }
        }

        public override void Clear()
        {
        }
    }

    /// <summary>Starts the game with the Lua of the patch entry and an asset file in the read-only folder.</summary>
    static string StartWith(string patchMain, Dictionary<string, string> modules = null, string readWritePath = null)
    {
        string data = GameRun.NewFolder();
        // Two assets are shared by the tests below. The asset test expects the text "icon" back
        // from icon.txt, and the scene test loads Arena.unity from this empty file.
        Directory.CreateDirectory(Path.Combine(data, "Assets", "ui"));
        File.WriteAllText(Path.Combine(data, "Assets", "ui", "icon.txt"), "icon");
        File.WriteAllText(Path.Combine(data, "Assets", "ui", "Arena.unity"), "");
        modules = modules ?? new Dictionary<string, string>();
        // The entry script always goes under patch/patch_main and overwrites a caller module of
        // that key. The asset test reads the entry back as
        // Assets/game/lua/patch_patch_main.lua.bytes.
        modules["patch/patch_main"] = patchMain;
        GameRun.WritePatch(data, modules);
        // A null readWritePath is passed on unchanged. Only the sound test supplies one, so that
        // its second start sees what the first one saved.
        GameRun.Start(data, 5, readWritePath);
        return data;
    }

    /// <summary>
    /// Reads the global table of whichever Lua environment the latest StartWith created.
    /// </summary>
    static LuaTable Global
    {
        get { return GameRun.Env.Global; }
    }

    [Fact]
    public void TicksCallTheLuaTickSystemEveryIntervalUntilUnregistered()
    {
        StartWith(@"
            TickSystem = { calls = 0 }
            function TickSystem:OnTick(func_id) self.calls = self.calls + 1; self.func_id = func_id end");
        // The id is kept in the Lua global tick_id so a later DoString can unregister it. The 7 is
        // the value the tick handler receives as func_id.
        GameRun.Env.DoString("tick_id = CS.LuaTick.RegLuaTick(7, 50, 'test')");

        // With a 50 interval, each 0.1 frame yields two OnTick calls, so two frames give the four
        // calls asserted below.
        EngineLoop.Frame(0.1f);
        EngineLoop.Frame(0.1f);
        // Unregistering the unknown id 9999 must not raise a Lua error, since DoString would throw
        // and fail the test.
        GameRun.Env.DoString("CS.LuaTick.UnRegLuaTick(tick_id) CS.LuaTick.UnRegLuaTick(9999)");
        // This frame runs after the unregister and must add no calls, which keeps the count at 4.
        EngineLoop.Frame(0.1f);

        LuaTable ticks = Global.Get<LuaTable>("TickSystem");
        Assert.Equal(4, ticks.Get<int>("calls"));
        Assert.Equal(7, ticks.Get<int>("func_id"));
    }

    [Fact]
    public void SubscribedEventsReachTheLuaEventManager()
    {
        StartWith(@"
            EventManager = { fired = {} }
            function EventManager:FireFromCSharp(id)
                self.fired[#self.fired + 1] = id * 1000 + CS.GameRuntime.EventProxy.LastEventArgs.ID
            end
            CS.GameRuntime.EventProxy.Subscribe(42)");

        GameEntry.Event.Fire(this, new TestEventArgs());
        // Fire queues the event, and it is delivered to Lua only during the following frame.
        EngineLoop.Frame();
        GameRun.Env.DoString("CS.GameRuntime.EventProxy.Unsubscribe(42)");
        GameEntry.Event.Fire(this, new TestEventArgs());
        EngineLoop.Frame();

        LuaTable fired = Global.Get<LuaTable>("EventManager").Get<LuaTable>("fired");
        Assert.Equal(42042, fired.Get<int, int>(1));
        // After Unsubscribe the second fire never reaches Lua. The missing entry fired[2] reads as
        // 0.
        Assert.Equal(0, fired.Get<int, int>(2));
    }

    [Fact]
    public void AssetLoadsEndInTheResLoadMgrCallbacks()
    {
        StartWith(@"
            ResLoadMgr = { log = {} }
            local function add(text) ResLoadMgr.log[#ResLoadMgr.log + 1] = text end
            function ResLoadMgr:OnLoadAssetSuccess(id, name, asset, duration) add(id .. ' ok ' .. asset.text); self.asset = asset end
            function ResLoadMgr:OnLoadAssetFailure(id, name, status, message) add(id .. ' failed ' .. status) end
            function ResLoadMgr:OnLoadAssetUpdate(id, name, progress) add(id .. ' progress ' .. progress) end
            function ResLoadMgr:OnLoadAssetDependencyAsset(id, name, dependency, loaded, total) add(id .. ' needs ' .. dependency .. ' ' .. loaded .. '/' .. total) end
            local text_asset = typeof(CS.UnityEngine.TextAsset)
            CS.game_runtime.LoadAsset(1, 'Assets/ui/icon.txt', 0, text_asset)
            CS.game_runtime.LoadAsset(2, 'Assets/ui/missing.txt', 0, text_asset)
            CS.game_runtime.LoadAssetWithUpdate(3, 'Assets/game/lua/patch_patch_main.lua.bytes', 0, text_asset)",
            new Dictionary<string, string> { { "lib/util", "return 1" } });

        // A single frame finishes all three loads, in the log order asserted below.
        EngineLoop.Frame();
        // This is read before UnloadAsset, because after the unload the Lua reference reports
        // null.
        bool loaded = Global.Get<LuaTable>("ResLoadMgr").Get<TextAsset>("asset") != null;
        GameRun.Env.DoString("CS.game_runtime.UnloadAsset(ResLoadMgr.asset) unloaded = CS.game_runtime.IsNull(ResLoadMgr.asset)");

        LuaTable log = Global.Get<LuaTable>("ResLoadMgr").Get<LuaTable>("log");
        Assert.Equal("1 ok icon", log.Get<int, string>(1));
        Assert.Equal("2 failed 1", log.Get<int, string>(2));
        Assert.Equal("3 needs Assets/game/lua/lib_util.lua.bytes 1/1", log.Get<int, string>(3));
        // With one dependency, progress is reported at 0.5 after the dependency and at 1.0 after
        // the asset itself.
        Assert.Equal("3 progress 0.5", log.Get<int, string>(4));
        Assert.Equal("3 progress 1.0", log.Get<int, string>(5));
        Assert.StartsWith("3 ok ", log.Get<int, string>(6));
        Assert.True(loaded);
        Assert.True(Global.Get<bool>("unloaded"));
    }

    [Fact]
    public void ScenesLoadActivateAndUnloadThroughTheSceneLoadManager()
    {
        StartWith(@"
            SceneLoadManager = { log = {} }
            local function add(text) SceneLoadManager.log[#SceneLoadManager.log + 1] = text end
            function SceneLoadManager:OnLoadSceneSuccess(name, duration) add('loaded ' .. name) end
            function SceneLoadManager:OnLoadSceneFailure(name, status, message) add('failed ' .. name .. ' ' .. status) end
            function SceneLoadManager:OnLoadSceneUpdate(name, progress) add('progress ' .. progress) end
            function SceneLoadManager:OnLoadSceneDependencyAsset(name, dependency, loaded, total) add('needs ' .. dependency) end
            function SceneLoadManager:OnUnLoadSceneSuccess(name) add('unloaded ' .. name) end
            function SceneLoadManager:OnUnLoadSceneFailure(name) add('not unloaded ' .. name) end
            CS.game_runtime.LoadScene('Assets/ui/Arena.unity', 0)
            CS.game_runtime.LoadSceneWithUpdate('Assets/ui/Missing.unity', 0)");

        EngineLoop.Frame();
        // The scene is activated and an unload is requested on a loaded scene. The unload reports
        // success on the next frame.
        GameRun.Env.DoString("CS.game_runtime.LuaActiveScene('Assets/ui/Arena.unity') CS.game_runtime.UnLoadScene('Assets/ui/Arena.unity')");
        // This is read right after LuaActiveScene and before any frame, so activation takes effect
        // immediately.
        string active = SceneManager.GetActiveScene().name;
        EngineLoop.Frame();
        // The same calls repeated after the unload hit a scene that is no longer loaded. The
        // result is the "is invalid" log line and an unload failure.
        GameRun.Env.DoString("CS.game_runtime.LuaActiveScene('Assets/ui/Arena.unity') CS.game_runtime.UnLoadScene('Assets/ui/Arena.unity')");
        EngineLoop.Frame();

        LuaTable log = Global.Get<LuaTable>("SceneLoadManager").Get<LuaTable>("log");
        Assert.Equal("loaded Assets/ui/Arena.unity", log.Get<int, string>(1));
        Assert.Equal("failed Assets/ui/Missing.unity 1", log.Get<int, string>(2));
        Assert.Equal("unloaded Assets/ui/Arena.unity", log.Get<int, string>(3));
        Assert.Equal("not unloaded Assets/ui/Arena.unity", log.Get<int, string>(4));
        Assert.Equal("Arena", active);
        Assert.True(GameRun.Logged("Loaded scene 'Assets/ui/Arena.unity' is invalid."));
    }

    [Fact]
    public void RuntimeHelpersAnswerLua()
    {
        StartWith(@"
            GMConsole = {}
            function GMConsole:OnReceiveMsg(msg) self.msg = msg end
            go = CS.UnityEngine.GameObject('doomed')
            CS.UnityEngine.Object.DestroyImmediate(go)
            answers = { CS.game_runtime.IsNull(go), CS.game_runtime.IsEditorMode(), CS.MiroLin.LuaDataMgr.GetNetWorkState() }
            CS.game_runtime.SendGMMsg('add gold 10')
            CS.game_runtime.CloseLogOutput()
            CS.GameFramework.Log.Info('silenced line')");

        LuaTable answers = Global.Get<LuaTable>("answers");
        Assert.True(answers.Get<int, bool>(1));
        Assert.False(answers.Get<int, bool>(2));
        Assert.Equal(1, answers.Get<int, int>(3));
        Application.internetReachability = NetworkReachability.NotReachable;
        GameRun.Env.DoString("offline = CS.MiroLin.LuaDataMgr.GetNetWorkState()");
        Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
        GameRun.Env.DoString("carrier = CS.MiroLin.LuaDataMgr.GetNetWorkState()");
        // Reachability is static engine state, so it is set back to local area network before the
        // asserts can fail.
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Assert.Equal(0, Global.Get<int>("offline"));
        Assert.Equal(2, Global.Get<int>("carrier"));
        Assert.Equal("add gold 10", Global.Get<LuaTable>("GMConsole").Get<string>("msg"));
        Assert.False(GameRun.Logged("silenced line"));
        GameRun.Env.DoString("time = CS.game_runtime.GetTime()");
        // No frame runs between the Lua call and this read, so Time.time can be compared exactly.
        Assert.Equal(Time.time, Global.Get<float>("time"));
    }

    [Fact]
    public void SoundAndMusicSwitchesAreKeptAndApplied()
    {
        string persistent = GameRun.NewFolder();
        // On a first launch in an empty persistent folder, both switches read as on.
        StartWith("first_launch = { CS.game_runtime.GetSoundVolumeState(), CS.game_runtime.GetMusicVolumeState() }", null, persistent);
        // The AudioManager is added after start. The switch calls below write straight into its
        // mixer: off gives SFXVolume -80 and on gives MusicVolume 0.
        AudioMixer mixer = AddAudioManager();
        GameRun.Env.DoString("CS.game_runtime.SwitchSoundVolume(false) CS.game_runtime.SwitchMusicVolume(true)");
        LuaTable firstLaunch = Global.Get<LuaTable>("first_launch");
        float sfx, music;
        mixer.GetFloat("SFXVolume", out sfx);
        mixer.GetFloat("MusicVolume", out music);

        StartWith("after_restart = { CS.game_runtime.GetSoundVolumeState(), CS.game_runtime.GetMusicVolumeState() }", null, persistent);
        AudioMixer restartedMixer = AddAudioManager();
        // The restarted mixer and OptionsHolder are read only after this frame. By then the saved
        // switches have been applied as volumes 0 and 100 and levels -80 and 0.
        EngineLoop.Frame();
        float sfxAfterRestart, musicAfterRestart, sfxSwitchedOn;
        restartedMixer.GetFloat("SFXVolume", out sfxAfterRestart);
        restartedMixer.GetFloat("MusicVolume", out musicAfterRestart);
        int[] volumesAfterRestart = { OptionsHolder.SFXVolume, OptionsHolder.musicVolume };
        // Switching sound back on must raise SFXVolume from -80 to 0.
        GameRun.Env.DoString("CS.game_runtime.SwitchSoundVolume(true)");
        restartedMixer.GetFloat("SFXVolume", out sfxSwitchedOn);

        Assert.True(firstLaunch.Get<int, bool>(1));
        Assert.True(firstLaunch.Get<int, bool>(2));
        Assert.Equal(-80f, sfx);
        Assert.Equal(0f, music);
        Assert.False(Global.Get<LuaTable>("after_restart").Get<int, bool>(1));
        Assert.True(Global.Get<LuaTable>("after_restart").Get<int, bool>(2));
        Assert.Equal(new[] { 0, 100 }, volumesAfterRestart);
        Assert.Equal(-80f, sfxAfterRestart);
        Assert.Equal(0f, musicAfterRestart);
        Assert.Equal(0f, sfxSwitchedOn);
    }

    /// <summary>A GameManager object with an AudioManager, as the game's scene holds them; returns its mixer.</summary>
    static AudioMixer AddAudioManager()
    {
        // The object is named GameManager, and the mixer is created here and handed to the
        // AudioManager, so the caller can read the levels the switches set.
        GameObject manager = new GameObject("GameManager");
        manager.AddComponent<GameManager>();
        AudioMixer mixer = new AudioMixer();
        manager.AddComponent<AudioManager>().mixer = mixer;
        return mixer;
    }
}
