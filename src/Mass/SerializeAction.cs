/*
 * Signature for writing a MassRpcMessage at an offset of a byte buffer passed by ref.
 */
using MessagePack;

namespace Mass
{
    public delegate int SerializeAction(ref byte[] bytes, int offset, MassRpcMessage value, IFormatterResolver formatterResolver);
}
