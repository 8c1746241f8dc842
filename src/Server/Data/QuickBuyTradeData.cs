/*
 * Carries a single goods ID as member 1 of a protobuf-net message.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class QuickBuyTradeData
    {
        [ProtoMember(1)]
        public int GoodsID;
    }
}
