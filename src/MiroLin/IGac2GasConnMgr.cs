/*
 * Connection callbacks C# can call on a Lua implementation: failure with an error code, connected,
 * and disconnected.
 */
using System;

namespace MiroLin
{
    [XLua.CSharpCallLua]
    public interface IGac2GasConnMgr
    {
        void OnConnectFailed(Int32 err_code);

        void OnConnected();

        void OnDisConnected();
    }
}
