/*
 * Holds the protobuf-net contracts for 3D fashion data. MsgFashion3Ds gathers fashion items and
 * prop-slot groups in int-keyed dictionaries, plus one MeiLi record. Each
 * MsgFashion3DPropSlotTypeInfo in turn holds its MsgFashion3DSlotItem entries keyed by int. These
 * types are plain field holders with no logic of their own.
 */
namespace Server.Data
{
    using System.Collections.Generic;
    using ProtoBuf;

    [ProtoContract]
    public class MsgFashion3Ds
    {
        [ProtoMember(1)]
        public Dictionary<int, MsgFashion3DItem> F3dItems = new Dictionary<int, MsgFashion3DItem>();

        [ProtoMember(2)]
        public Dictionary<int, MsgFashion3DPropSlotTypeInfo> F3dSlotItems = new Dictionary<int, MsgFashion3DPropSlotTypeInfo>();

        [ProtoMember(3)]
        public MsgFashion3DMeiLiItem MeiLiItem;

        [ProtoMember(4)]
        public byte[] HotFixBytes;

        [ProtoMember(5)]
        public int HideEffect = 0;//0:满足条件的时装显示隐藏特效，1：所有时装都显示隐藏特效，2：所有时装都不显示隐藏特效
    }

    [ProtoContract]
    public class MsgFashion3DItem
    {
        //时装Id
        [ProtoMember(1)]
        public int FashionId;

        //时装的装备状态
        [ProtoMember(2)]
        public int EquipState;

        //时装的时间戳，过期时间
        [ProtoMember(3)]
        public long TimeEndTick;

        /// <summary>
        /// UnLockColors has no initializer and is null until assigned, unlike the dictionaries
        /// above.
        /// </summary>
        [ProtoMember(4)]
        public List<int> UnLockColors;

        [ProtoMember(5)]
        public int PrimaryColorId;

        [ProtoMember(6)]
        public int SecondColorId;

        [ProtoMember(7)]
        public int Meili;

        [ProtoMember(8)]
        public byte[] HotFixBytes;

        [ProtoMember(9)]
        public int StarCount = 0;

        //时装觉醒状态 0无觉醒状态 1 觉醒状态
        [ProtoMember(10)]
        public int AwakeState = 0;

        //使用时装觉醒状态 0 不使用时装觉醒外形 1 使用时装觉醒外形
        [ProtoMember(11)]
        public int UseAwakeState = 0;
    }

    [ProtoContract]
    public class MsgFashion3DPropSlotTypeInfo
    {
        //孔的大类型
        [ProtoMember(1)]
        public int SlotType;

        //一个类型的所有孔
        [ProtoMember(2)]
        public Dictionary<int, MsgFashion3DSlotItem> PropSlotItemDic = new Dictionary<int, MsgFashion3DSlotItem>();
    }

    [ProtoContract]
    public class MsgFashion3DSlotItem
    {
        //孔的大类型
        [ProtoMember(1)]
        public int SlotType;

        //精灵孔Id
        [ProtoMember(2)]
        public int SlotId;

        //精灵扩展属性Id，0表示没有使用
        [ProtoMember(3)]
        public int ExtPropFID;
    }

    [ProtoContract]
    public class MsgFashion3DMeiLiItem
    {
        [ProtoMember(1)]
        public int Level;

        [ProtoMember(2)]
        public int Value=0;
    }
}
