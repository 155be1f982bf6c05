/*
 * Reads an ExtensionResult at offset; readSize gets the bytes consumed.
 */
using System;

namespace MessagePack.Decoders
{
    interface IExtDecoder
    {
        ExtensionResult Read(Byte[] bytes, Int32 offset, out Int32 readSize);
    }
}
