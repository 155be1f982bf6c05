/*
 * Reads an Int32 at offset; readSize gets the bytes consumed.
 */
using System;

namespace MessagePack.Decoders
{
    interface IInt32Decoder
    {
        Int32 Read(Byte[] bytes, Int32 offset, out Int32 readSize);
    }
}
