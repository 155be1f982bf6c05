/// <summary>
/// The Lua ModuleManager, updated each frame once the game has started.
/// </summary>
[XLua.CSharpCallLua]
public interface ILuaModuleUpdate
{
    void Update(float elapse_second, float real_elapse_second);
}
