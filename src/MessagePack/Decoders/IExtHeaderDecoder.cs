/*
 * Reads only an ExtensionHeader at offset; readSize gets the bytes consumed.
 */
using System;

namespace MessagePack.Decoders
{
    interface IExtHeaderDecoder
    {
        ExtensionHeader Read(Byte[] bytes, Int32 offset, out Int32 readSize);
    }
}
