/*
 * Tells which buff, at which level, was added to the monster with monsterID.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class MonsterHurtProtectAddBuffData
    {
        [ProtoMember(1)]
        public long monsterID;

        [ProtoMember(2)]
        public int buffID;

        [ProtoMember(3)]
        public int buffLevel;
    }
}
