/// <summary>
/// The Lua SceneLoadManager, told how each scene unload ends.
/// </summary>
[XLua.CSharpCallLua]
public interface ILuaUnLoadSceneCallbacks
{
    void OnUnLoadSceneSuccess(string scene_asset_name);

    void OnUnLoadSceneFailure(string scene_asset_name);
}
