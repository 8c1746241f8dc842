using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 天使装备升星请求
    /// </summary>
    [ProtoContract]
    public class CSAngelEquipStarUp
    {
        /// <summary>
        /// 装备唯一标志
        /// </summary>
        [ProtoMember(1)]
        public long dbid;
    }

    /// <summary>
    /// 天使装备升星请求返回
    /// </summary>
    [ProtoContract]
    public class SCAngelEquipStarUp
    {
        /// <summary>
        /// 返回错误码
        /// </summary>
        [ProtoMember(1)]
        public int errorCode;

        /// <summary>
        /// 原始DBID
        /// </summary>
        [ProtoMember(2)]
        public long sourceDBID;

        /// <summary>
        /// 进阶后的DBID
        /// </summary>
        [ProtoMember(3)]
        public long targetDBID;
    }

    /// <summary>
    /// 天使装备升星请求消耗数据
    /// </summary>
    [ProtoContract]
    public class CSAngelEquipStarUpCost
    {
        /// <summary>
        /// 装备唯一标志
        /// </summary>
        [ProtoMember(1)]
        public long dbid;
    }

    /// <summary>
    /// 天使装备升星请求消耗数据返回
    /// </summary>
    [ProtoContract]
    public class SCAngelEquipStarUpCost
    {
        /// <summary>
        /// 装备唯一标志
        /// </summary>
        [ProtoMember(1)]
        public long dbid;

        /// <summary>
        /// 装备消耗
        /// </summary>
        [ProtoMember(2)]
        public List<GoodsDataCostConfig> itemCosts;
    }

    /// <summary>
    /// One cost or refund line: item ID, count, and a bind flag. It is shared by the star-up cost
    /// reply and the reset refund list.
    /// </summary>
    [ProtoContract]
    public class GoodsDataCostConfig
    {
        /// <summary>
        /// Item config ID, not a database ID.
        /// </summary>
        [ProtoMember(1)]
        public int itemId;
        /// <summary>
        /// Number of this item needed, or returned by a reset.
        /// </summary>
        [ProtoMember(2)]
        public int itemCount;
        /// <summary>
        /// Bind state of the item; it is kept as an int rather than a bool.
        /// </summary>
        [ProtoMember(3)]
        public int itemBind;
    }

    /// <summary>
    /// 天使装备重置请求消息
    /// </summary>
    [ProtoContract]
    public class CSAngelReset
    {
        /// <summary>
        /// 装备唯一标志
        /// </summary>
        [ProtoMember(1)]
        public long dbid;
    }

    /// <summary>
    /// 天使装备重置请求消息
    /// </summary>
    [ProtoContract]
    public class SCAngelReset
    {
        /// <summary>
        /// 错误码
        /// </summary>
        [ProtoMember(1)]
        public int errorCode;
        /// <summary>
        /// 装备静态ID
        /// </summary>
        [ProtoMember(2)]
        public long dbid;
        /// <summary>
        /// 重置后的装备静态ID
        /// </summary>
        [ProtoMember(3)]
        public int relifeEquipId;
        /// <summary>
        /// 增加的物品列表
        /// </summary>
        [ProtoMember(4)]
        public List<GoodsDataCostConfig> rebackGoodsList;
    }

    /// <summary>
    /// 装备精炼属性继承的请求消息
    /// </summary>
    [ProtoContract]
    public class CSEquipJingLianInherit
    {
        /// <summary>
        /// 源装备唯一ID
        /// </summary>
        [ProtoMember(1)]
        public long sourceDBID;

        /// <summary>
        /// 目标装备唯一ID
        /// </summary>
        [ProtoMember(2)]
        public long targetDBID;
    }

    /// <summary>
    /// 装备精炼属性继承的请求消息
    /// </summary>
    [ProtoContract]
    public class SCEquipJingLianInherit
    {
        /// <summary>
        /// 错误码
        /// </summary>
        [ProtoMember(1)]
        public int errorCode;
        /// <summary>
        /// 源装备精炼信息
        /// </summary>
        [ProtoMember(2)]
        public JingLianInfo sourceEquip;
        /// <summary>
        /// 目标装备精炼信息
        /// </summary>
        [ProtoMember(3)]
        public JingLianInfo targetEquip;
    }

    /// <summary>
    /// 装备精炼信息继承的返回消息
    /// </summary>
    [ProtoContract]
    public class JingLianInfo
    {
        /// <summary>
        /// 装备唯一ID
        /// </summary>
        [ProtoMember(1)]
        public long dbid;
        /// <summary>
        /// 精炼等级
        /// </summary>
        [ProtoMember(2)]
        public int level;
        /// <summary>
        /// 精炼经验
        /// </summary>
        [ProtoMember(3)]
        public long exp;
        /// <summary>
        /// 卓越属性
        /// </summary>
        [ProtoMember(4)]
        public Dictionary<long, double> excellenceDic;
    }
}
