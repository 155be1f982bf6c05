/// <summary>
/// The Lua ProcedureManager, which runs the start-up procedures.
/// </summary>
[XLua.CSharpCallLua]
public interface ILuaProcedureManager
{
    void Update(float elapse_second, float real_elapse_second);

    void OnLuaBundleLoaded();

    void OnInitResources();

    void OnPermissionGrantCallBack(int ret);
}
