/*
 * Declares request and response contracts for 3D fashion operations: exchanging goods for a
 * fashion, equipping one fashion, equipping a suit and unlocking prop slots. Each response carries
 * an OperCode and echoes request values such as EquipType, SlotType, SlotIds or TimeLimit.
 * Responses return state through MsgFashion3DItem and MsgFashion3DPropSlotTypeInfo from the common
 * fashion data contracts.
 */
namespace Server.Data
{
    using System.Collections.Generic;
    using ProtoBuf;

    [ProtoContract]
    public class MsgGoodsExchangF3DReq
    {
        [ProtoMember(1)]
        public int FashionId;

        [ProtoMember(2)]
        public int OperType;

        [ProtoMember(3)]
        public int TimeLimit;
    }

    [ProtoContract]
    public class MsgGoodsExchangF3DRsp
    {
        [ProtoMember(1)]
        public int OperCode;

        [ProtoMember(2)]
        public MsgFashion3DItem F3dItem;

        [ProtoMember(3)]
        public int TimeLimit;

        [ProtoMember(4)]
        public int MeiLiValue;//魅力
    }

    [ProtoContract]
    public class MsgFashion3DEquipReq
    {
        [ProtoMember(1)]
        public int FashionId;

        [ProtoMember(2)]
        public int EquipType;
    }

    [ProtoContract]
    public class MsgFashion3DEquipRsp
    {
        [ProtoMember(1)]
        public int OperCode;

        [ProtoMember(2)]
        public int EquipType;

        [ProtoMember(3)]
        public MsgFashion3DItem MsgF3d;

        [ProtoMember(4)]
        public MsgFashion3DPropSlotTypeInfo MsgSlotTypeInfo;

        /// <summary>
        /// MsgUnEquipedList is explicitly null by default, so readers must handle a null list as
        /// well as an empty one.
        /// </summary>
        [ProtoMember(5)]
        public List<MsgFashion3DItem> MsgUnEquipedList = null;
    }

    [ProtoContract]
    public class MsgFashion3DSuitEquipReq
    {
        [ProtoMember(1)]
        public int SuitId;

        [ProtoMember(2)]
        public int EquipType;
    }

    [ProtoContract]
    public class MsgFashion3DSuitEquipRsp
    {
        [ProtoMember(1)]
        public int OperCode;

        [ProtoMember(2)]
        public int EquipType;

        /// <summary>
        /// F3dList and F3dSlotList are separate lists with no initializer; each is null until
        /// assigned.
        /// </summary>
        [ProtoMember(3)]
        public List<MsgFashion3DItem> F3dList;

        [ProtoMember(4)]
        public List<MsgFashion3DPropSlotTypeInfo> F3dSlotList;
    }

    [ProtoContract]
    public class MsgFashion3DUnLockPropSlotReq
    {
        [ProtoMember(1)]
        public int SlotType;

        [ProtoMember(2)]
        public List<int> SlotIds;
    }

    [ProtoContract]
    public class MsgFashion3DUnLockPropSlotRsp
    {
        [ProtoMember(1)]
        public int OperCode;

        [ProtoMember(2)]
        public int SlotType;

        [ProtoMember(3)]
        public MsgFashion3DPropSlotTypeInfo MsgSlotTypeInfo;

        [ProtoMember(4)]
        public List<int> SlotIds;
    }
}
