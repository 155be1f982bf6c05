// Stand-in for Unity UI: a text label; the text is kept, not drawn.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; } = "";
    }
}
