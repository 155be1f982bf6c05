/// <summary>
/// The Lua SceneLoadManager, told how each scene load that Lua asked for ends.
/// </summary>
[XLua.CSharpCallLua]
public interface ILuaLoadSceneCallbacks
{
    void OnLoadSceneSuccess(string scene_asset_name, float duration);

    void OnLoadSceneFailure(string scene_asset_name, int status, string error_message);

    void OnLoadSceneUpdate(string scene_asset_name, float progress);

    void OnLoadSceneDependencyAsset(string scene_asset_name, string dependency_asset_name, int loaded_count, int total_count);
}
