/*
 * MessagePack array holding count at index 0 and the results list at index 1.
 */
using System.Collections.Generic;
using MessagePack;
namespace Mass.Protocol
{
	[MessagePackObject(false)]
	public struct SSearchReply
	{
		[Key(0)]
		public int count;
		[Key(1)]
		public List<UserBaseData> results;
	}
}
