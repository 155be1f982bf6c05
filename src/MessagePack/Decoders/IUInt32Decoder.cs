/*
 * Reads a UInt32 at offset; readSize gets the bytes consumed.
 */
using System;

namespace MessagePack.Decoders
{
    interface IUInt32Decoder
    {
        UInt32 Read(Byte[] bytes, Int32 offset, out Int32 readSize);
    }
}
