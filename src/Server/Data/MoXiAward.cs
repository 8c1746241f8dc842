/*
 * Request and reply for claiming a MoXi award; the reply returns an error code and echoes
 * targetMoXiId.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class GetMoXiAwardReq
    {
        [ProtoMember(1)]
        public int targetMoXiId;
    }

    [ProtoContract]
    public class GetMoXiAwardRsp
    {
        [ProtoMember(1)]
        public int errorCode;

        [ProtoMember(2)]
        public int targetMoXiId;
    }
}
