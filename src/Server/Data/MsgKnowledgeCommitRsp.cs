/*
 * Reply to a knowledge commit: error code, the knowledge ID, a gold count, a full-progress flag
 * and the commit type, which sits at tag 5 here but tag 2 in the request.
 */
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class MsgKnowledgeCommitRsp
    {
        [ProtoMember(1)]
        public int errcode;
        [ProtoMember(2)]
        public int knowledgeId;
        [ProtoMember(3)]
        public int GoldCount;

        /// <summary>
        /// 当该标签的所有知识都提交到最高上限时
        /// </summary>
        [ProtoMember(4)]
        public bool LastCommitIsFull;


        /// <summary>
        /// 提交类型
        /// </summary>
        [ProtoMember(5)]
        public int ConmitType;
    }
}
