/*
 * Reads a UInt16 at offset; readSize gets the bytes consumed.
 */
using System;

namespace MessagePack.Decoders
{
    interface IUInt16Decoder
    {
        UInt16 Read(Byte[] bytes, Int32 offset, out Int32 readSize);
    }
}
