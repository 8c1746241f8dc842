using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    #region 激活套装协议
    /// <summary>
    /// CS - 客户端激活或关闭套装
    /// </summary>
    [ProtoContract]
    public class CSSuitActive
    {
        /// <summary>
        /// 套装类型
        ///ForgeSuit = 0,          //强化套装
        ///ExcellentSuit = 1,      //卓越装备
        ///GemStoneSuit = 2,       //宝石套装
        ///ElementGemSuit = 3      //元素系统
        /// </summary>
        [ProtoMember(1)]
        public int SuitType;
        /// <summary>
        /// 套装ID, 如果是关闭某个套装的时候，ID传负值
        /// </summary>
        [ProtoMember(2)]
        public int SuitID;
    }
    /// <summary>
    ///  SC - 返回开启或关闭套装的结果。
    /// </summary>
    [ProtoContract]
    public class SCSuitActive
    {
        /// <summary>
        /// 错误码
        /// </summary>
        [ProtoMember(1)]
        public int ErrorCode;
        /// <summary>
        /// 套装类型
        ///ForgeSuit = 0, ExcellentSuit = 1, GemStoneSuit = 2
        /// </summary>
        [ProtoMember(2)]
        public int SuitType;
        /// <summary>
        /// 套装ID
        /// </summary>
        [ProtoMember(3)]
        public int SuitID;
    }

    /// <summary>
    /// One active set ID per set family; a negative SuitID in CSSuitActive turns a set off.
    /// </summary>
    [ProtoContract]
    public class SCSuitActivedInfos
    {
        /// <summary>
        /// 已经激活的强化套装ID
        /// </summary>
        [ProtoMember(1)]
        public int ForgeActivedSuitID;
        /// <summary>
        /// 已经激活的追加套装ID
        /// </summary>
        [ProtoMember(2)]
        public int ZhuiJiaActivedSuitID;
        /// <summary>
        /// 已经激活的宝石套装ID
        /// </summary>
        [ProtoMember(3)]
        public int GemStoneActivedSuitID;
        /// <summary>
        /// 已经激活的卓越套装ID
        /// </summary>
        [ProtoMember(4)]
        public int ExcellentActivedSuitID;
        /// <summary>
        /// 已经激活的元素套装ID
        /// </summary>
        [ProtoMember(5)]
        public int ElementGemSuitID;
        /// <summary>
        /// HotFixBytes
        /// </summary>
        [ProtoMember(6)]
        public byte[] HotFixBytes;

    }
    #endregion

    #region 装备开发数据协议
    /// <summary>
    /// SC->装备开发数据
    /// </summary>
    [ProtoContract]
    public class SCEquipDevelopInfo
    {        
        /// <summary>
        /// Data for a single slot; equipGridIdx set to -1 means the item is not in the equipment
        /// bar.
        /// </summary>
        [ProtoMember(1)]
        public EquipDevelopInfo equipDevelopInfo;
    }
    /// <summary>
    /// 装备开发数据
    /// </summary>
    [ProtoContract]
    public class EquipDevelopInfo
    {
        /// <summary>
        /// 装备格子id，如果为-1则不是装备栏的物品
        /// </summary>
        [ProtoMember(1)]
        public int equipGridIdx;
        /// <summary>
        /// 洗练次数
        /// </summary>
        [ProtoMember(2)]
        public int resetNum;
        /// <summary>
        /// 极品洗练属性
        /// </summary>
        [ProtoMember(3)]
        public List<ExtPropData> effectProps;
        /// <summary>
        /// 其他属性
        /// </summary>
        [ProtoMember(4)]
        public List<ExtPropData> notEffectProps;
        /// <summary>
        /// 强化等级
        /// </summary>
        [ProtoMember(5)]
        public int forgeLevel;
        /// <summary>
        /// 追加等级
        /// </summary>
        [ProtoMember(6)]
        public int zhuijiaLevel;
        /// <summary>
        /// 宝石内容
        /// </summary>
        [ProtoMember(7)]
        public string jewelList;
        /// <summary>
        /// 当前属性锁定状态，0为非锁定，1为锁定  //四个锁，0位代表洗练锁定状态，1位代表强化锁定状态，2位代表追加锁定状态，3位代表宝石镶嵌锁定状态
        /// </summary>
        [ProtoMember(8)]
        public List<int> lockStates;
        /// <summary>
        /// 追加属性数据
        /// </summary>        
        [ProtoMember(9)]
        public Dictionary<int, double> zhuiJiaProps;        
        /// <summary>
        /// 元素宝石：属性用分隔符连接的 属性类型,属性类型1#属性类型2#属性类型3
        /// </summary>
        [ProtoMember(11)]
        public string ElementGemList; 
    }
    #endregion
}
