/*
 * Team request serialized as a string-keyed map of teamId, requesterId and a 32-bit int
 * requestTime.
 */
using MessagePack;

namespace Mass.Protocol
{
    [MessagePackObject(false)]
    public struct TeamRequestData
    {
        [Key("teamId")]
        public string teamId;

        [Key("requesterId")]
        public string requesterId;

        [Key("requestTime")]
        public int requestTime;
    }
}
