/*
 * Two protobuf contracts: a request carrying one role ID, and a death notice with a goods ID,
 * count and killer name.
 */
namespace Server.Data
{
    using ProtoBuf;

    [ProtoContract]
    public class ZhanQuPK_Request
    {
        [ProtoMember(1)]
        public long RoleID;
    }

    [ProtoContract]
    public class ZhanQuPK_Dead_Tips
    {
        [ProtoMember(1)]
        public int GoodID;
        [ProtoMember(2)]
        public int Count;
        [ProtoMember(3)]
        public string Killer;
    }
}
