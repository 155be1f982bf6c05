/// <summary>
/// The Lua EventManager, told of each C# event that Lua subscribed to.
/// </summary>
[XLua.CSharpCallLua]
public interface ILuaEventManager
{
    void FireFromCSharp(int event_id);
}
