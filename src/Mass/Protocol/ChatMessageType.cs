/*
 * Chat message kinds whose explicit values are what SChatMessage's msg_type carries.
 */
namespace Mass.Protocol
{
    public enum ChatMessageType
    {
        kChatmessageTypeNormal = 0,
        kChatMessageTypeInvite = 1,
        kChatMessageTypeRequest = 2,
    }
}
