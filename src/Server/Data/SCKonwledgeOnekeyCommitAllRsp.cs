/*
 * Reply to a commit-all request: error code and gold count.
 */
using ProtoBuf;
namespace Server.Data
{
    [ProtoContract]
    public class SCKonwledgeOnekeyCommitAllRsp
    {
        [ProtoMember(1)]
        public int errcode;
        [ProtoMember(2)]
        public int GoldCount;
    }
}
