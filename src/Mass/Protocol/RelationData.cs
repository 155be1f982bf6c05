using MessagePack;

namespace Mass.Protocol
{
    /// <summary>
    /// A followed player, fan or friend. A null field means unchanged in an update.
    /// </summary>
    [MessagePackObject(false)]
    public struct RelationData
    {
        [Key("id")]
        public string id;

        [Key("name")]
        public string name;

        [Key("icon")]
        public string icon;

        [Key("national_area")]
        public string flag;

        /// <summary>
        /// Empty when the player has no team.
        /// </summary>
        [Key("team_id")]
        public string team_id;

        /// <summary>
        /// Empty when the player is not in a game.
        /// </summary>
        [Key("game_id")]
        public string game_id;
    }
}
