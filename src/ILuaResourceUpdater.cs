/// <summary>
/// The Lua ResourceUpdater, told of each resource that an update downloads.
/// </summary>
[XLua.CSharpCallLua]
public interface ILuaResourceUpdater
{
    /// <summary>
    /// xLua binds each method to the Lua table's function of the same name, so renaming one here
    /// breaks the call into Lua.
    /// </summary>
    void ResourceUpdateStart(string name, string download_path, string download_uri, int current_length, int zip_length, int retry_count);

    void ResourceUpdateChanged(string name, string download_path, string download_uri, int current_length, int zip_length);

    void ResourceUpdateSuccess(string name, string download_path, string download_uri, int length, int zip_length);

    void ResourceUpdateFailure(string name, string download_uri, int retry_count, int total_retry_count, string error_message);

    /// <summary>
    /// Takes no arguments; it reports the end of the whole update rather than of one resource.
    /// </summary>
    void UpdateResourcesCompleteCallback();
}
