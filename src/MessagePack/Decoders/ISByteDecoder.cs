/*
 * Reads an SByte at offset; readSize gets the bytes consumed.
 */
using System;

namespace MessagePack.Decoders
{
    interface ISByteDecoder
    {
        SByte Read(Byte[] bytes, Int32 offset, out Int32 readSize);
    }
}
