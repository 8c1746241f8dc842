/*
 * Protobuf-net message with a single map field. Because the field starts null, a message with no
 * entries deserializes with SkillTimes still null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class TransformBuffSkillTimes
    {
        /// <summary>
        /// 次数 
        /// <技能id,技能释放剩余次数>
        /// </summary>
        [ProtoMember(1)]
        public Dictionary<int, int> SkillTimes = null;
    }
}
