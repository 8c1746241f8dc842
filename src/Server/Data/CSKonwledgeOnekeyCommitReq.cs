/*
 * Request names a label for a one-key commit; the reply echoes that label alongside an error code
 * and a gold count.
 */
using ProtoBuf;
namespace Server.Data
{
    [ProtoContract]
    public class CSKonwledgeOnekeyCommitReq
    {
        [ProtoMember(1)]
        public int labelId;
    }
    [ProtoContract]
    public class SCKonwledgeOnekeyCommitRsp
    {
        [ProtoMember(1)]
        public int errcode;
        [ProtoMember(2)]
        public int labelId;
        [ProtoMember(3)]
        public int GoldCount;
    }
}
