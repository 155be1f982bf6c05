/// <summary>
/// The Lua download manager, told how each download goes.
/// </summary>
[XLua.CSharpCallLua]
public interface ILuaDownloadManager
{
    void OnDownloadStart(int download_id, string download_url, string download_path, int downloaded_file_size);

    void OnDownloadUpdate(int download_id, string download_url, string download_path, int downloaded_file_size);

    void OnDownloadSuccess(int download_id, string download_url, string download_path, int downloaded_file_size);

    void OnDownloadFailure(int download_id, string download_url, string download_path, string error_message);
}
