// Stand-in for the Unity engine: screen captures. Nothing is drawn, so a capture is a blank
// texture of the screen's size.
namespace UnityEngine
{
    public static class ScreenCapture
    {
        public static Texture2D CaptureScreenshotAsTexture()
        {
            return new Texture2D(Screen.width, Screen.height);
        }
    }
}
