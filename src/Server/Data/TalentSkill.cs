/*
 * Defines protobuf-net messages for a talent-point system. They cover a query for a role's point
 * totals with per-skill details, feeding experience in, adding points to one talent skill, and
 * clearing all points. Requests and replies come in pairs, and the three replies other than the
 * info reply carry nErrCode. The add-point and clear replies embed a full
 * SSTOC_GuruTalent_GetInfoRet, so the updated state travels with the result. Serialization is left
 * to protobuf-net, so the ProtoMember numbers alone define the wire layout.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class SCTOS_GuruTalent_GetInfo
    {
        [ProtoMember(1)]
        public Int64 RoleID = 0;
    }

    [ProtoContract]
    public class SSTOC_GuruTalent_GetInfoRet
    {
        [ProtoMember(1)]
        public Int64 nRoleID = 0;

        [ProtoMember(2)]
        public int nTotalPoint = 0;

        [ProtoMember(3)]
        public int nUsedPoint = 0;

        [ProtoMember(4)]
        public Int64 nExpInGuruTalentSys = 0;

        /// <summary>
        /// Each entry pairs one talent skill id with the points placed in it. The list has no
        /// initializer, so it stays null unless assigned or decoded.
        /// </summary>
        [ProtoMember(5)]
        public List<Server.Data.GuruTalent_TalentSkillInfo> DetailInfo;
    }
    /// <summary>
    /// 属性加点信息
    /// </summary>
    [ProtoContract]
    public class GuruTalent_TalentSkillInfo
    {
        /// <summary>
        /// 属性加点技能ID
        /// </summary>
        [ProtoMember(1)]
        public int nTalentSkillID = 0;

        /// <summary>
        /// 该属性所加的点数
        /// </summary>
        [ProtoMember(2)]
        public int nPoint = 0;
    }

    /// <summary>
    /// 输入经验
    /// </summary>
    [ProtoContract]
    public class SCTOS_GuruTalent_InputExp
    {
        [ProtoMember(1)]
        public Int64 nRoleID = 0;

        [ProtoMember(2)]
        public Int64 nExpValue = 0;
    }

    /// <summary>
    /// 输入经验的回复
    /// </summary>
    [ProtoContract]
    public class SSTOC_GuruTalent_InputExpRet
    {
        [ProtoMember(1)]
        public int nErrCode = 0;

        [ProtoMember(2)]
        public Int64 nRoleID = 0;

        [ProtoMember(3)]
        public Int64 nExpValue = 0;

        /// <summary>
        /// nTotalPoint and nExpInGuruTalentSys repeat fields 2 and 4 of the info reply, but here
        /// they use tags 4 and 5.
        /// </summary>
        [ProtoMember(4)]
        public int nTotalPoint = 0;

        [ProtoMember(5)]
        public Int64 nExpInGuruTalentSys = 0;

    }

    /// <summary>
    /// 属性点分配
    /// </summary>
    [ProtoContract]
    public class SCTOS_GuruTalent_TalentSkillAddPoint
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public Int64 nRoleID = 0;

        [ProtoMember(2)]
        public int nTalentSkillID = 0;

        [ProtoMember(3)]
        public int nAddPoint = 0;
    }

    /// <summary>
    /// 属性点分配回复
    /// </summary>
    [ProtoContract]
    public class SSTOC_GuruTalent_TalentSkillAddPointRet
    {
        [ProtoMember(1)]
        public int nErrCode = 0;

        /// <summary>
        /// Embeds the full info message, so one reply carries the updated totals and details along
        /// with nSkillID and nAddPoint.
        /// </summary>
        [ProtoMember(2)]
        public SSTOC_GuruTalent_GetInfoRet GuruTalentInfo;

        /// <summary>
        /// 属性技能ID
        /// </summary>
        [ProtoMember(3)]
        public int nSkillID = 0;

        /// <summary>
        /// 该属性增加的点数
        /// </summary>
        [ProtoMember(4)]
        public int nAddPoint = 0;
    }

    /// <summary>
    /// 洗点请求
    /// </summary>
    [ProtoContract]
    public class SCTOS_GuruTalent_ClearAllTalentPoints
    {
        /// <summary>
        /// 角色ID
        /// </summary>
        [ProtoMember(1)]
        public Int64 nRoleID = 0;

        /// <summary>
        /// 角色身上可以被消耗的元宝数量(绑定或非绑定)
        /// </summary>
        [ProtoMember(2)]
        public int nCanUseDiamond = 0;

    }

    /// <summary>
    /// 洗点回复
    /// </summary>
    [ProtoContract]
    public class SSTOC_GuruTalent_ClearAllTalentPointsRet
    {
        [ProtoMember(1)]
        public int nErrCode = 0;

        /// <summary>
        /// This is the same embedded info message as in the add-point reply, giving the state after
        /// the reset.
        /// </summary>
        [ProtoMember(2)]
        public SSTOC_GuruTalent_GetInfoRet GuruTalentInfo;
    }
}
