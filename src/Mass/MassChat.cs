/*
 * Turns outgoing chats and incoming RPC chat messages into ChatMessageData and files each one
 * under the conversation with the other player. Conversations are made on first use, whether by a
 * message or a listener request, so listeners can be attached before any chat exists. Times travel
 * as whole seconds since the Unix epoch and become UTC DateTime values. The local user's id and
 * name are read from the manager's user profile on each call.
 */
using Mass.Core;
using Mass.Protocol;
using System;
using System.Collections.Generic;
using System.Text;

namespace Mass
{
	public class MassChat
	{
		Dictionary<string, Conversation> conversationByPlayer = new Dictionary<string, Conversation>();
		readonly DateTime epoch_start_ = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		/// <summary>
		/// Filled by OnRpcChatMessage and emptied on each Update, so it holds only messages
		/// received since the last Update.
		/// </summary>
		List<ChatMessageData> last_receive_message_queue_;

		MassManager mass_manager_;

		public MassChat(MassManager manager)
		{
			mass_manager_ = manager;
			last_receive_message_queue_ = new List<ChatMessageData>();
		}

		event Action<ChatMessageData> on_message;

		public Conversation GetConversation(string other_player_id)
		{
			Conversation conv = null;
			// Creates and stores an empty conversation on a miss;
			// RemoveConversationNewMessageListener also goes through here, so it can leave an
			// empty entry behind.
			if (!conversationByPlayer.TryGetValue(other_player_id, out conv))
			{
				conv = new Conversation();
				conversationByPlayer[other_player_id] = conv;
			}
			return conv;
		}

		ChatMessageData AddNewChatData(string from_player_id,
			 string to_player_id,
			 string content,
			 string sender_name,
			 uint send_time,
			 ChatMessageType msg_type)
		{
			ChatMessageData chat_data = new ChatMessageData();
			chat_data.content = content;
			chat_data.toPlayerId = to_player_id;
			chat_data.fromPlayerId = from_player_id;
			chat_data.msgType = msg_type;
			chat_data.senderName = sender_name;
			// send_time counts seconds from the UTC epoch; for example 90 gives 1970-01-01
			// 00:01:30 UTC.
			chat_data.time = epoch_start_.AddSeconds(send_time);

			// The key is always the other party: if my id is "A", a message from "A" to "B" and
			// one from "B" to "A" both go under "B".
			string cvst_key = from_player_id;
			if (from_player_id == GetMyId())
			{
				cvst_key = to_player_id;
			}

			Conversation conv = GetConversation(cvst_key);
			MassLogger.LogDebug(string.Format("AddNewChatData!!! {0}", cvst_key));
			conv.AppendMessage(chat_data);

			return chat_data;
		}

		public void SendChat(string targetID, string content)
		{
			DateTime cur_time = DateTime.UtcNow;
			// The fraction of a second is dropped by the uint cast, and the message is appended
			// locally, firing listeners, before the RPC is sent.
			AddNewChatData(GetMyId(), targetID,
				content, GetMyName(),
				(uint)(cur_time - epoch_start_).TotalSeconds,
				ChatMessageType.kChatmessageTypeNormal);
			RpcSendChat(targetID, content);
		}

		public void RpcSendChat(string target_id, string content)
		{
			mass_manager_.CallRpc("SendChat", target_id, content);
		}

		string GetMyId()
		{
			return mass_manager_.MassUser().GetMyProfile().id.GetString();
		}

		string GetMyName()
		{
			return mass_manager_.MassUser().GetMyProfile().name;
		}

		public void OnRpcChatMessage(SChatMessage reply)
		{
			MassLogger.LogDebug("OnRpcChatMessage " +
				"TargetID:" + reply.target_id + "||" +
				"TargetName:" + reply.name + "||" +
				"msgType:" + reply.msg_type.ToString() +
				"||content:" + reply.content);
			// In an incoming message, target_id is the sender and the local user is the recipient,
			// so the message is filed under the sender's id.
			ChatMessageData data = AddNewChatData(reply.target_id,
				GetMyId(), reply.content, reply.name,
				reply.chat_time, (ChatMessageType)reply.msg_type);
			last_receive_message_queue_.Add(data);
		}

		public void Update()
		{
			last_receive_message_queue_.Clear();
		}

		public void AddConversationNewMessageListener(string player_id, Action<ChatMessageData> new_message_listener)
		{
			Conversation conv = GetConversation(player_id);
			MassLogger.LogDebug(string.Format("AddConversationNewMessageListener {0}", player_id));
			conv.AddNewMessageListener(new_message_listener);
		}

		public void RemoveConversationNewMessageListener(string player_id, Action<ChatMessageData> new_message_listener)
		{
			Conversation conv = GetConversation(player_id);
			conv.RemoveNewMessageListener(new_message_listener);
		}
	}
}
