/*
 * Pairs an error code with a list of QuickBuyTradeInfoItem entries in QucikBuyList as one
 * protobuf-net message.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class QuickBuyTradeInfoRsp
    {
        [ProtoMember(1)]
        public int ErrorCode;

        [ProtoMember(2)]
        public List<QuickBuyTradeInfoItem> QucikBuyList;
    }
}
