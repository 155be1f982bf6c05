/*
 * Writes messages to Unity's console, prefixing each with a MASS tag and an error or info level
 * marker.
 */
using Mass.Protocol;
using Mass.Interface;
using Mass.Core;
using UnityEngine;

namespace Mass
{
    static class MassLogger
    {
        public static void LogError(string log_str)
        {
            Debug.LogError("[MASS][ERROR]" + log_str);
        }

        public static void LogDebug(string log_str)
        {
            Debug.Log("[MASS][INFO]" + log_str);
        }
    }
}
