/*
 * Reads a DateTime at offset; readSize gets the bytes consumed.
 */
using System;

namespace MessagePack.Decoders
{
    interface IDateTimeDecoder
    {
        DateTime Read(Byte[] bytes, Int32 offset, out Int32 readSize);
    }
}
