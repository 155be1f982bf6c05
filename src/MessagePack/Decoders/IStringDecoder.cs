/*
 * Reads a String at offset; readSize gets the bytes consumed.
 */
using System;

namespace MessagePack.Decoders
{
    interface IStringDecoder
    {
        String Read(Byte[] bytes, Int32 offset, out Int32 readSize);
    }
}
