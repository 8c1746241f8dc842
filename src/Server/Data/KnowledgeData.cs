/*
 * Knowledge-book state: a list of per-item progress records, per-label dictionaries of commit
 * counts, book IDs and award claims, plus a point total and a list of claimed model-table awards.
 * KnowledgeAwardItemData holds the two claim flags, normal and advanced, that awardDict stores per
 * label.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace Server.Data
{
    [ProtoContract]
    public class KnowledgeItemData
    {
        [ProtoMember(1)]
        public int id;           //知识库id
        [ProtoMember(2)]
        public int progress;     //提交进度
        [ProtoMember(3)]
        public DateTime lasttime;    //最后提交时间
        [ProtoMember(4)]
        public byte[] HotfixBytes;
    }

    [ProtoContract]
    public class KnowledgeData
    {
        [ProtoMember(1)]
        public List<KnowledgeItemData> knowledgeList;       //知识库列表
        [ProtoMember(2)]
        public Dictionary<int, int> commitDict;          //知识库提交记录<标签Id，提交次数>
        /// <summary>
        /// Values here are strings, unlike the int keys and values used elsewhere, so a knowledge
        /// ID in this map is held as text.
        /// </summary>
        [ProtoMember(3)]
        public Dictionary<int, string> bookDict;                 //知识库知识id<标签id，知识id>
        [ProtoMember(4)]
        public Dictionary<int, KnowledgeAwardItemData> awardDict;                //知识库已领取奖励<标签id，领取状态>
        [ProtoMember(5)]
        public bool IsActiveAdvancedAward;
        [ProtoMember(6)]
        public int KnowledgePoint;
        [ProtoMember(7)]
        public List<int> GotAwardMXList; //已领取奖励的模型表
        [ProtoMember(8)]
        public byte[] HotfixBytes;
    }
    [ProtoContract]
    public class KnowledgeAwardItemData
    {
        [ProtoMember(1)]
        public bool IsGetNormal;
        [ProtoMember(2)]
        public bool IsGetAdvance;
   
    }
}
