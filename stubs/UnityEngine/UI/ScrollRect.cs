// Stand-in for Unity UI: a scroll view; nothing scrolls, the content it holds is kept.
namespace UnityEngine.UI
{
    public class ScrollRect : MonoBehaviour
    {
        public RectTransform content { get; set; }
    }
}
