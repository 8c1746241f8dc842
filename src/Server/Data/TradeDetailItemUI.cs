/*
 * Describes one trading-house listing for protobuf transfer: goods, count, price, currency, flags
 * and the remaining publication time, which is kept in milliseconds.
 */
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data {
    [ProtoContract]
    public class TradeDetailItemUI
    {
        [ProtoMember(1)]
        public int GoodsID;

        [ProtoMember(2)]
        public int Count;

        [ProtoMember(3)]
        public int Price;

        [ProtoMember(4)]
        public bool IsCollect;   // 是否收藏

        [ProtoMember(5)]
        public int publiRemainMilSec;

        /// <summary>
        /// Second-based view of publiRemainMilSec with no ProtoMember, so only the millisecond
        /// field is sent. Reading truncates (2500 ms gives 2), and setting multiplies by 1000 (3
        /// stores 3000).
        /// </summary>
        public int PubliRemainSec
        {
            get
            {
                return publiRemainMilSec / 1000;
            }
            set
            {
                publiRemainMilSec = value * 1000;
            }
        }

        [ProtoMember(6)]
        public int PreBuyNum;       // 预购数量

        [ProtoMember(7)]
        public bool IsPreBuy;       // 是否是预购

        [ProtoMember(8)]
        public bool IsYeQian;

        /// <summary>
        /// 物品的具体属性值
        /// </summary>
        [ProtoMember(9)]
        public GoodsData Goods;     
        /// <summary>
        /// 交易行对该具体物品的缓存ID
        /// </summary>
        [ProtoMember(10)]
        public long GoodsDbId;

        [ProtoMember(11)]
        public int MoneyType;   //货币类型  
    }

}
