/*
 * Signature for C# functions that Lua calls: takes the state pointer L and returns the count of
 * pushed results.
 */
using System;
using System.Security;

using UnityEngine.Profiling;

namespace XLua.LuaDLL
{
    public delegate int lua_CSFunction(System.IntPtr L);
}
