using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 天使装备升星结果通知
    /// </summary>
    [ProtoContract]
    public class SCAngelEquipStarChange
    {
        /// <summary>
        /// 玩家ID
        /// </summary>
        [ProtoMember(1)]
        public long roleID;
        /// <summary>
        /// 装备唯一ID
        /// </summary>
        [ProtoMember(2)]
        public long dbid;
        /// <summary>
        /// 装备ID
        /// </summary>
        [ProtoMember(3)]
        public int goodsID;
    }
}
