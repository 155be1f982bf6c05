/*
 * Reads a Byte array at offset; readSize gets the bytes consumed.
 */
using System;

namespace MessagePack.Decoders
{
    interface IBytesDecoder
    {
        Byte[] Read(Byte[] bytes, Int32 offset, out Int32 readSize);
    }
}
