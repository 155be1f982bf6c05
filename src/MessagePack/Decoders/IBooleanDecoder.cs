/*
 * Unlike the sibling decoders, Read takes no buffer or offset and just returns a Boolean.
 */
using System;

namespace MessagePack.Decoders
{
    interface IBooleanDecoder
    {
        Boolean Read();
    }
}
