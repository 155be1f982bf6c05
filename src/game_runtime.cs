/*
 * Gives Lua static functions for loading and unloading assets and scenes, plus helpers for scene
 * activation, sound settings, time and logging. Load calls pass shared static callback sets to the
 * resource component. The callbacks forward results to the Lua "ResLoadMgr" table for assets or
 * the "SceneLoadManager" table for scenes, logging any LuaException. Asset loads carry Lua's
 * load_id as user data so results can be matched; scene calls pass null and the Lua side matches
 * by scene name.
 */
using GameFramework;
using System;
using UnityEngine;
using XLua;

[LuaCallCSharp(GenFlag.No)]
public static class game_runtime
{
    // 资源加载回调(不添加update_callback)
    static GameFramework.Resource.LoadAssetCallbacks lua_load_asset_callbacks_common_ = new GameFramework.Resource.LoadAssetCallbacks(
        LuaLoadAssetSuccess,
        LuaLoadAssetFailure
    );

    // 资源加载回调(添加update_callback)
    static GameFramework.Resource.LoadAssetCallbacks lua_load_asset_callbacks_all_ = new GameFramework.Resource.LoadAssetCallbacks(
        LuaLoadAssetSuccess,
        LuaLoadAssetFailure,
        LuaLoadAssetUpdate,
        LuaLoadAssetDependencyAsset
    );

    // 场景加载回调(不添加update_callback)
    static GameFramework.Resource.LoadSceneCallbacks lua_load_scene_callbacks_common_ = new GameFramework.Resource.LoadSceneCallbacks(
        LuaLoadSceneSuccess,
        LuaLoadSceneFailure,
        null,
        null
    );

    // 场景加载回调(添加update_callback)
    static GameFramework.Resource.LoadSceneCallbacks lua_load_scene_callbacks_all_ = new GameFramework.Resource.LoadSceneCallbacks(
        LuaLoadSceneSuccess,
        LuaLoadSceneFailure,
        LuaLoadSceneUpdate,
        LuaLoadSceneDependencyAsset
    );

    /// <summary>
    /// Unloading has one callback set, shared by every UnLoadScene call.
    /// </summary>
    static GameFramework.Resource.UnloadSceneCallbacks lua_unload_scene_callbacks_common_ = new GameFramework.Resource.UnloadSceneCallbacks(
        LuaUnLoadSceneSuccess,
        LuaUnLoadSceneFailure
    );

    // 资源加载回调
    static void LuaLoadAssetSuccess(string asset_name, object asset, float duration, object user_data)
    {
        try
        {
            int load_id = Convert.ToInt32(user_data);
            GameEntry.Lua.GetLuaEnv().Global.Get<ILuaLoadAssetCallbacks>("ResLoadMgr").OnLoadAssetSuccess(load_id, asset_name, asset, duration);
        }
        catch (LuaException e)
        {
            GameFramework.Log.Error(e);
        }
    }

    //资源加载失败
    static void LuaLoadAssetFailure(string asset_name, Resource.LoadResourceStatus status, string error_message, object user_data)
    {
        GameFramework.Log.Warning(string.Format("Lua load asset failure asset_name : {0}, status : {1}, error_message : {2}", asset_name, status, error_message));

        try
        {
            int load_id = Convert.ToInt32(user_data);
            GameEntry.Lua.GetLuaEnv().Global.Get<ILuaLoadAssetCallbacks>("ResLoadMgr").OnLoadAssetFailure(load_id, asset_name, (int)status, error_message);
        }
        catch (LuaException e)
        {
            GameFramework.Log.Error(e);
        }
    }

    //资源加载更新
    static void LuaLoadAssetUpdate(string asset_name, float progress, object user_data)
    {
        try
        {
            int load_id = Convert.ToInt32(user_data);
            GameEntry.Lua.GetLuaEnv().Global.Get<ILuaLoadAssetCallbacks>("ResLoadMgr").OnLoadAssetUpdate(load_id, asset_name, progress);
        }
        catch (LuaException e)
        {
            GameFramework.Log.Error(e);
        }
    }

