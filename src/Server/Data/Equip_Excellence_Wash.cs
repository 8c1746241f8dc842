/*
 * Protobuf messages for rerolling an equipment item's excellence attributes and then confirming
 * the reroll. The wash response returns the newly generated attribute map, and a separate finish
 * request keyed by the same dbid completes the replacement.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace Server.Data
{
    /// <summary>
    /// CS-> 卓越洗炼
    /// </summary>
    [ProtoContract]
    public class CSEquipExcellenceWash
    {
        /// <summary>
        /// Unique ID of the item to wash; both responses carry a dbid as well.
        /// </summary>
        [ProtoMember(1)]
        public Int64 dbid;
        /// <summary>
        /// 部位索引 武器-0，头盔-1，衣服-2,项链-3，鞋子-4，戒指-5，腰带-6,护符-7
        /// </summary>
        [ProtoMember(2)]
        public int mainIndex;

        /// <summary>
        /// Has a matching subKey field in the wash response.
        /// </summary>
        [ProtoMember(3)]
        public Int64 subKey;
    }
    /// <summary>
    /// 卓越洗炼返回
    /// </summary>
    [ProtoContract]
    public class SCEquipExcellenceWash
    {
        [ProtoMember(1)]
        public int errorCode;
        [ProtoMember(2)]
        public Int64 dbid;

        /// <summary>
        /// 新生成的卓越属性
        /// </summary>
        [ProtoMember(3)]
        public Dictionary<Int64, double> ExcellenceDic;

        [ProtoMember(4)]
        public Int64 subKey;
    }

    /// <summary>
    /// 卓越完成替换
    /// </summary>
    [ProtoContract]
    public class CSEquipExcellenceWashFinish
    {
        /// <summary>
        /// Only the item is identified here; no attribute values are sent with the confirmation.
        /// </summary>
        [ProtoMember(1)]
        public Int64 dbid;
    }

    /// <summary>
    /// 卓越完成替换
    /// </summary>
    [ProtoContract]
    public class SCEquipExcellenceWashFinish
    {
        [ProtoMember(1)]
        public int errorCode;
        [ProtoMember(2)]
        public Int64 dbid;
    }
}
