/*
 * Reads a Double at offset; readSize gets the bytes consumed.
 */
using System;

namespace MessagePack.Decoders
{
    interface IDoubleDecoder
    {
        Double Read(Byte[] bytes, Int32 offset, out Int32 readSize);
    }
}
