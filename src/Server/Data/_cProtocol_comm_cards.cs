/*
 * Protobuf contracts for a glory record: a kill total, two killed-role names with a combat force
 * value, and a TopThree list of name-and-count entries.
 */
namespace Server.Data
{
    using ProtoBuf;
    using System.Collections.Generic;

    [ProtoContract]
    public class ZhanQuPK_GloryreCord
    {
        [ProtoMember(1)]
        public int TotalKillCount;
        /// <summary>
        /// RoleName has no ProtoMember, so it is not serialized and reads back as an empty string
        /// from its initializer.
        /// </summary>
        public string RoleName = "";
        [ProtoMember(2)]
        public string RecentlyKilled;
        [ProtoMember(3)]
        public string PowerfulKilled;
        [ProtoMember(4)]
        public int PowerfulKilledCombatForce;
        [ProtoMember(5)]
        public List<ZhanQuPK_GloryreCord_Detail> TopThree;
    }

    [ProtoContract]
    public class ZhanQuPK_GloryreCord_Detail
    {
        [ProtoMember(1)]
        public string RoleName;
        [ProtoMember(2)]
        public int Count;
    }
}
