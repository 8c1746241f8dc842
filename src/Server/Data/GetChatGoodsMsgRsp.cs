/*
 * Attribute-only protobuf reply carrying one nested GoodsData message and an occId value.
 */
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 聊天中的物品
    /// </summary>
    [ProtoContract]
    public class GetChatGoodsMsgRsp
    {
        [ProtoMember(1)]
        public GoodsData GoodsData;

        [ProtoMember(2)]
        public int occId;
    }
}
