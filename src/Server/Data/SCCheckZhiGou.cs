/*
 * Pairs an error code with a long zhigouID in one protobuf-net message.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class SCCheckZhiGou
    {
        [ProtoMember(1)]
        public int errorCode;

        [ProtoMember(2)]
        public long zhigouID;
    }
}
