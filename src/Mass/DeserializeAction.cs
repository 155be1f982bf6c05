/*
 * Signature for reading one object from MessagePack bytes, reporting bytes read.
 */
using MessagePack;

namespace Mass
{
    public delegate object DeserializeAction(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize);
}