    //资源加载依赖
    static void LuaLoadAssetDependencyAsset(string asset_name, string dependency_asset_name, int loaded_count, int total_count, object user_data)
    {
        try
        {
            int load_id = Convert.ToInt32(user_data);
            GameEntry.Lua.GetLuaEnv().Global.Get<ILuaLoadAssetCallbacks>("ResLoadMgr").OnLoadAssetDependencyAsset(load_id, asset_name, dependency_asset_name, loaded_count, total_count);
        }
        catch (LuaException e)
        {
            GameFramework.Log.Error(e);
        }
    }

    /// <summary>
    /// load_id travels as user data and comes back in every callback; no progress or dependency
    /// callbacks are registered.
    /// </summary>
    public static void LoadAsset(int load_id, string asset_name, int priority, Type asset_type)
    {
        GameEntry.Resource.LoadAsset(asset_name, asset_type, priority, lua_load_asset_callbacks_common_, load_id);
    }

    /// <summary>
    /// Same as LoadAsset, but progress and dependency notifications are also forwarded to Lua.
    /// </summary>
    public static void LoadAssetWithUpdate(int load_id, string asset_name, int priority, Type asset_type)
    {
        GameEntry.Resource.LoadAsset(asset_name, asset_type, priority, lua_load_asset_callbacks_all_, load_id);
    }

    public static void UnloadAsset(object asset_object)
    {
        GameEntry.Resource.UnloadAsset(asset_object);
    }

    // 场景加载回调
    static void LuaLoadSceneSuccess(string asset_scene_name, float duration, object user_data)
    {
        try
        {
            GameEntry.Lua.GetLuaEnv().Global.Get<ILuaLoadSceneCallbacks>("SceneLoadManager").OnLoadSceneSuccess(asset_scene_name, duration);
        }
        catch (LuaException e)
        {
            GameFramework.Log.Error(e);
        }
    }

    //场景加载失败
    static void LuaLoadSceneFailure(string asset_scene_name, Resource.LoadResourceStatus status, string error_message, object user_data)
    {
        GameFramework.Log.Warning(string.Format("Lua load scene failure asset_scene_name : {0}, status : {1}, error_message : {2}", asset_scene_name, status, error_message));

        try
        {
            GameEntry.Lua.GetLuaEnv().Global.Get<ILuaLoadSceneCallbacks>("SceneLoadManager").OnLoadSceneFailure(asset_scene_name, (int)status, error_message);
        }
        catch (LuaException e)
        {
            GameFramework.Log.Error(e);
        }
    }

    //场景加载更新
    static void LuaLoadSceneUpdate(string asset_scene_name, float progress, object user_data)
    {
        try
        {

            GameEntry.Lua.GetLuaEnv().Global.Get<ILuaLoadSceneCallbacks>("SceneLoadManager").OnLoadSceneUpdate(asset_scene_name, progress);
        }
        catch (LuaException e)
        {
            GameFramework.Log.Error(e);
        }
    }

    //场景加载依赖
    static void LuaLoadSceneDependencyAsset(string asset_scene_name, string dependency_asset_name, int loaded_count, int total_count, object user_data)
    {
        try
        {
            GameEntry.Lua.GetLuaEnv().Global.Get<ILuaLoadSceneCallbacks>("SceneLoadManager").OnLoadSceneDependencyAsset(asset_scene_name, dependency_asset_name, loaded_count, total_count);
        }
        catch (LuaException e)
        {
            GameFramework.Log.Error(e);
        }
    }

    /// <summary>
    /// No user data is passed, so scene callbacks identify the load only by scene name.
    /// </summary>
    public static void LoadScene(string asset_scene_name, int priority)
    {
        GameEntry.Resource.LoadScene(asset_scene_name, priority, lua_load_scene_callbacks_common_, null);
    }

    public static void LoadSceneWithUpdate(string asset_scene_name, int priority)
    {
        GameEntry.Resource.LoadScene(asset_scene_name, priority, lua_load_scene_callbacks_all_, null);
    }

    static void LuaUnLoadSceneSuccess(string scene_asset_name, object user_data)
    {
        GameFramework.Log.Info(string.Format("LuaUnLoadSceneSuccess: {0}", scene_asset_name));
        try
        {
            GameEntry.Lua.GetLuaEnv().Global.Get<ILuaUnLoadSceneCallbacks>("SceneLoadManager").OnUnLoadSceneSuccess(scene_asset_name);
        }
        catch (LuaException e)
        {
            GameFramework.Log.Error(e);
        }
    }

