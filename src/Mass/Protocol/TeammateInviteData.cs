/*
 * Invite record serialized as a string-keyed map; the wire keys are the Key strings, so changing
 * one changes the format.
 */
using MessagePack;

namespace Mass.Protocol
{
    [MessagePackObject(false)]
    public struct TeammateInviteData
    {
        [Key("gameId")]
        public string gameId;

        [Key("teamId")]
        public string teamId;

        [Key("inviterId")]
        public string inviterId;

        [Key("inviteTime")]
        public int inviteTime;
    }
}
