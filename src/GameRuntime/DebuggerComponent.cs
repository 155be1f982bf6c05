using GameFramework;
using UnityEngine;

namespace GameRuntime
{
    /// <summary>
    /// Hands GM messages to the Lua GM console, the global GMConsole.
    /// </summary>
    [DisallowMultipleComponent]
    public class DebuggerComponent : GameComponent
    {
        public void SendGMMsg(string msg)
        {
            GameEntry.Lua.GetLuaEnv().Global.Get<IGMConsole>("GMConsole").OnReceiveMsg(msg);
        }
    }
}
