/*
 * Protobuf-net messages for activating skills and talents, requesting skill info and skill
 * schemes, and syncing per-skill XD data. Each activation pair shares its layout: tag 1 is the
 * role ID and tag 2 is the skill or talent ID. Tag 3 holds an option integer on requests and a
 * result integer on responses.
 */
using System.Collections.Generic;
using ProtoBuf;
using Mellalia.Contract;

namespace Server.Data
{
    /// <summary>
    /// 激活技能请求
    /// </summary>
    [ProtoContract]
    public class ActiveSkillReq
    {
        [ProtoMember(1)]
        public long roleId;

        /// <summary>
        /// 技能ID
        /// </summary>
        [ProtoMember(2)]
        public int skillId;

        /// <summary>
        /// This is a bare integer with no value set defined here, so request and response sides
        /// must agree on its meaning themselves.
        /// </summary>
        [ProtoMember(3)]
        public int option;
    }

    /// <summary>
    /// 激活技能响应
    /// </summary>
    [ProtoContract]
    public class ActiveSkillRsp
    {
        [ProtoMember(1)]
        public long roleId;

        /// <summary>
        /// 技能ID
        /// </summary>
        [ProtoMember(2)]
        public int skillId;

        /// <summary>
        /// The result is returned with both IDs echoed, which lets the response stand on its own
        /// without the request.
        /// </summary>
        [ProtoMember(3)]
        public int result;
    }

    /// <summary>
    /// 激活天赋请求
    /// </summary>
    [ProtoContract]
    public class ActiveTalentReq
    {
        [ProtoMember(1)]
        public long roleId;

        /// <summary>
        /// 天赋ID
        /// </summary>
        [ProtoMember(2)]
        public int talentID;

        [ProtoMember(3)]
        public int option;
    }

    /// <summary>
    /// 激活天赋响应
    /// </summary>
    [ProtoContract]
    public class ActiveTalentRsp
    {
        [ProtoMember(1)]
        public long roleId;

        /// <summary>
        /// 天赋ID
        /// </summary>
        [ProtoMember(2)]
        public int talentID;

        [ProtoMember(3)]
        public int result;
    }

    /// <summary>
    /// 请求获取技能相关的信息
    /// </summary>
    [ProtoContract]
    public class GetSkillInfoReq
    {
        /// <summary>
        /// The message type alone identifies what is requested; the only payload is the role ID.
        /// </summary>
        [ProtoMember(1)]
        public long roleId;
    }

    /// <summary>
    /// 请求获取技能方案
    /// </summary>
    [ProtoContract]
    public class GetSkillSchemeReq
    {
        [ProtoMember(1)]
        public long roleId;
    }

    /// <summary>
    /// 获取技能方案响应
    /// </summary>
    [ProtoContract]
    public class GetSkillSchemeRsp
    {
        /// <summary>
        /// These are protobuf-net map fields with no initializer. Like unlockList, each stays null
        /// after deserialization when the sender has no entries for it.
        /// </summary>
        [ProtoMember(1)]
        public Dictionary<int, string> scheme;

        [ProtoMember(2)]
        public Dictionary<int, string> name;

        [ProtoMember(3)]
        public List<int> unlockList;
    }

    /// <summary>
    /// 同步技能修炼数据
    /// </summary>
    [ProtoContract]
    public class SynskillXDData
    {
        [ProtoMember(1)]
        public int skillId;

        [ProtoMember(2)]
        public long XDStartTime;

        /// <summary>
        /// XDCount and XDStartTime travel together with skillId, so each sync message covers
        /// exactly one skill.
        /// </summary>
        [ProtoMember(3)]
        public int XDCount;
    }
}
