/*
 * Award claim request naming an item ID and whether the advanced tier is wanted.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class KonwledgeGetAwardReq
    {
        [ProtoMember(1)]
        public int id;

        [ProtoMember(2)]
        public bool isadvance;
    }
}
