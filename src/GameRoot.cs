using UnityEngine;
using XLua;

/// <summary>
/// Starts LuaBehaviour's own mode, where no GameEntry exists: it creates the Lua environment
/// that every LuaBehaviour runs in and reads their scripts, "name.lua.bytes", from the Lua bundle
/// in the streaming assets. It must wake before them.
/// </summary>
public class GameRoot : MonoBehaviour
{
    public static GameRoot Instance { get; private set; }

    public string lua_bundle_path = "game/lua/lua.dat";

    void Awake()
    {
        Instance = this;
        LuaEnv lua_env = new LuaEnv();
        // Lua 5.4 has no setfenv; LuaDataMgr reads this one, which rebinds the chunk's _ENV to env.
        lua_env.DoString(@"
            function setfenv(fn, env)
                local i = 1
                while true do
                    local name = debug.getupvalue(fn, i)
                    if name == '_ENV' then debug.upvaluejoin(fn, i, function() return env end, 1) break end
                    if not name then break end
                    i = i + 1
                end
                return fn
            end");
        LuaBehaviour.SetLuaEnv(lua_env);
    }

    public byte[] LoadLuaFile(string name)
    {
        byte[] bytes;
        if (!LuaBehaviour.mCacheFiles.TryGetValue(name, out bytes))
        {
            if (LuaBehaviour.mCacheAb == null)
            {
                LuaBehaviour.mCacheAb = AssetBundle.LoadFromFile(Utility.Path.GetCombinePath(Application.streamingAssetsPath, lua_bundle_path));
            }
            bytes = LuaBehaviour.mCacheAb.LoadAsset<TextAsset>(name + ".lua.bytes").bytes;
            LuaBehaviour.mCacheFiles.Add(name, bytes);
        }
        return bytes;
    }
}
