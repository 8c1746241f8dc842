/*
 * Attribute-only protobuf contract holding a goods id, a 64-bit EndSeconds value and a slot
 * number.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class EquipRuneTreasureBoxData
    {
        [ProtoMember(1)]
        public int GoodsID;

        [ProtoMember(2)]
        public long EndSeconds;

        [ProtoMember(3)]
        public int Slot;
    }
}
