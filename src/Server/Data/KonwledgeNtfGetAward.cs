/*
 * Notification with the same two fields and tags as KonwledgeGetAwardReq.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class KonwledgeNtfGetAward
    {
        [ProtoMember(1)]
        public int id;

        [ProtoMember(2)]
        public bool isadvance;
    }
}
