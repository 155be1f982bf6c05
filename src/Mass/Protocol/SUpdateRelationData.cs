/*
 * One-element MessagePack array wrapping a list of RelationData entries.
 */
using System.Collections.Generic;
using MessagePack;
namespace Mass.Protocol
{
	[MessagePackObject(false)]
	public struct SUpdateRelationData
	{
		[Key(0)]
		public List<RelationData> data_list;
	}
}
