// Stand-in for Unity UI: an image; the sprite, fill and colour are kept, not drawn.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite { get; set; }

        public float fillAmount { get; set; } = 1f;

        public Color color { get; set; } = Color.white;
    }
}
