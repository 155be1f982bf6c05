/*
 * Runs a Lua module as a Unity component. On Awake it requires the module named by lua_path, finds
 * its table under the global lua_logic_scripts, and caches seven lifecycle functions. Each later
 * Unity callback calls the matching Lua function when the module defined it. The functions get no
 * arguments; instead the component writes its transform into the table's transform__ field just
 * before each call. lua_path must be set before Awake, typically in the inspector.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

public class LuaLogic : MonoBehaviour
{
    public string lua_path = "";
    LuaEnv lua_env = null;
    LuaTable script_table = null;

    /// <summary>
    /// After Awake it holds all seven keys, with null where the module lacks a function. That lets
    /// the callbacks index it without KeyNotFoundException.
    /// </summary>
    Dictionary<string, LuaFunction> lua_functions = new Dictionary<string, LuaFunction>();

    protected void Awake()
    {
        lua_env = GameEntry.Lua.GetLuaEnv();
        // lua_path is spliced into Lua source inside single quotes, so it must be a plain module
        // name without quote characters.
        lua_env.DoString(string.Format(@"
            require '{0}'
        ", lua_path));

        // The module must register its table in lua_logic_scripts under the same string as
        // lua_path. Otherwise script_table is null and the Set below throws.
        LuaTable lua_scripts = lua_env.Global.Get<LuaTable>("lua_logic_scripts");
        // require loads a module only once, so every component with the same lua_path shares this
        // table; each call sets transform__ to the calling object's transform first.
        script_table = lua_scripts.Get<LuaTable>(lua_path);

        script_table.Set("transform__", transform);

        lua_functions["Awake"] = script_table.Get<LuaFunction>("Awake");
        lua_functions["OnEnable"] = script_table.Get<LuaFunction>("OnEnable");
        lua_functions["Start"] = script_table.Get<LuaFunction>("Start");
        lua_functions["FixedUpdate"] = script_table.Get<LuaFunction>("FixedUpdate");
        lua_functions["Update"] = script_table.Get<LuaFunction>("Update");
        lua_functions["LateUpdate"] = script_table.Get<LuaFunction>("LateUpdate");
        lua_functions["OnWillRenderObject"] = script_table.Get<LuaFunction>("OnWillRenderObject");
        
        // transform__ was already set a few lines above, so Awake needs no extra refresh.
        if (lua_functions["Awake"] != null)
        {
            lua_functions["Awake"].Call();
        }
    }

    /// <summary>
    /// Unity calls Awake before OnEnable, so the dictionary is filled by the time this runs.
    /// </summary>
    protected void OnEnable()
    {
        if (lua_functions["OnEnable"] != null)
        {
            script_table.Set("transform__", transform);
            lua_functions["OnEnable"].Call();
        }
    }

    protected void Start()
    {
        if (lua_functions["Start"] != null)
        {
            script_table.Set("transform__", transform);
            lua_functions["Start"].Call();
        }
    }

    protected void FixedUpdate()
    {
        if (lua_functions["FixedUpdate"] != null)
        {
            script_table.Set("transform__", transform);
            lua_functions["FixedUpdate"].Call();
        }
    }

    protected void Update()
    {        
        if (lua_functions["Update"] != null)        
        {
            script_table.Set("transform__", transform);
            lua_functions["Update"].Call();
        }
    }

    void LateUpdate()
    {
        if (lua_functions["LateUpdate"] != null)
        {
            script_table.Set("transform__", transform);
            lua_functions["LateUpdate"].Call();
        }
    }

    void OnWillRenderObject()
    {
        if (lua_functions["OnWillRenderObject"] != null)
        {
            script_table.Set("transform__", transform);
            lua_functions["OnWillRenderObject"].Call();
        }
    }
}
