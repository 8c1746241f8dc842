/*
 * Identifies the request by a role ID, a legion ID and a zone ID, serialized as protobuf members 1
 * to 3.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class ZQ_NewCF_QueryDailyDetail_Req
    {
        [ProtoMember(1)]
        public long RoleID;

        [ProtoMember(2)]
        public long LegionID;

        [ProtoMember(3)]
        public int ZoneID;
    }
}
