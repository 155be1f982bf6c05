/// <summary>
/// The Lua ResLoadMgr, told how each asset load that Lua asked for ends.
/// </summary>
[XLua.CSharpCallLua]
public interface ILuaLoadAssetCallbacks
{
    void OnLoadAssetSuccess(int load_id, string asset_name, object asset, float duration);

    void OnLoadAssetFailure(int load_id, string asset_name, int status, string error_message);

    void OnLoadAssetUpdate(int load_id, string asset_name, float progress);

    void OnLoadAssetDependencyAsset(int load_id, string asset_name, string dependency_asset_name, int loaded_count, int total_count);
}
