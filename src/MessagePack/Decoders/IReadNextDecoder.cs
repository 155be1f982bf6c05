/*
 * Read returns an Int32 directly from bytes at offset, with no out readSize.
 */
using System;

namespace MessagePack.Decoders
{
    interface IReadNextDecoder
    {
        Int32 Read(Byte[] bytes, Int32 offset);
    }
}
