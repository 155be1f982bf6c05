/*
 * Reads a UInt64 at offset; readSize gets the bytes consumed.
 */
using System;

namespace MessagePack.Decoders
{
    interface IUInt64Decoder
    {
        UInt64 Read(Byte[] bytes, Int32 offset, out Int32 readSize);
    }
}
