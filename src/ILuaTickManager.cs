/// <summary>
/// The Lua TickSystem, called for each due tick that Lua registered.
/// </summary>
[XLua.CSharpCallLua]
public interface ILuaTickManager
{
    void OnTick(uint func_id);
}
