/*
 * Sends a list of QuickBuyTradeInfoItem entries together with a req_Type number in one
 * protobuf-net message.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class QuickBuyTradeReq
    {
        [ProtoMember(1)]
        public List<QuickBuyTradeInfoItem> buyList;

        [ProtoMember(2)]
        public int req_Type;
    }
}
