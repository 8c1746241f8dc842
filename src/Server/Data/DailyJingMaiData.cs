/*
 * Protobuf-net contract pairing a text JmTime with a JmNum count under tags 1 and 2.
 */
namespace Server.Data
{
    [global::ProtoBuf.ProtoContractAttribute()]
    public class DailyJingMaiData
    {
        
        [global::ProtoBuf.ProtoMemberAttribute(1)]
        public  string JmTime = "";

        [global::ProtoBuf.ProtoMemberAttribute(2)]
        public  int JmNum = 0;
        
    }
}
