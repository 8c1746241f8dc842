using Mellalia.Contract;

using ProtoBuf;

namespace Server.Data
{
    /// <summary>
    /// 蓄力技能开始使用
    /// </summary>
    [ProtoContract]
    public class CSXuLiSkillStart
    {
        [ProtoMember(1)]
        public long skillID = 0;//技能Id
    }
}
