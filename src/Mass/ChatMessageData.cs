/*
 * Plain record of one chat message, filled in by the chat code.
 */
using Mass.Protocol;
using System;

namespace Mass
{
	public class ChatMessageData
	{
		public string fromPlayerId;
		public string toPlayerId;
		public string senderName;
		public string content;
		public DateTime time;
		public ChatMessageType msgType;
	}
}
