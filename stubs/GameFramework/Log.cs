// Stand-in for the game framework library: the log, written onto UnityEngine.Debug.
namespace GameFramework
{
    /// <summary>
    /// Messages go straight to Unity's console here; the library's log hands them to a log helper
    /// and drops them when none is set.
    /// </summary>
    public static class Log
    {
        public static void Info(object message)
        {
            UnityEngine.Debug.Log(message);
        }

        public static void Info(string format, params object[] args)
        {
            UnityEngine.Debug.Log(string.Format(format, args));
        }

        public static void Warning(object message)
        {
            UnityEngine.Debug.LogWarning(message);
        }

        public static void Warning(string format, params object[] args)
        {
            UnityEngine.Debug.LogWarning(string.Format(format, args));
        }

        public static void Error(object message)
        {
            UnityEngine.Debug.LogError(message);
        }

        public static void Error(string format, params object[] args)
        {
            UnityEngine.Debug.LogError(string.Format(format, args));
        }

        public static void Fatal(object message)
        {
            UnityEngine.Debug.LogError("[Fatal] " + message);
        }
    }
}
