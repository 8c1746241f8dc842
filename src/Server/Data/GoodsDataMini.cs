using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 服务器端向客户端同步的精简物品信息
    /// 说明：
    ///     不需要提供完整的物品数据信息，在实际应用中，根据物品ID获取相应数据进行赋值
    /// </summary>
    [ProtoContract]
    public class GoodsDataMini
    {       
        /// <summary>
        /// 数据库ID
        /// </summary>
        [ProtoMember(1)]
        public long Id;

        /// <summary>
        /// 物品ID
        /// </summary>
        [ProtoMember(2)]
        public int GoodsID;

        /// <summary>
        /// 装备的强化等级
        /// </summary>
        [ProtoMember(3)]
        public int Forge_level;

        /// <summary>
        ///在包裹中的位置
        /// </summary>
        [ProtoMember(4)]
        public int BagIndex;

        /// <summary>
        /// 是否已经装备了
        /// </summary>
        [ProtoMember(5)]
        public int Using = 0;

        /// <summary>
        /// 新手助手需要：对应的副本组ID
        /// </summary>
        [ProtoMember(6)]
        public int EquipSuitGroupID = 0;
    }    
}
