/*
 * Protobuf contracts for a group of matched teams: ReadyTeamData holds a group ID, a start tick
 * value and a list of GS2GT_MatcherTeam entries, each pairing a match key and server ID with team
 * data.
 */
namespace Server.Data
{
    using ProtoBuf;
    using System.Collections.Generic;

    [ProtoContract]
    public class ReadyTeamData
    {
        [ProtoMember(1)]
        public long GroupID = 0L;
        [ProtoMember(2)]
        public List<GS2GT_MatcherTeam> TeamList = new List<GS2GT_MatcherTeam>();
        [ProtoMember(3)]
        public long BeginTicks;
    }

    [ProtoContract]
    public class GS2GT_MatcherTeam
    {
        [ProtoMember(1)]
        public string MatchKey;
        [ProtoMember(2)]
        public int ServerID;
        /// <summary>
        /// Stays null unless assigned, so readers must check it before use.
        /// </summary>
        [ProtoMember(3)]
        public CopyTeamData teamData = null;
    }
}
