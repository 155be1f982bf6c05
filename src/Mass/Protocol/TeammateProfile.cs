/*
 * Teammate id, name and icon, serialized as a map under those three string keys.
 */
using MessagePack;

namespace Mass.Protocol
{
    [MessagePackObject(false)]
    public struct TeammateProfile
    {
        [Key("id")]
        public string id;

        [Key("name")]
        public string name;

        [Key("icon")]
        public string icon;
    }
}
