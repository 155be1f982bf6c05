/*
 * Checks the Lua runtime's parts: StartGame driving ModuleManager:Update each frame, LuaLogic
 * giving one shared Lua table its objects' lifecycle calls, and LuaBehaviour running a script in
 * its own environment with injected objects. It also checks Lua calls into C# arrays, lists, out
 * parameters and exceptions. Each test writes its Lua into a bundle in a new data folder before
 * the game starts.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using XLua;
using Xunit;

public class LuaRuntimeTests
{
    [Fact]
    public void StartGameUpdatesTheLuaModulesEachFrame()
    {
        string data = GameRun.NewFolder();
        GameRun.WritePatch(data, new Dictionary<string, string>
        {
            { "patch/patch_main", @"
                ModuleManager = { frames = 0 }
                function ModuleManager:Update(dt, real_dt)
                    self.frames = self.frames + 1
                    self.dt = dt
                end
                CS.GameEntry.Lua:StartGame()" },
        });

        // Of the ten frames run, the test accepts 5 to 9 updates, and the last dt must equal
        // Time.deltaTime to four decimals.
        GameRun.Start(data, 10);

        LuaTable modules = GameRun.Env.Global.Get<LuaTable>("ModuleManager");
        Assert.InRange(modules.Get<int>("frames"), 5, 9);
        Assert.Equal(Time.deltaTime, modules.Get<float>("dt"), 4);
    }

    [Fact]
    public void LuaLogicForwardsTheLifecycleToItsTable()
    {
        string data = GameRun.NewFolder();
        GameRun.WritePatch(data, new Dictionary<string, string>
        {
            { "patch/patch_main", "" },
            { "logic/door", @"
                lua_logic_scripts = lua_logic_scripts or {}
                local door = { calls = {} }
                for _, name in ipairs({ 'Awake', 'OnEnable', 'Start', 'FixedUpdate', 'Update', 'LateUpdate' }) do
                    door[name] = function() door.calls[name] = (door.calls[name] or 0) + 1 end
                end
                moved = {}
                function door.Update() moved[#moved + 1] = door.transform__.gameObject.name end
                lua_logic_scripts['logic/door'] = door" },
        });
        // The module registers its table under its own path in lua_logic_scripts, the same path
        // LuaLogic is given as lua_path below.
        GameRun.Start(data);

        foreach (string name in new[] { "door", "gate" })
        {
            GameObject go = new GameObject(name);
            // The object is inactive while LuaLogic is added, because Unity runs Awake on
            // AddComponent for an active object. This way lua_path is set first, and the lifecycle
            // starts on SetActive(true).
            go.SetActive(false);
            go.AddComponent<LuaLogic>().lua_path = "logic/door";
            go.SetActive(true);
        }
        EngineLoop.Run(2);

        LuaTable door = GameRun.Env.Global.Get<LuaTable>("lua_logic_scripts").Get<LuaTable>("logic/door");
        LuaTable calls = door.Get<LuaTable>("calls");
        // Counts cover both objects: one each for Awake, OnEnable and Start, LateUpdate once per
        // object in each of the two frames, and FixedUpdate at least once each, since fixed steps
        // per frame vary. Update was replaced and records into moved instead.
        Assert.Equal(2, calls.Get<int>("Awake"));
        Assert.Equal(2, calls.Get<int>("OnEnable"));
        Assert.Equal(2, calls.Get<int>("Start"));
        Assert.Equal(4, calls.Get<int>("LateUpdate"));
        Assert.True(calls.Get<int>("FixedUpdate") >= 2);
        // One table for both objects; each Update sees its own object's transform.
        Assert.Equal(new[] { "door", "gate", "door", "gate" }, GameRun.LuaList("moved"));
    }

    [Fact]
    public void LuaBehaviourRunsItsScriptInItsOwnEnvironment()
    {
        EngineLoop.Reset();
        string data = GameRun.NewFolder();
        Directory.CreateDirectory(Path.Combine(data, "game", "lua"));
        // This test writes lua.dat itself, with an empty prefix, and sets the streaming-assets
        // path to its folder instead of starting through GameRun.
        File.WriteAllBytes(Path.Combine(data, "game", "lua", "lua.dat"), GameRun.LuaBundle(new Dictionary<string, string>
        {
            { "panel", @"
                calls = {}
                function Awake() calls[#calls + 1] = 'Awake ' .. gameObject.name .. ' ' .. button.name .. ' ' .. tostring(behaviour ~= nil) end
                function Start() calls[#calls + 1] = 'Start' end
                function Update() calls[#calls + 1] = 'Update' end
                function OnDestroy() _G.panel_destroyed = #calls end" },
        }, ""));
        EngineLoop.StreamingAssetsPath = data;
        LuaBehaviour.ClearCaches();

        new GameObject("root").AddComponent<GameRoot>();
        GameObject go = new GameObject("panel");
        go.SetActive(false);
        LuaBehaviour behaviour = go.AddComponent<LuaBehaviour>();
        behaviour.luaScriptName = "panel";
        // Each injection becomes a global of the script's environment under its name, which Awake
        // reads as button.
        behaviour.injections = new[] { new Injection { name = "button", value = new GameObject("ok") } };
        go.SetActive(true);
        EngineLoop.Run(2);
        LuaTable calls = LuaBehaviour.GetScriptEnv(go).Get<LuaTable>("calls");
        Object.Destroy(go);
        EngineLoop.Run(1);

        Assert.Equal("Awake panel ok true", calls.Get<int, string>(1));
        Assert.Equal("Start", calls.Get<int, string>(2));
        Assert.Equal("Update", calls.Get<int, string>(3));
        // OnDestroy found four entries in calls, and calls never reached the shared global table,
        // while _G did.
        Assert.Equal(4, LuaBehaviour.GetLuaEnv().Global.Get<int>("panel_destroyed"));
        Assert.Null(LuaBehaviour.GetLuaEnv().Global.Get<LuaTable>("calls"));
    }

    [Fact]
    public void LuaCallsCSharpIndexesItsArraysAndListsAndCatchesItsExceptions()
    {
        string data = GameRun.NewFolder();
        GameRun.WritePatch(data, new Dictionary<string, string>
        {
            { "patch/patch_main", @"
                bundle_name = CS.GameEntry.Lua:GetLuaBundleName()
                is_android = CS.Lua.GacExport.IsAndroid()
                parsed, parse_error = pcall(CS.System.Int32.Parse, 'not a number')
                tried, tried_value = CS.System.Int32.TryParse('42')
                local rm = CS.UnityEngine.GameObject('Levels'):AddComponent(typeof(CS.LevelEditor.ResourcesManager))
                spawnable = rm.NetworkSpawnableObjects.Length .. ' ' .. rm.NetworkSpawnableObjects[2].name
                rm:InitWeaponCategory(1, { 'gun', 'sword' })
                local weapons = rm.allWeaponList[1]
                weapons[1] = weapons[0] .. '2'" },
        });

        GameRun.Start(data);

        LuaTable global = GameRun.Env.Global;
        Assert.Equal("game/lua/lua", global.Get<string>("bundle_name"));
        Assert.True(global.Get<bool>("is_android"));
        Assert.False(global.Get<bool>("parsed"));
        // pcall catches the exception raised in C#, and its message holds the input text.
        Assert.Contains("not a number", global.Get<string>("parse_error"));
        Assert.True(global.Get<bool>("tried"));
        // xLua returns the out parameter as a second result, so TryParse gives true and 42.
        Assert.Equal(42, global.Get<int>("tried_value"));
        // Lua indexes the C# array from 0, so index 2 is its third and last element.
        Assert.Equal("3 IceBlock", global.Get<string>("spawnable"));
        // The assignment from Lua changed the C# list itself: index 1 became index 0's text plus
        // 2.
        Assert.Equal(new[] { "gun", "gun2" }, LevelEditor.ResourcesManager.Instance.allWeaponList[1]);
    }
}
