/// <summary>
/// The Lua GM console, which a GM message is for.
/// </summary>
[XLua.CSharpCallLua]
public interface IGMConsole
{
    void OnReceiveMsg(string msg);
}
