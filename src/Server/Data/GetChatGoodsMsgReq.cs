/*
 * Attribute-only protobuf request holding a single goods database id.
 */
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 查看聊天中的物品
    /// </summary>
    [ProtoContract]
    public class GetChatGoodsMsgReq
    {
        [ProtoMember(1)]
        public long GoodsDbID;
    }
}
