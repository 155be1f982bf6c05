namespace Mass.Unity.UI
{
    /// <summary>
    /// The bubble of a team invite or join request.
    /// </summary>
    public class MessageScrollViewInviteItem : MessageScrollViewItem
    {
    }
}
