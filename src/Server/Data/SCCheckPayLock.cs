/*
 * Holds an error code, an operType number and a long zhigouID for protobuf-net under tags 1 to 3.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class SCCheckPayLock
    {
        [ProtoMember(1)]
        public int errorCode;

        [ProtoMember(2)]
        public int operType;

        [ProtoMember(3)]
        public long zhigouID;
    }
}
