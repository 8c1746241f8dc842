/*
 * Per-player client settings carried as one protobuf message: medicine settings, auto-fight range
 * and skill choices, display and camera options, audio levels, assist switches and combat
 * behaviour values. PlayerSysSettingDataRsp wraps the settings with an error code, and
 * SysSkillSetItem records one skill with its selected state.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Server.Data
{
    [ProtoContract]
    public class PlayerSysSettingData
    {
        [ProtoMember(1)]
        public MedicineData medicineData;
        
        /// <summary>
        /// 挂机范围
        /// </summary>
        [ProtoMember(2)]
        public int AutoFightRange;

        /// <summary>
        /// 自动使用的技能
        /// </summary>
        [ProtoMember(3)]
        public List<SysSkillSetItem> AutoUseSkills;

        /// <summary>
        /// 显示玩家血条
        /// </summary>
        [ProtoMember(4)]
        public bool IsShowHPBar;

        /// <summary>
        /// 技能摇杆
        /// </summary>
        [ProtoMember(5)]
        public bool SkillJoyStickOpen;

        [ProtoMember(6)]
        public int ViewType;

        /// <summary>
        /// Drag speed and both volume levels are floats, and nothing in this class limits their
        /// range.
        /// </summary>
        [ProtoMember(7)]
        public float DragScreenSpeed;

        [ProtoMember(8)]
        public bool IsBossLockView;

        [ProtoMember(9)]
        public float BGMusicVoice;

        [ProtoMember(10)]
        public float ActionMusicVoice;

        [ProtoMember(11)]
        public bool StrangerTeamOpen;

        [ProtoMember(12)]
        public bool TaskHelpOpen;

        [ProtoMember(13)]
        public bool FightHelpOpen;

        /// <summary>
        /// RideShowWing and the four ints at tags 18 to 21 are declared int, not bool, so values
        /// other than 0 and 1 can be represented.
        /// </summary>
        [ProtoMember(14)]
        public int RideShowWing;

        [ProtoMember(15)]
        public bool FightViewChangeOpen;

        [ProtoMember(16)]
        public bool AutoBuyTicket;

        [ProtoMember(17)]
        public bool AutoTaskBox;

        [ProtoMember(18)]
        public int FirstSearchOther;

        [ProtoMember(19)]
        public int AutoStrikeBack;

        [ProtoMember(20)]
        public int FirstAttackOther;

        [ProtoMember(21)]
        public int FightHideWings;

        /// <summary>
        /// Raw bytes carried as they are; this class does not decode them.
        /// </summary>
        [ProtoMember(22)]
        public byte[] HotFixBytes;

        [ProtoMember(23)]
        public bool ShowElementFloatWord;

    }

    /// <summary>
    /// 选中的技能
    /// </summary>
    [ProtoContract]
    public class SysSkillSetItem
    {
        /// <summary>
        /// 技能ID
        /// </summary>
        [ProtoMember(1)]
        public int SkillID;

        /// <summary>
        /// 选中状态
        /// </summary>
        [ProtoMember(2)]
        public bool IsSelect;
    }
    /// <summary>
    /// Same members, types and tags as SysSkillSetItem, so a message encoded from one decodes field
    /// for field into the other.
    /// </summary>
    [ProtoContract]
    public class SysSettingHotFixBytes
    {
        /// <summary>
        /// 技能ID
        /// </summary>
        [ProtoMember(1)]
        public int SkillID;

        /// <summary>
        /// 选中状态
        /// </summary>
        [ProtoMember(2)]
        public bool IsSelect;
    }
    [ProtoContract]
    public class PlayerSysSettingDataRsp
    {
        [ProtoMember(1)]
        public int errorCode;

        [ProtoMember(2)]
        public PlayerSysSettingData data;
    }
}
