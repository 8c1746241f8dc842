/*
 * Attribute-only protobuf reply with the same equipment id, slot and new gem goods fields as the
 * request, plus an error code and a composed goods database id.
 */
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 装备上镶嵌的宝石合成结果
    /// </summary>
    [ProtoContract]
    public class GemInsertComposeEquipRsp
    {
        [ProtoMember(1)]
        public int errorCode;

        [ProtoMember(2)]
        public long equipDbId;

        [ProtoMember(3)]
        public int slotIndex;

        [ProtoMember(4)]
        public long composeGoodDbId;

        [ProtoMember(5)]
        public int newGemGoodId;
    }
}
