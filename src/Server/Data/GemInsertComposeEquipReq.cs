/*
 * Attribute-only protobuf request naming a role, an equipment database id, a slot index on that
 * equipment and a new gem goods id.
 */
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 装备上镶嵌的宝石合成
    /// </summary>
    [ProtoContract]
    public class GemInsertComposeEquipReq
    {
        [ProtoMember(1)]
        public long roleId;

        [ProtoMember(2)]
        public long equipDbId;

        [ProtoMember(3)]
        public int slotIndex;

        [ProtoMember(4)]
        public int newGemGoodId;
    }
}
