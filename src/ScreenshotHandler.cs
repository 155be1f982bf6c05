using UnityEngine;

/// <summary>
/// Takes pictures of the screen, such as the one saved with a custom level.
/// </summary>
public class ScreenshotHandler : MonoBehaviour
{
    public static ScreenshotHandler Instance { get; private set; }

    void Awake()
    {
        Instance = this;
    }

    public Texture2D CaptureScreenshot()
    {
        return ScreenCapture.CaptureScreenshotAsTexture();
    }
}
