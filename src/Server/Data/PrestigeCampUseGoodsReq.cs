using System;
using Mellalia.Contract;
using ProtoBuf;
namespace Server.Data
{
    /// <summary>
    /// 阵营声望道具（卷轴）使用
    /// </summary>
    [ProtoContract]
    public class PrestigeCampUseGoodsReq
    {
        /// <summary>
        /// 角色Id
        /// </summary>
        [ProtoMember(1)]
        public Int64 rid;

        /// <summary>
        /// 阵营Id
        /// </summary>
        [ProtoMember(2)]
        public Int32 campid;

        /// <summary>
        /// 食物物品Id
        /// </summary>
        [ProtoMember(3)]
        public Int32 goodsid;

        /// <summary>
        /// 使用数量
        /// </summary>
        [ProtoMember(4)]
        public Int32 count;
    }


}
