/*
 * Lua-callable enum with E1=0 and E2=1, plus an untagged Param1 struct holding an int and a
 * string.
 */
namespace Tutorial
{    
	[XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public enum TestEnum
    {
        E1=0,
        E2
    }
	
	public struct Param1
    {
        public int x;
        public string y;
    }
}
