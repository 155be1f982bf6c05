// Stand-in for the game framework library: path helpers, in the top-level namespace Utility.
namespace Utility
{
    public static class Path
    {
        private static string GetRegularPath(string path)
        {
            return path == null ? null : path.Replace('\\', '/');
        }

        public static string GetCombinePath(params string[] path)
        {
            // A null array throws and an empty one gives ""; GameFramework returns null for both.
            return GetRegularPath(System.IO.Path.Combine(path));
        }

        public static string GetRemotePath(params string[] path)
        {
            string combinePath = GetCombinePath(path);
            return combinePath.Contains("://") ? combinePath : ("file:///" + combinePath).Replace("file:////", "file:///");
        }

        public static string GetResourceNameWithSuffix(string resourceName)
        {
            return resourceName + ".dat";
        }
    }
}
