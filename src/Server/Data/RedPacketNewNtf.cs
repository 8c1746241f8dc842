using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class RedPacketNewNtf
    {
        [ProtoMember(1)]
        public long PacketId;

        [ProtoMember(2)]
        public int PacketType;
    }
}
