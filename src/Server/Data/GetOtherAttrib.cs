/*
 * ProtoBuf message that names the requesting role, the role being viewed and a server ID, all
 * defaulting to zero.
 */
namespace Server.Data
{
    [ProtoBuf.ProtoContract]
    public class GetOtherAttrib
    {
        [ProtoBuf.ProtoMember(1)]
        public long roleID = 0;                     //请求玩家的ID

        [ProtoBuf.ProtoMember(2)]
        public long otherRoleID = 0;                //查看玩家的ID

        [ProtoBuf.ProtoMember(3)]
        public int serverId = 0;
    }
}
