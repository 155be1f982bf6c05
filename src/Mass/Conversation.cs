/*
 * Keeps the ordered message history with one other player and tells registered listeners about
 * each message as it is appended.
 */
using System;
using System.Collections.Generic;

namespace Mass
{
	public class Conversation
	{
		List<ChatMessageData> msg_list_ = new List<ChatMessageData>();
		Action<ChatMessageData> new_message_listener = null;

		public void AppendMessage(ChatMessageData chat_msg)
		{
			MassLogger.LogDebug(string.Format("AppendMessage [{0}] [{1}] [{2}]",
				chat_msg.content, chat_msg.senderName, chat_msg.time));
			msg_list_.Add(chat_msg);
			// Listeners run synchronously after the message is already in the list, so a handler
			// that reads GetMessageList sees it.
			if (new_message_listener != null)
			{
				new_message_listener(chat_msg);
			}
		}

		public void AddNewMessageListener(Action<ChatMessageData> listener)
		{
			new_message_listener += listener;
		}

		public void RemoveNewMessageListener(Action<ChatMessageData> listener)
		{
			new_message_listener -= listener;
		}

		/// <summary>
		/// Returns the live list, not a copy, so later appends show through it.
		/// </summary>
		public List<ChatMessageData> GetMessageList()
		{
			return msg_list_;
		}
	};
}
