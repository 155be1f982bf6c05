using MessagePack;

namespace MessagePack
{
    public interface IMessagePackSerializationCallbackReceiver
    {
        /// <summary>
        /// Called before fields are written, and OnAfterDeserialize is called after they are read.
        /// </summary>
        void OnBeforeSerialize();
        void OnAfterDeserialize();
    }

    public interface IFormatterResolver
    {
        Formatters.IMessagePackFormatter<T> GetFormatter<T>();
    }
}
