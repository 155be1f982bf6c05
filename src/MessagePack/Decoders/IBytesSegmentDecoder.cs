/*
 * Reads binary data at offset as an ArraySegment<Byte>; readSize gets the bytes consumed.
 */
using System;

namespace MessagePack.Decoders
{
    interface IBytesSegmentDecoder
    {
        ArraySegment<Byte> Read(Byte[] bytes, Int32 offset, out Int32 readSize);
    }
}
