/*
 * Runs a named Lua script as the logic of a Unity component. Awake compiles the script through
 * LoadString, which caches the compiled chunk by name. It runs the chunk inside a per-instance
 * table whose metatable falls back to the Lua globals, fills that table with the component, its
 * transform, its game object and the serialized injections, then reads the lifecycle functions out
 * of it by name. Each Unity callback then forwards to its Lua counterpart when the script defined
 * one. When GameEntry.Base tests true, every callback returns at once and none of this happens.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

/// <summary>
/// Inspector-editable pair; Awake stores each value in the script table under its name.
/// </summary>
[System.Serializable]
public class Injection
{
    public string name;
    public GameObject value;
}

[LuaCallCSharp(XLua.GenFlag.No)]
public class LuaBehaviour : MonoBehaviour
{
    /// <summary>
    /// Compiled chunks keyed by script name and shared by all instances; a hit skips loading the
    /// file again.
    /// </summary>
    public static Dictionary<string, LuaFunction> mCacheFunc = new Dictionary<string, LuaFunction>();
	/// <summary>
	/// Not read here; ClearCaches empties it together with the two cached asset bundles.
	/// </summary>
	public static Dictionary<string, byte[]> mCacheFiles = new Dictionary<string, byte[]>();
	public static AssetBundle mCacheAb_First = null;
	public static AssetBundle mCacheAb = null;
    /// <summary>
    /// Set through SetLuaEnv; Awake, Update and LoadString use it directly, so it must be set
    /// before any instance wakes.
    /// </summary>
    internal static LuaEnv luaEnv = null;
    internal const float GCInterval = 1;//1 second 

    /// <summary>
    /// Static, so the one-second tick in Update runs once per interval across all instances, not
    /// once per instance.
    /// </summary>
    internal static float lastGCTime = 0;

    public string luaScriptName;
    public bool dontDestroyOnLoad;
    public Injection[] injections;

    /// <summary>
    /// Filled in Awake from same-named functions in the script table; a function the script does
    /// not define stays null, and its callback then does nothing.
    /// </summary>
    private System.Action luaStart = null;
    private System.Action luaOnEnable = null;
    private System.Action luaUpdate = null;
    private System.Action luaFixedUpdate = null;
    private System.Action luaOnDisable = null;
    private System.Action luaOnDestroy = null;
    private System.Action<bool> luaOnApplicationPause = null;
    private System.Action<bool> luaOnApplicationFocus = null;
    private System.Action luaOnApplicationQuit = null;
    private System.Action luaOnPreRender = null;
    private System.Action luaOnPostRender = null;
    private System.Action luaOnClick = null;
    private System.Action luaOnCollisionEnter = null;
    private System.Action<float> luaUpdateInterval = null;


	/// <summary>
	/// Per-instance Lua environment; null until Awake and again after OnDestroy.
	/// </summary>
	[HideInInspector]
    public LuaTable scriptEnv;

    public static void SetLuaEnv(LuaEnv env)
    {
        luaEnv = env;
    }

    /// <summary>
    /// When GameEntry.Base tests true, the environment comes from GameEntry.Lua instead of the
    /// static field.
    /// </summary>
    public static LuaEnv GetLuaEnv()
    {
        if (GameEntry.Base)
        {
            return GameEntry.Lua.GetLuaEnv();
        }
        return luaEnv;
    }

    public void Awake()
    {
        if (GameEntry.Base) return;

        if (string.IsNullOrEmpty(luaScriptName)) return;

        // Globals the script defines land in this table, while reads it cannot satisfy fall
        // through to the Lua globals via __index.
        scriptEnv = luaEnv.NewTable();

        LuaTable meta = luaEnv.NewTable();
        meta.Set("__index", luaEnv.Global);
        scriptEnv.SetMetaTable(meta);
        // The metatable stays attached to scriptEnv; only this C# handle is released.
        meta.Dispose();

        LuaFunction u3dloadfile = LoadString(luaScriptName, scriptEnv);
        // The chunk is cached and shared by name, so the table passed to LoadString applies only
        // to the first instance; setfenv rebinds the chunk to this instance's table before it
        // runs.
        MiroLin.LuaDataMgr.setfenv(u3dloadfile, scriptEnv);
        u3dloadfile.Call();
        // Set after the chunk has run, so top-level chunk code cannot see these names, while
        // functions it defines, such as Awake, can.
        scriptEnv.Set("behaviour", this);
        scriptEnv.Set("transform", transform);
        scriptEnv.Set("gameObject", gameObject);

        if (injections != null)
        {
            // A later injection with the same name overwrites an earlier one, and an injection can
            // also replace behaviour, transform or gameObject.
            foreach (var injection in injections)
            {
                scriptEnv.Set(injection.name, injection.value);
            }
        }

        // Read after the injections so the lookups see the finished table.
        Action luaAwake = scriptEnv.Get<Action>("Awake");
        scriptEnv.Get("Start", out luaStart);
        scriptEnv.Get("OnEnable", out luaOnEnable);
        scriptEnv.Get("Update", out luaUpdate);
        scriptEnv.Get("FixedUpdate", out luaFixedUpdate);
        scriptEnv.Get("OnDisable", out luaOnDisable);
        scriptEnv.Get("OnDestroy", out luaOnDestroy);
        scriptEnv.Get("OnApplicationPause", out luaOnApplicationPause);
        scriptEnv.Get("OnApplicationFocus", out luaOnApplicationFocus);
        scriptEnv.Get("OnApplicationQuit", out luaOnApplicationQuit);
        scriptEnv.Get("OnPreRender", out luaOnPreRender);
        scriptEnv.Get("OnPostRender", out luaOnPostRender);
        scriptEnv.Get("OnClick", out luaOnClick);
        scriptEnv.Get("UpdateInterval", out luaUpdateInterval);
        scriptEnv.Get("OnCollisionEnter", out luaOnCollisionEnter);


        if (dontDestroyOnLoad)
        {
            UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
        }

        // Lua Awake runs last, after every field and injection is in place.
        if (luaAwake != null)
        {
            luaAwake();
        }
    }

    public void OnEnable()
    {
        if (GameEntry.Base) return;
        // Unity calls OnEnable after Awake, so luaOnEnable is already filled here when a script
        // name is set.
        if (string.IsNullOrEmpty(luaScriptName)) return;

        if (luaOnEnable != null)
        {
            luaOnEnable();
        }
    }

    void Start()
    {
        if (GameEntry.Base) return;

        if (luaStart != null)
        {
            luaStart();
        }
    }

    void Update()
    {
        if (GameEntry.Base) return;
        if (luaUpdate != null)
        {
            luaUpdate();
        }
        // Receives the frame's delta time, about 0.016 at 60 frames per second.
        if (luaUpdateInterval != null) luaUpdateInterval(Time.deltaTime);

        // With GCInterval 1, if the last tick was at 3.2 s, the next one happens on the first
        // frame after 4.2 s.
        if (Time.time - lastGCTime > GCInterval)
        {
            luaEnv.Tick();
            lastGCTime = Time.time;
        }
    }

    void FixedUpdate()
    {
        if (GameEntry.Base) return;

        if (luaFixedUpdate != null)
        {
            luaFixedUpdate();
        }
    }

    void OnDisable()
    {
        if (GameEntry.Base) return;

        if (luaOnDisable != null)
        {
            luaOnDisable();
        }
    }

    void OnDestroy()
    {
        if (GameEntry.Base) return;
        if (luaOnDestroy != null)
        {
            luaOnDestroy();
        }
        // Dropping the delegates and disposing the table releases this instance's references into
        // the Lua state.
        luaOnDestroy = null;
        luaUpdate = null;
        luaFixedUpdate = null;
        luaStart = null;
        luaOnEnable = null;
        luaOnDisable = null;
        luaOnPreRender = null;
        luaOnPostRender = null;
        luaOnClick = null;
        luaUpdateInterval = null;
        luaOnApplicationPause = null;
        luaOnApplicationFocus = null;
        luaOnApplicationQuit = null;
        luaOnCollisionEnter = null;
        if (scriptEnv != null)
        {
            scriptEnv.Dispose();
        }
        scriptEnv = null;
        injections = null;
    }

    void OnApplicationPause(bool paused)
    {
        if (GameEntry.Base) return;

        if (luaOnApplicationPause != null)
        {
            luaOnApplicationPause(paused);
        }
    }

    void OnApplicationFocus(bool hasFocus)
    {
        if (GameEntry.Base) return;

        if(luaOnApplicationFocus != null)
        {
            luaOnApplicationFocus(hasFocus);
        }
    }

    void OnApplicationQuit()
    {
        if (GameEntry.Base) return;

        if (luaOnApplicationQuit != null)
        {
            luaOnApplicationQuit();
        }
    }

    void OnPreRender()
    {
        if (GameEntry.Base) return;

        if (luaOnPreRender != null) luaOnPreRender();
    }

    void OnPostRender()
    {
        if (GameEntry.Base) return;

        if (luaOnPostRender != null) luaOnPostRender();
    }

    void OnClick()
    {
        if (GameEntry.Base) return;

        if (luaOnClick != null) luaOnClick();
    }

    void OnCollisionEnter()
    {
        if (GameEntry.Base) return;

        if (luaOnCollisionEnter != null) luaOnCollisionEnter();
    }

    /// <summary>
    /// Returns null when the object has no LuaBehaviour; the table is also null if that behaviour
    /// skipped Awake or was destroyed.
    /// </summary>
    public static LuaTable GetScriptEnv(GameObject go)
    {
        var script = go.GetComponent<LuaBehaviour>();
        if (script == null) return null;
        return script.scriptEnv;
    }

    public static LuaTable GetScriptEnvInChildren(GameObject go, string path)
    {
        // Transform.Find takes a slash-separated path relative to go and returns null when nothing
        // matches.
        Transform childTrans = go.transform.Find(path);
        if (childTrans == null) return null;
        GameObject child = childTrans.gameObject;
        if (child == null) return null;
        return GetScriptEnv(child);
    }

    public static LuaFunction LoadString(string luaScriptName, LuaTable scriptEnv)
    {
        // On a hit the scriptEnv argument is ignored, and the chunk keeps whatever environment it
        // last had.
        if(mCacheFunc.ContainsKey(luaScriptName))
        {
            return mCacheFunc[luaScriptName];
        }
		// On a miss the bytes come from GameRoot.Instance, are compiled under the script name, and
		// the result is cached.
		byte[] bFun = GameRoot.Instance.LoadLuaFile(luaScriptName);
		LuaFunction u3dloadfile = luaEnv.LoadString<LuaFunction>(bFun, luaScriptName, scriptEnv);
       

        mCacheFunc.Add(luaScriptName, u3dloadfile);
        return u3dloadfile;
    }

	/// <summary>
	/// After this, the next LoadString for any name loads and compiles the file again.
	/// </summary>
	public static void ClearCaches()
	{
		LuaBehaviour.mCacheFiles.Clear();
        LuaBehaviour.mCacheFunc.Clear();
		if(null != LuaBehaviour.mCacheAb)
		{
			// Unload(true) also destroys assets already loaded from the bundle.
			LuaBehaviour.mCacheAb.Unload(true);
            LuaBehaviour.mCacheAb = null;
		}
       
        if (null != LuaBehaviour.mCacheAb_First)
        {
            LuaBehaviour.mCacheAb_First.Unload(true);
            LuaBehaviour.mCacheAb_First = null;
        }
    }
}
