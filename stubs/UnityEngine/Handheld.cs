// Stand-in for the Unity engine: the handheld device. A host has no motor, so a vibration is
// counted.
namespace UnityEngine
{
    public static class Handheld
    {
        internal static int vibrations;

        public static void Vibrate()
        {
            vibrations++;
        }
    }
}
