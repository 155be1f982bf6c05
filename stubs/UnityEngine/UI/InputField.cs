// Stand-in for Unity UI: a text input. Typing is setting text, which the field shows in its Text.
namespace UnityEngine.UI
{
    public class InputField : MonoBehaviour
    {
        private string m_Text = "";

        public Text textComponent { get; set; }

        public string text
        {
            get { return m_Text; }
            set
            {
                m_Text = value;
                if (textComponent != null)
                {
                    textComponent.text = value;
                }
            }
        }
    }
}
