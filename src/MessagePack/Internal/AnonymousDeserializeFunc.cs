/*
 * Deserializer delegate taking a formatter array, buffer, offset and resolver; it returns T and
 * sets readSize.
 */
using System;

namespace MessagePack.Internal
{
    internal delegate T AnonymousDeserializeFunc<T>(Object[] customFormatters, Byte[] bytes, Int32 offset, IFormatterResolver resolver, out Int32 readSize);
}
