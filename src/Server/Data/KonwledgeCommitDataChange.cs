/*
 * Change notice carrying one knowledge item's ID and its new progress.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class KonwledgeCommitDataChange
    {
        [ProtoMember(1)]
        public int id;
        [ProtoMember(2)]
        public int progress;
    }
}
