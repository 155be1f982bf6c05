/*
 * Lua-callable interface tagged GenFlag.No, with an add method taking two ints.
 */
namespace Tutorial
{
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public interface ICalc
    {
        int add(int a, int b);
    }
}
