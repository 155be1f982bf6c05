// Stand-in for the Unity engine: key input. A key pressed (by a test) is down during the next frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        private static readonly Dictionary<KeyCode, int> s_DownFrames = new Dictionary<KeyCode, int>();

        public static bool GetKeyDown(KeyCode key)
        {
            return s_DownFrames.TryGetValue(key, out int frame) && frame == Time.frameCount;
        }

        internal static void PressKey(KeyCode key)
        {
            s_DownFrames[key] = Time.frameCount + 1;
        }
    }
}
