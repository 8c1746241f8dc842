/*
 * Groups a goods count with a cost type number and a long cost amount as one protobuf-net message
 * under tags 1 to 3.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class QuickBuyTradeInfoItem
    {
        [ProtoMember(1)]
        public int GoodsCount;

        [ProtoMember(2)]
        public int CostMoneyType;

        [ProtoMember(3)]
        public long CostMoneyCount;
    }
}
