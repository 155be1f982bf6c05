/*
 * Reads a map header as UInt32 at offset; readSize gets the bytes consumed.
 */
using System;

namespace MessagePack.Decoders
{
    interface IMapHeaderDecoder
    {
        UInt32 Read(Byte[] bytes, Int32 offset, out Int32 readSize);
    }
}
