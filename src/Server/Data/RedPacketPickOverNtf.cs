using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class RedPacketPickOverNtf
    {
        [ProtoMember(1)]
        public long PacketId;
    }
}
