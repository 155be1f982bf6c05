/*
 * Explicit int codes 0 to 5 for member kinds: method, field get/set, property get/set, event.
 */
using UnityEngine;

namespace XLua
{
	public enum LazyMemberTypes : int
	{
		Method = 0,
		FieldGet = 1,
		FieldSet = 2,
		PropertyGet = 3,
		PropertySet = 4,
		Event = 5
	}

}
