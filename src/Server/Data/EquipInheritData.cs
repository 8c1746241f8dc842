/*
 * Attribute-only protobuf contract for an equipment inherit result. It holds a left_ and a right_
 * group, each with a database id, forge level, zhuijia level and jewells string.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 装备传承结果
    /// </summary>
    [ProtoContract]
    public class EquipInheritData
    {
        [ProtoMember(1)]
        public long left_dbid;

        [ProtoMember(2)]
        public int left_forge_level;

        [ProtoMember(3)]
        public int left_zhuijia_level;

        [ProtoMember(4)]
        public string left_jewells;

        [ProtoMember(5)]
        public long right_dbid;

        [ProtoMember(6)]
        public int right_forge_level;

        [ProtoMember(7)]
        public int right_zhuijia_level;

        [ProtoMember(8)]
        public string right_jewells;

        /// <summary>
        /// Only the right side carries a props dictionary. An empty dictionary writes no entries,
        /// so on the wire it looks the same as null.
        /// </summary>
        [ProtoMember(9)]
        public Dictionary<int, double> right_zhuijia_props;
    }
}
