using MessagePack;

namespace Mass.Protocol
{
    [MessagePackObject(false)]
    public struct SAuthReply
    {
        [Key(0)]
        public string account;

        /// <summary>
        /// 0 when the account was signed in.
        /// </summary>
        [Key(1)]
        public int auth_result;

        [Key(2)]
        public ClientInfo client_info;
    }
}
