/*
 * Battle tip for a monster role: a message ID plus an args string for it.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class S2CMonsterBattleTipsData
    {
        [ProtoMember(1)]
        public long monsterRoleId;

        [ProtoMember(2)]
        public int msgID;

        [ProtoMember(3)]
        public string args;
    }
}
