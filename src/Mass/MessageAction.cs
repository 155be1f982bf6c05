/*
 * Signature of a handler taking one message's parameters as object.
 */
namespace Mass
{
    public delegate void MessageAction(object rpcParams);
}
