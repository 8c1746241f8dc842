/*
 * Identifies a monster role and an int parameter for its action.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class MonsterTalkData
    {
        [ProtoMember(1)]
        public long monsterRoleId;

        [ProtoMember(2)]
        public int actionParams;
    }
}
