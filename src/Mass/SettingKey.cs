/*
 * Key names for the user's notification and chat settings.
 */
namespace Mass
{
	public class SettingKey
	{
		public static string ReceiveOnlineNotify = "ReceiveOnlineNotify";
		public static string ReceiveOtherInvite = "ReceiveOtherInvite";
		public static string ReceiveChatMessage = "ReceiveChatMessage";
		public static string ReceiveStrangerMessage = "ReceiveStrangerMessage";
	};
}
