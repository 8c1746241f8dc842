/*
 * Protobuf-net message records for skill level-up, potency exchange and one-click skill upgrades.
 * Each class is a flat set of fields whose wire layout is fixed by its ProtoMember tags. Both
 * SCAllSkillLevelUp and SCAllSkillLevelUp1 report changes as SCAllSkillLevelItem entries: the
 * first carries a single entry, the second a list.
 */
using System.Collections.Generic;
using System.Windows;
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class SCAllSkillLevelUp
    {
        [ProtoMember(1)]
        public int ErrCode = 0;   // SCAllSkillLevelUp_Result

        [ProtoMember(2)]
        public long RoleID = 0;

        /// <summary>
        /// This is a reference-type member with no initializer, so it stays null after
        /// deserialization whenever the sender leaves tag 3 out.
        /// </summary>
        [ProtoMember(3)]
        public SCAllSkillLevelItem LevelUpInfo;

        [ProtoMember(4)]
        public long SkillGold = 0;

        [ProtoMember(5)]
        public long JinBi = 0;

        [ProtoMember(6)]
        public long BindJinBi = 0;

        [ProtoMember(7)]
        public long Potency = 0;
    }

    [ProtoContract]
    public class SCAllSkillLevelUp1
    {
        /// <summary>
        /// This repeated field has no initializer. If the sender's list is empty, nothing is
        /// written, so the receiver gets null here rather than an empty list.
        /// </summary>
        [ProtoMember(1)]
        public List<SCAllSkillLevelItem> skillDataList;

        [ProtoMember(2)]
        public int code;
    }

    [ProtoContract]
    public class SCAllSkillLevelItem
    {
        [ProtoMember(1)]
        public int SkillID = 0;

        [ProtoMember(2)]
        public int OldLevel = 0;

        [ProtoMember(3)]
        public int NewLevel = 0;

    }

    [ProtoContract]
    public class CSAllSkillLevelUp1
    {
        [ProtoMember(1)]
        public List<int> SkillID;

        [ProtoMember(2)]
        public int useJinBi;
    }

    [ProtoContract]
    public class CSExchangePotency    //转换潜能请求协议
    {
        [ProtoMember(1)]
        public long RoleID;

        [ProtoMember(2)]
        public int ExchangeNum;
    }

    [ProtoContract]    //转换潜能响应协议
    public class SCExchangePotency
    {
        [ProtoMember(1)]
        public long RoleID;

        [ProtoMember(2)]
        public int ErrCode;   //错误码  潜能转换失败返回

        [ProtoMember(3)]
        public int ExchangeNum;
    }

    [ProtoContract]
    public class CSRequestYiJianUpSkill    //一键技能升级
    {
        [ProtoMember(1)]
        public long RoleID = 0; // 角色ID

        [ProtoMember(2)]
        public int useJiBinInstead = 0; // 元宝代替绑金

        [ProtoMember(3)]
        public int SkillID = 0; // 技能ID
    }
}
