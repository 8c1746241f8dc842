/*
 * Commit request for one knowledge ID; the reply type MsgKnowledgeCommitRsp carries a field of the
 * same name under tag 5.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class MsgKnowledgeCommitReq
    {
        [ProtoMember(1)]
        public int KnowledgeId;

        /// <summary>
        /// 提交类型
        /// </summary>
        [ProtoMember(2)]
        public int ConmitType;
    }
}
