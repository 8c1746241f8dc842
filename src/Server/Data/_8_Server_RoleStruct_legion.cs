/*
 * Protobuf contracts for legion membership: one ties a role ID to a legion ID and LegionZhiWu
 * value, the other carries that pair without the role.
 */
namespace Server.Data
{
    using ProtoBuf;

    [ProtoContract]
    public class BroadRoleLegionData
    {
        [ProtoMember(1)]
        public long RoleID;
        [ProtoMember(2)]
        public int LegionID;
        [ProtoMember(3)]
        public int LegionZhiWu;
    }

    [ProtoContract]
    public class RoleLegionMiniData
    {
        [ProtoMember(1)]
        public int LegionID;
        [ProtoMember(2)]
        public int LegionZhiWu;
    }
}
