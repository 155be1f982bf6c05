using MessagePack;

namespace Mass.Protocol
{
    [MessagePackObject(false)]
    public struct SChatMessage
    {
        /// <summary>
        /// The sender.
        /// </summary>
        [Key(0)]
        public string target_id;

        [Key(1)]
        public string name;

        /// <summary>
        /// A ChatMessageType value.
        /// </summary>
        [Key(2)]
        public int msg_type;

        [Key(3)]
        public string content;

        /// <summary>
        /// Seconds since 1970 UTC.
        /// </summary>
        [Key(4)]
        public uint chat_time;
    }
}
