/*
 * Request and reply pair for SaoDang on one activity: ActID with IsAward, answered by ErrorCode
 * and ActID.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class ActiveSaoDangReq
    {
        [ProtoMember(1)]
        public int ActID;
        [ProtoMember(2)]
        public int IsAward;
    }

    [ProtoContract]
    public class ActiveSaoDangRsp
    {
        [ProtoMember(1)]
        public int ErrorCode;
        [ProtoMember(2)]
        public int ActID;
    }
}
