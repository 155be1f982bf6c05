/// <summary>
/// The Lua SDKCallbackManager, told how the SDK's init, login and logout end.
/// </summary>
[XLua.CSharpCallLua]
public interface ISDKManager
{
    void SDKCallback_GetAutoLoginValue();

    void SDKCallback_FinishInit(int code, string msg);

    void SDKCallback_LoginDone(int code, string msg);

    void SDKCallback_LoginOutDone(int code, string msg);
}
