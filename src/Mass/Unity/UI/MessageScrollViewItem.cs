using UnityEngine.UI;

namespace Mass.Unity.UI
{
    /// <summary>
    /// A chat bubble: it shows the message's content in its Text.
    /// </summary>
    public class MessageScrollViewItem : MassLoopScrollViewItem
    {
        public override void Refresh()
        {
            transform.Find("Text").GetComponent<Text>().text = ((ChatMessageData)data).content;
        }
    }
}
