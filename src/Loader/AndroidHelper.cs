using UnityEngine;

namespace Loader
{
    public static class AndroidHelper
    {
        /// <summary>
        /// On Android the streaming assets sit inside the package, where only WWW reads them; the
        /// read is local, so it is waited for. Null when the file can't be read.
        /// </summary>
        public static string ReadTextFromStreamingAssetsPath(string file_path)
        {
            WWW www = new WWW(Utility.Path.GetRemotePath(file_path));
            while (!www.isDone)
            {
            }
            string text = string.IsNullOrEmpty(www.error) ? www.text : null;
            www.Dispose();
            return text;
        }
    }
}
