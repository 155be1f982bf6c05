// Stand-in for the Unity engine: the transform of a UI object, with a size. Layout is not
// simulated: the rect is the size that the code sets.
namespace UnityEngine
{
    public sealed class RectTransform : Transform
    {
        private Vector2 m_SizeDelta;
        private Vector2 m_AnchoredPosition;

        private RectTransform()
        {
        }

        public Vector2 sizeDelta
        {
            get { return m_SizeDelta; }
            set { m_SizeDelta = value; }
        }

        public Vector2 anchoredPosition
        {
            get { return m_AnchoredPosition; }
            set { m_AnchoredPosition = value; }
        }

        public Rect rect
        {
            get { return new Rect(0f, 0f, m_SizeDelta.x, m_SizeDelta.y); }
        }
    }
}
