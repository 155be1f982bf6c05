/*
 * MessagePack array holding a team's teammate profiles at index 0 and its teamId at index 1.
 */
using System.Collections.Generic;
using MessagePack;

namespace Mass.Protocol
{
    [MessagePackObject(false)]
    public struct STeamData
    {
        [Key(0)]
        public System.Collections.Generic.List<TeammateProfile> teammateDatas;

        [Key(1)]
        public string teamId;
    }
}
