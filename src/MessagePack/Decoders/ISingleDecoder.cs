/*
 * Reads a Single at offset; readSize gets the bytes consumed.
 */
using System;

namespace MessagePack.Decoders
{
    interface ISingleDecoder
    {
        Single Read(Byte[] bytes, Int32 offset, out Int32 readSize);
    }
}
