/*
 * User id, name, icon and flag as a string-keyed map; the flag field travels under the key
 * national_area.
 */
using MessagePack;

namespace Mass.Protocol
{
    [MessagePackObject(false)]
    public struct UserBaseData
    {
        [Key("id")]
        public string id;

        [Key("name")]
        public string name;

        [Key("icon")]
        public string icon;

        [Key("national_area")]
        public string flag;
    }
}
