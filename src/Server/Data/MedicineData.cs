/*
 * Protobuf contracts for automatic potion settings and potion purchase, plus an equipment-display
 * exchange. MedicineData holds the toggles and percentage thresholds. BuyMedicineDataReq sends a
 * goods template ID, and BuyMedicineDataRsp returns it with a result code. CSSendEquipShow sends a
 * role ID with one selector, and SCSendEquipShow returns a list of equipment IDs.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Mellalia.Contract;
using ProtoBuf;

/**
**官方数据， 用于 自动喝药 
    
 */
namespace Server.Data
{
    /// <summary>
    /// Fields 6 and 7 hold recorded blood and magic percentages separate from the live thresholds
    /// in fields 3 and 4; nothing here keeps the two pairs in step.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class MedicineData
    {
        //是否勾选自动购买药
        [ProtoBuf.ProtoMember(1)]
        public bool AutoBuy;

        //是否勾选自动使用药
        [ProtoBuf.ProtoMember(2)]
        public bool AutoUseManual;

        //血量百分比值
        [ProtoBuf.ProtoMember(3)]
        public float AutoBloodValue;

        //魔量百分比值
        [ProtoBuf.ProtoMember(4)]
        public float AutoMagicValue;

        //手动使用药水值
        [ProtoBuf.ProtoMember(5)]
        public int ManualValue;
        /// <summary>
        /// 记录的血量百分比值
        /// </summary>
        [ProtoBuf.ProtoMember(6)]
        public float Manual_AutoBloodValue;
        /// <summary>
        /// 记录的魔量百分比值
        /// </summary>
        [ProtoBuf.ProtoMember(7)]
        public float Manual_AutoMagicValues;

    }

    [ProtoBuf.ProtoContract]
    public class BuyMedicineDataReq
    {
        //物品模板ID
        [ProtoBuf.ProtoMember(1)]
        public int goodsId;
    }

    [ProtoBuf.ProtoContract]
    public class BuyMedicineDataRsp
    {
        //购买结果
        [ProtoBuf.ProtoMember(1)]
        public int errorCode;

        //物品模板ID
        [ProtoBuf.ProtoMember(2)]
        public int goodsId;
    }

    /// <summary>
    /// The request's equipShow is a single int, while the reply's field of the same name and tag 2
    /// is a list of ints.
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class CSSendEquipShow
    {
        //角色id
        [ProtoBuf.ProtoMember(1)]
        public long roleId;

        /// <summary>
        /// 发啥查看哪件装备的信息
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public int equipShow;
    }
    /// <summary>
    /// /< 返回相应装备的详细信息
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class SCSendEquipShow
    {
        //角色id
        [ProtoBuf.ProtoMember(1)]
        public long roleId;

        /// <summary>
        /// 装备ID列表
        /// </summary>
        [ProtoBuf.ProtoMember(2)]
        public List<int>  equipShow;
    }
}
