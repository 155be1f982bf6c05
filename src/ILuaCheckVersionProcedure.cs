/// <summary>
/// The Lua CheckVersionProcedure, told how the version list and resource checks end.
/// </summary>
[XLua.CSharpCallLua]
public interface ILuaCheckVersionProcedure
{
    void UpdateVersionListSuccessCallback(string download_path, string download_uri);

    void UpdateVersionListFailureCallback(string download_uri, string error_message);

    void CheckResourcesCompleteCallback(bool need_update_resources, int removed_count, int update_count, int update_total_length, int update_total_zip_length);

    void CheckResourcesFixCallback(int need_fix_count, int need_fix_total_zip_length);
}
