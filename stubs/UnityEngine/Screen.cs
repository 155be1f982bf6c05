// Stand-in for the Unity engine: the screen of the stand-in device, a fixed 1920 x 1080.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width
        {
            get { return 1920; }
        }

        public static int height
        {
            get { return 1080; }
        }
    }
}
