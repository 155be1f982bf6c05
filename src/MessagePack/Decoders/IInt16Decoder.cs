/*
 * Reads an Int16 at offset; readSize gets the bytes consumed.
 */
using System;

namespace MessagePack.Decoders
{
    interface IInt16Decoder
    {
        Int16 Read(Byte[] bytes, Int32 offset, out Int32 readSize);
    }
}
