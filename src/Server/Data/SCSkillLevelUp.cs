/*
 * Holds a skill ID, its level and a SkillUsedNum count as one protobuf-net message.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class SCSkillLevelUp
    {
        [ProtoMember(1)]
        public int SkillID;

        [ProtoMember(2)]
        public int SkillLevel;

        [ProtoMember(3)]
        public int SkillUsedNum;
    }
}
