/*
 * Message naming an NPC by ID and the role talking with it.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class KonwledgeTalkWithNpc
    {
        [ProtoMember(1)]
        public int npcId;
        [ProtoMember(2)]
        public long roleId;
    }
}
