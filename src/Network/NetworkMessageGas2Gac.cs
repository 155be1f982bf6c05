/*
 * Ids continue from FromGasMsg_Last, so Gas2Gac_Ping is 3 and each later member adds one;
 * inserting a member shifts every value after it.
 */
namespace Network
{
    internal enum NetworkMessageGas2Gac
    {
        Gas2Gac_Ping = NetworkMessageFromGas.FromGasMsg_Last,
        Gas2Gac_RetSessionInfo = Gas2Gac_Ping + 1,
        Gas2Gac_RetSessionClosed = Gas2Gac_RetSessionInfo + 1,
        Gas2Gac_RetSessionConnected = Gas2Gac_RetSessionClosed + 1,
        Gas2Gac_RetSessionReConnected = Gas2Gac_RetSessionConnected + 1,
        Gas2Gac_RetRpcEncryptKey = Gas2Gac_RetSessionReConnected + 1,
        Gas2Gac_RetRpcChangeEncryptKey = Gas2Gac_RetRpcEncryptKey + 1,

        /// <summary>
        /// Equals 10: one past RetRpcChangeEncryptKey (9), giving a start value other enums can
        /// chain from.
        /// </summary>
        Gas2Gac_NetMsg_Last = Gas2Gac_RetRpcChangeEncryptKey + 1,
    }
}
