/*
 * Protobuf notices for an equipment slot's add-on level and inlaid gems; the gems of a slot are
 * sent as one string, and the per-slot messages are grouped into a list covering all slots.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Server.Data
{
    #region 追加数据
    /// <summary>
    /// SC -> 装备追加信息
    /// </summary>
    [ProtoContract]
    public class SCZhuiJiaInfo
    {
        [ProtoMember(1)]
        public int equipGridIdx;
        [ProtoMember(2)]
        public int zhuiJiaLevel;
    }
    #endregion
    #region 宝石数据
    /// <summary>
    /// SC->镶嵌宝石
    /// </summary>
    [ProtoContract]
    public class SCJewelList
    {
        [ProtoMember(1)]
        public int equipGridIdx;
        /// <summary>
        /// The gems come as a single string, not as a list.
        /// </summary>
        [ProtoMember(2)]
        public string jewelList;
    }
    [ProtoContract]
    public class SCJewelListAll
    {
        [ProtoMember(1)]
        public List<SCJewelList> AllJewelList;
    }
    #endregion
}
