/*
 * Protobuf message that pairs a role ID with one GoodsData item, which defaults to null.
 */
using ProtoBuf;

namespace Server.Data
{
    //建立该类是为了实现服务端广播协议给客户端     
    [ProtoContract]
    public class ChangeEquipData
    {
        [ProtoMember(1)]
        public long RoleID = 0;

        [ProtoMember(2)]
        public GoodsData EquipGoodsData = null;    
    }
}
