/*
 * Adds no ids; FromGasMsg_Last equals NetMsg_Last (3) and passes the numbering on.
 */
namespace Network
{
    internal enum NetworkMessageFromGas
    {
        FromGasMsg_Last = NetworkMessage.NetMsg_Last,
    }
}
