/*
 * Protobuf message that pairs a role ID with the same four fashion IDs held by Fashion2DRoleData.
 */
using ProtoBuf;


namespace Server.Data
{
    [ProtoContract]
    public class MsgF2DBroadcastInfo
    {
        [ProtoMember(1)]
        public long RoleId;
        [ProtoMember(2)]
        public int HeadIcon;
        [ProtoMember(3)]
        public int HeadBack;
        [ProtoMember(4)]
        public int PopBack;
        [ProtoMember(5)]
        public int Symbol;
    }
}
