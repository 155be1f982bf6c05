/*
 * MessagePack shape of the signed-in player's profile, as carried in SAuthReply. Unlike the
 * positional reply structs, its fields use string keys, so each is encoded by name and every key
 * string must match the sender's field name exactly.
 */
using System.Collections.Generic;
using MessagePack;

namespace Mass.Protocol
{
    /// <summary>
    /// The signed-in player's own profile.
    /// </summary>
    [MessagePackObject(false)]
    public class ClientInfo
    {
        [Key("id")]
        public string id;

        [Key("name")]
        public string name;

        [Key("icon")]
        public string icon;

        [Key("fans_count")]
        public int fans_count;

        [Key("follow_count")]
        public int follow_count;

        [Key("friends_count")]
        public int friends_count;

        [Key("national_area")]
        public string national_area;

        [Key("intro")]
        public string intro;

        /// <summary>
        /// Keyed by the SettingKey names.
        /// </summary>
        [Key("config")]
        public Dictionary<string, bool> config;

        [Key("gender")]
        public string gender;
    }
}
