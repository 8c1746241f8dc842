/*
 * Holds a long nextTime and an error code as one protobuf-net message.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class SCChargeReminder
    {
        [ProtoMember(1)]
        public long nextTime;

        [ProtoMember(2)]
        public int errorCode;
    }
}
