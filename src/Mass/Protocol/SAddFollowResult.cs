using MessagePack;

namespace Mass.Protocol
{
    [MessagePackObject(false)]
    public struct SAddFollowResult
    {
        /// <summary>
        /// 0 when the follow was added.
        /// </summary>
        [Key(0)]
        public int ret_code;
    }
}
