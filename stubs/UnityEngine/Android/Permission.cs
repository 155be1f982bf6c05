// Stand-in for the Unity engine: Android's runtime permissions. The device grants each permission
// asked for, unless a test has it refuse that one.
using System.Collections.Generic;

namespace UnityEngine.Android
{
    public static class Permission
    {
        private static readonly HashSet<string> s_Granted = new HashSet<string>();

        /// <summary>The permissions that the device's user refuses; tests fill it.</summary>
        internal static readonly HashSet<string> Refused = new HashSet<string>();

        public static bool HasUserAuthorizedPermission(string permission)
        {
            return s_Granted.Contains(permission);
        }

        public static void RequestUserPermission(string permission)
        {
            if (!Refused.Contains(permission))
            {
                s_Granted.Add(permission);
            }
        }
    }
}
