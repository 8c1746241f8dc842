/*
 * Protobuf request and response for raising an equipment item's star by consuming other items,
 * with the response reporting the star before and after.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
namespace Server.Data
{
    #region 装备升星协议
    /// <summary>
    /// CS-> 装备升星
    /// </summary>
    [ProtoContract]
    public class CSEquipStarUp
    {
        [ProtoMember(1)]
        public Int64 main_dbid;
        /// <summary>
        /// Unique IDs of the items consumed for the star-up.
        /// </summary>
        [ProtoMember(2)]
        public List<Int64> cost_dbids;
        [ProtoMember(3)]
        public int need_identify;
        /// <summary>
        /// 是否保留主装备的专属属性
        /// </summary>
        [ProtoMember(4)]
        public bool keepMainZhuanShu = false;
    }
    /// <summary>
    /// 升星返回
    /// </summary>
    [ProtoContract]
    public class SCEquipStarUp
    {

        [ProtoMember(1)]
        public int errorCode;

        [ProtoMember(2)]
        public Int64 dbid;

        [ProtoMember(3)]
        public int beforeStar;

        [ProtoMember(4)]
        public int afterStar;

        [ProtoMember(5)]
        public int ExclusiveId;


    }
    #endregion
}
