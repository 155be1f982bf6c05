/*
 * Reads string data at offset as an ArraySegment<Byte>, not a String, and sets readSize.
 */
using System;

namespace MessagePack.Decoders
{
    interface IStringSegmentDecoder
    {
        ArraySegment<Byte> Read(Byte[] bytes, Int32 offset, out Int32 readSize);
    }
}
