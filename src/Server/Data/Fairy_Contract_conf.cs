/*
 * Protobuf notices for fairy strengthen state and newly obtained fairies: a list of per-fairy
 * level, exp and combat entries, and a FairyData with a reason code.
 */
using System.Collections.Generic;
using ProtoBuf;


namespace Server.Data
{
    /// <summary>
    /// 通知精灵强化数据
    /// </summary>
    [ProtoContract]
    public class SCFairyLevelInfos
    {
        [ProtoMember(1)]
        public List<FairyLevelInfo> FairyLevelInfo;
    }
    [ProtoContract]
    public class FairyLevelInfo
    {
        [ProtoMember(1)]
        public int FairyID;

        [ProtoMember(2)]
        public int Level;

        /// <summary>
        /// A long, the same type as FairyData.Exp.
        /// </summary>
        [ProtoMember(3)]
        public long Exp;

        [ProtoMember(4)]
        public int Combat;
    }
    /// <summary>
    /// 获得了精灵额外通知
    /// </summary>
    [ProtoContract]
    public class SCFairyGetNew
    {
        [ProtoMember(1)]
        public FairyData fairyData;
        [ProtoMember(2)]
        public int resReason;
    }
}
