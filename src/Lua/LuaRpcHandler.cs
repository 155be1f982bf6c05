namespace Lua
{
    /// <summary>
    /// Sends one packed RPC payload on the connection conn_id.
    /// </summary>
    internal delegate void LuaRpcHandler(ulong conn_id, byte[] data);
}
