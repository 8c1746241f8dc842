/*
 * Attribute-only protobuf contract for a role summary: sex, combat force, SchoolId, level, id, a
 * nested fashion record, occupation and name, with league_ranking under tag 9.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class PlayerJingJiMiniData
    {
        [ProtoMember(1)]
        public int sex;

        [ProtoMember(2)]
        public int combatForce;

        [ProtoMember(3)]
        public int SchoolId;

        [ProtoMember(4)]
        public int roleLevel;

        [ProtoMember(5)]
        public long roleId;

        [ProtoMember(6)]
        public Fashion2DRoleData Fashion2Data;

        /// <summary>
        /// occupationId and roleName are properties rather than fields. protobuf-net serialises
        /// them through their attributes all the same.
        /// </summary>
        [ProtoMember(7)]
        public int occupationId { get; set; }

        [ProtoMember(8)]
        public string roleName { get; set; }

        [ProtoMember(9)]
        public int league_ranking;
    }
}
