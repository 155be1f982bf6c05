/*
 * Reads an Int64 at offset; readSize gets the bytes consumed.
 */
using System;

namespace MessagePack.Decoders
{
    interface IInt64Decoder
    {
        Int64 Read(Byte[] bytes, Int32 offset, out Int32 readSize);
    }
}
