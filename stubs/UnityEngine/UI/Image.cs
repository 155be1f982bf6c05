// Stand-in for the Unity engine's UI: an image, which keeps its colour.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
    }
}
