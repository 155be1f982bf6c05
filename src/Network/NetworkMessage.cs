/*
 * Base message ids 0 to 2, plus NetMsg_Last = 3, which later enums chain their numbering from;
 * NetMessageFunc handlers read from a BinaryReader and return an int.
 */
using System.IO;

namespace Network
{
    internal enum NetworkMessage
    {
        NetMsg_Small_Message = 0,
        NetMsg_Middle_Message = NetMsg_Small_Message + 1,
        NetMsg_Big_Message = NetMsg_Middle_Message + 1,
        NetMsg_Last = NetMsg_Big_Message + 1,
    };

    internal delegate int NetMessageFunc(BinaryReader reader);
}
