/*
 * Holds an error code, a req_Type number and a list of QuickBuyTradeData entries, each one a goods
 * ID, as a protobuf-net message.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class QuickBuyTradeRsp
    {
        [ProtoMember(1)]
        public int errorCode;

        [ProtoMember(2)]
        public int req_Type;

        [ProtoMember(3)]
        public List<QuickBuyTradeData> tradeInfos;
    }
}
