/*
 * Two protobuf-net messages: a list of mastery IDs and a single skill level. MasteryList starts
 * non-null, so an empty list arrives as an empty list.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class Potential_Mastery_Request
    {
        [ProtoMember(1)]
        public List<int> MasteryList = new List<int>();
    }

    [ProtoContract]
    public class Protocol_MaxSkillChange
    {
        [ProtoMember(1)]
        public int SkillLevel = 0;
    }
}
