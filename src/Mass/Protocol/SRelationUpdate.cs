/*
 * Serialized as a three-element MessagePack array of RelationData lists in key order: follow,
 * fans, bi_follow.
 */
using System.Collections.Generic;
using MessagePack;
namespace Mass.Protocol
{
	[MessagePackObject(false)]
	public struct SRelationUpdate
	{
		[Key(0)]
		public List<RelationData> follow;
		[Key(1)]
		public List<RelationData> fans;
		[Key(2)]
		public List<RelationData> bi_follow;
	}
}
