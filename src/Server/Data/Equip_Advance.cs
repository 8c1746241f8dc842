using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    #region 装备升阶协议
    /// <summary>
    /// CS -> 装备升阶
    /// </summary>
    [ProtoContract]
    public class CSEquipAdvance
    {
        /// <summary>
        /// Unique database ID of the equipment being advanced; the items in sub_dbids are used up
        /// as material.
        /// </summary>
        [ProtoMember(1)]
        public Int64 main_dbid;
        /// <summary>
        /// A null or empty list is sent as no entries at all, so the server must reject an advance
        /// that has no material.
        /// </summary>
        [ProtoMember(2)]
        public List<Int64> sub_dbids;
        /// <summary>
        /// 是否保留主装备的专属属性
        /// </summary>
        [ProtoMember(3)]
        public bool keepMainZhuanShu = false;
    }
    /// <summary>
    /// 装备升阶返回
    /// </summary>
    [ProtoContract]
    public class SCEquipAdvance
    {
        /// <summary>
        /// 0 means success; when it is not 0 the other fields may be left at their defaults.
        /// </summary>
        [ProtoMember(1)]
        public int errorCode;

        /// <summary>
        /// Both excellence dictionaries below are keyed by attribute ID and must be updated
        /// together.
        /// </summary>
        [ProtoMember(2)]
        public Int64 main_dbid;

        /// <summary>
        /// 更新过的卓越信息里哟
        /// </summary>
        [ProtoMember(3)]
        public Dictionary<Int64, double> ExcellenceDic = null;

        /// <summary>
        /// Wash 的Data也要一起改，不然客户端点洗炼时，会还原至升阶之前的卓越属性值
        /// </summary>
        [ProtoMember(4)]
        public Dictionary<Int64, double> ExcellenceDic_Wash = null;

        /// <summary>
        /// 进阶等级
        /// </summary>
        [ProtoMember(5)]
        public int JieShu;

        /// <summary>
        /// 进阶经验
        /// </summary>
        [ProtoMember(6)]
        public Int64 Exp;

        /// <summary>
        /// 消耗装备ID列表
        /// </summary>
        [ProtoMember(7)]
        public List<long> sub_dbids;
    }
    #endregion
}
