/*
 * Reads a Byte at offset; readSize gets the bytes consumed.
 */
using System;

namespace MessagePack.Decoders
{
    interface IByteDecoder
    {
        Byte Read(Byte[] bytes, Int32 offset, out Int32 readSize);
    }
}
