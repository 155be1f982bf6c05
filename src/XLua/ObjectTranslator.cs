/*
 * Delegates that convert or check the Lua stack value at index idx in state L.
 */
using System;
using UnityEngine;

namespace XLua
{
    public delegate object ObjectCast(IntPtr L, int idx, object target);

    public delegate bool ObjectCheck(IntPtr L, int idx);
}
