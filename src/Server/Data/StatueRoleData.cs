/*
 * Ties a statue entry's two IDs to a compact role snapshot, serialized as three protobuf members.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class StatueRoleData
    {
        [ProtoMember(1)]
        public long StatueRoleID;

        [ProtoMember(2)]
        public int StatueID;

        [ProtoMember(3)]
        public RoleDataMini MyRoleDataMini;
    }
}
