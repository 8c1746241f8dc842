/*
 * Protobuf-net record that links a buff ID and a type integer to source and target long IDs under
 * tags 1 to 4.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class SiphonBuffInfo
    {
        [ProtoMember(1)]
        public int type;
        [ProtoMember(2)]
        public int buffID;
        [ProtoMember(3)]
        public long source;
        [ProtoMember(4)]
        public long target;
    }
}
