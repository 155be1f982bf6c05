/*
 * Single-field MessagePack array carrying only an entity_id string.
 */
using MessagePack;
namespace Mass.Protocol
{
	[MessagePackObject(false)]
	public struct SUserStatusChange
	{
		[Key(0)]
		public string entity_id;
	}
}