    static void LuaUnLoadSceneFailure(string scene_asset_name, object user_data)
    {
        GameFramework.Log.Warning(string.Format("Lua unload scene failure asset_scene_name : {0}", scene_asset_name));

        try
        {
            GameEntry.Lua.GetLuaEnv().Global.Get<ILuaUnLoadSceneCallbacks>("SceneLoadManager").OnUnLoadSceneFailure(scene_asset_name);
        }
        catch (LuaException e)
        {
            GameFramework.Log.Error(e);
        }
    }
    public static void UnLoadScene(string scene_asset_name)
    {
        GameEntry.Resource.UnloadScene(scene_asset_name, lua_unload_scene_callbacks_common_, null);
    }

    /// <summary>
    /// The asset scene name is mapped to the loaded scene's name first. If no matching scene is
    /// loaded the handle is invalid, an error is logged and the active scene is left unchanged.
    /// </summary>
    public static void LuaActiveScene(string assert_scene_name)
    {
        var scene = UnityEngine.SceneManagement.SceneManager.GetSceneByName(GameRuntime.ResourceComponent.GetSceneName(assert_scene_name));
        if (!scene.IsValid())
        {
            Log.Error("Loaded scene '{0}' is invalid.", assert_scene_name);
            return;
        }

        UnityEngine.SceneManagement.SceneManager.SetActiveScene(scene);
    }

    /// <summary>
    /// Uses UnityEngine.Object's overloaded equality, so a destroyed object also reports true even
    /// though its reference still exists.
    /// </summary>
    public static bool IsNull(UnityEngine.Object o)
    {
        return o == null ? true : false;
    }

    public static bool IsEditorMode()
    {
        return GameEntry.Base.EditorResourceMode;
    }

    /// <summary>
    /// Does nothing when no DebuggerComponent is registered.
    /// </summary>
    public static void SendGMMsg(string msg)
    {
        GameRuntime.DebuggerComponent debugger_component = GameRuntime.GameComponentManager.GetComponent<GameRuntime.DebuggerComponent>();
        if (debugger_component != null)
        {
            debugger_component.SendGMMsg(msg);
        }
    }

    public static float GetTime()
    {
        return Time.time;
    }

    /// <summary>
    /// Stores 100 or 0 under "SFX", mirrors it in OptionsHolder and reapplies the mixers, but only
    /// when both GameManager and its AudioManager exist.
    /// </summary>
    public static void SwitchSoundVolume(bool b)
    {
        int sound_volume = b ? 100 : 0;
        PlayerPrefs.SetInt("SFX", sound_volume);
        PlayerPrefs.Save();
        OptionsHolder.SFXVolume = sound_volume;
        GameManager gameManager = GameManager.Instance;
        if (gameManager != null)
        {
            AudioManager audioManager = gameManager.transform.GetComponent<AudioManager>();
            if (audioManager != null)
            {
                audioManager.SetMixers();
            }
        }
    }

    /// <summary>
    /// Defaults to 1 when the key was never saved, so sound reports as on until switched off.
    /// </summary>
    public static bool GetSoundVolumeState()
    {
        return PlayerPrefs.GetInt("SFX", 1) > 0;
    }

    /// <summary>
    /// Same as SwitchSoundVolume, but uses the "Music" key and OptionsHolder.musicVolume.
    /// </summary>
    public static void SwitchMusicVolume(bool b)
    {
        int music_volume = b ? 100 : 0;
        PlayerPrefs.SetInt("Music", music_volume);
        PlayerPrefs.Save();
        OptionsHolder.musicVolume = music_volume;
        GameManager gameManager = GameManager.Instance;
        if (gameManager != null)
        {
            AudioManager audioManager = gameManager.transform.GetComponent<AudioManager>();
            if (audioManager != null)
            {
                audioManager.SetMixers();
            }
        }
    }

    /// <summary>
    /// Also defaults to on when "Music" was never saved.
    /// </summary>
    public static bool GetMusicVolumeState()
    {
        return PlayerPrefs.GetInt("Music", 1) > 0;
    }

    /// <summary>
    /// Turns off Unity's default logger.
    /// </summary>
    public static void CloseLogOutput()
    {
        Debug.unityLogger.logEnabled = false;
    }

}
