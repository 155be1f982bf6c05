/*
 * Encodes and decodes RPC messages whose MessagePack form is a two-element array of method name
 * and parameters, where the parameter type depends on the name. RpcParametersHelper builds, for a
 * handler of type T, a codec whose serialize and deserialize use T's formatter and whose message
 * action casts the boxed parameters back to T. RpcMessageFormatter looks up the name in the shared
 * static table and falls back to plain object formatting for names with no codec.
 */
using System;
using MessagePack;
using MessagePack.Formatters;

namespace Mass
{
    /// <summary>
    /// One entry per registered method name; all three delegates are bound to the same T.
    /// </summary>
    public class RpcParametersCodec
    {
        public SerializeAction Serialize;
        public DeserializeAction Deserialize;
        public MessageAction MessageAction;
    }

    static class RpcParametersHelper
    {
        public static int Serialize<T>(ref byte[] bytes, int offset, MassRpcMessage value, IFormatterResolver formatterResolver)
        {
            IMessagePackFormatter<T> formatter = formatterResolver.GetFormatterWithVerify<T>();
            return formatter.Serialize(ref bytes, offset, (T)value.MethodParameters, formatterResolver);
        }

        public static object Deserialize<T>(byte[] bytes, int offset, IFormatterResolver formatterResolver,out int readSize)
        {
            IMessagePackFormatter<T> formatter = formatterResolver.GetFormatterWithVerify<T>();
            return formatter.Deserialize(bytes, offset, formatterResolver, out readSize);
        }

        /// <summary>
        /// The cast inside MessageAction throws if the stored parameters are not a T; parameters
        /// decoded through this same codec are of type T.
        /// </summary>
        public static RpcParametersCodec InstantiateHelper<T>(Action<T> message_action)
        {
            return new RpcParametersCodec()
            {
                Serialize = Serialize<T>,
                Deserialize = Deserialize<T>,
                MessageAction = (rpcParams) => { message_action((T)rpcParams); }
            };
        }
    }

    class RpcMessageFormatter : IMessagePackFormatter<MassRpcMessage>
    {
        /// <summary>
        /// Assigned by MassRpcClient's constructor. Both methods read it without a null check, so
        /// it must be set before any message is serialized or deserialized.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, RpcParametersCodec> MethodParametersType;

        /// <summary>
        /// Writes a two-element array header, then the name, then the parameters using the codec
        /// for that name.
        /// </summary>
        public int Serialize(ref byte[] bytes, int offset, MassRpcMessage value, IFormatterResolver formatterResolver)
        {
            int startOffset = offset;
            offset += MessagePackBinary.WriteArrayHeader(ref bytes, offset, 2);
            offset += MessagePackBinary.WriteString(ref bytes, offset, value.MethodName);
            SerializeAction parameterSerialize = MethodParametersType.TryGetValue(value.MethodName, out RpcParametersCodec codec) ? codec.Serialize : RpcParametersHelper.Serialize<object>;
            offset += parameterSerialize(ref bytes, offset, value, formatterResolver);
            return offset - startOffset;
        }

        public MassRpcMessage Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            int startOffset = offset;
            MessagePackType msgType = MessagePackBinary.GetMessagePackType(bytes, offset);
            if (msgType != MessagePackType.Array)
            {
                throw new InvalidOperationException("Expect array type");
            }
            int headSize = 0;
            int arraySize = MessagePackBinary.ReadArrayHeader(bytes, offset, out headSize);
            offset += headSize;
            // Only the name and one parameters element are read, so readSize covers just those
            // two; a larger array is logged, not rejected.
            if(arraySize > 2)
            {
                MassLogger.LogError("Unexpected array size:" + arraySize);
            }
            msgType = MessagePackBinary.GetMessagePackType(bytes, offset);
            if (msgType != MessagePackType.String)
            {
                throw new InvalidOperationException("Expect string type");
            }
            int methodNameSize = 0;
            string method_name = MessagePackBinary.ReadString(bytes, offset, out methodNameSize);
            offset += methodNameSize;
            // Unregistered names have their parameters decoded as plain objects, and dispatch
            // later drops them.
            DeserializeAction parameterDeserialize = MethodParametersType.TryGetValue(method_name, out RpcParametersCodec codec) ? codec.Deserialize : RpcParametersHelper.Deserialize<object>;
            int valueSize = 0;
            object methodParameters = parameterDeserialize(bytes, offset, formatterResolver, out valueSize);
            offset += valueSize;
            readSize = offset - startOffset;
            return new MassRpcMessage
            {
                MethodName = method_name,
                MethodParameters = methodParameters
            };
        }
    }
    /// <summary>
    /// The attribute routes every MassRpcMessage through RpcMessageFormatter.
    /// </summary>
    [MessagePackFormatter(typeof(RpcMessageFormatter))]
    public class MassRpcMessage : EventArgs
    {
        public string MethodName;
        public object MethodParameters;

    }
}
