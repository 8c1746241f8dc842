/*
 * Holds a fairy's synced state and lazily caches its computed attribute map, together with the
 * login message that carries the fairy list. DicAttribute recomputes through
 * PetInterface.CalculateAttributeForPet only when no cache exists or IsAttrNeedUpdate reports a
 * change. It then snapshots level, star, star progress and equipped skills and clears the three
 * update flags, so later reads return the cached map until one of those inputs or flags changes.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;
using AldaRix.GameLogic;
namespace Server.Data
{
    #region 精灵数据
    /// <summary>
    /// 精灵数据
    /// </summary>
    [ProtoContract]
    public class FairyData
    {
        [ProtoMember(1)]
        public int ID;
        [ProtoMember(2)]
        public int Level;
        [ProtoMember(3)]
        public long Exp;
        [ProtoMember(4)]
        public int Star;
        [ProtoMember(5)]
        public Dictionary<int, long> EquipSkillID = new Dictionary<int, long>();
        private string _Name;
        /// <summary>
        /// 用户自定义名字
        /// </summary>
        [ProtoMember(6)]
        public string Name
        {
            // Every assigned name, including one set while deserializing, passes through
            // MultiLangModule.FormatServerInfoMsg before it is stored, so Name may not read back
            // exactly as it was set.
            set { this._Name = MultiLangModule.FormatServerInfoMsg(value); }
            get { return this._Name; }
        }
        [ProtoMember(7)]
        public int State;
        [ProtoMember(8)]
        public int Combat;
        [ProtoMember(11)]
        public int StarProgress;
        /// <summary>
        /// Snapshots of the inputs at the last attribute computation; they start at 0 and null, so
        /// a new fairy with a nonzero level reports a change.
        /// </summary>
        private int lastLevel;
        private int lastStar;
        private int lastStarProgress;
        private Dictionary<int, long> lastSkills;
        private Dictionary<int, double> dicAttribute;
        /// <summary>
        /// Callers set these flags to force a recompute even when level, star and skills are
        /// unchanged; the DicAttribute getter clears them.
        /// </summary>
        public bool SkillUpdate = false;
        public bool RolePropUpdate = false;
        public bool LinkUpdate = false;
        public bool IsAttrNeedUpdate
        {
            get
            {
                if (SkillUpdate)
                    return true;
                if (LinkUpdate)
                    return true;
                if (RolePropUpdate)
                    return true;
                if (Level != lastLevel || Star != lastStar ||
                     StarProgress != lastStarProgress)
                {
                    return true;
                }
                else if (EquipSkillID == null && lastSkills == null)
                {
                    return false;
                }
                else if (EquipSkillID == null || lastSkills == null)
                {
                    return true;
                }
                else
                {
                    // Compares skill ID values in enumeration order and ignores keys, so
                    // {1:100,2:200} against a snapshot {1:100,2:300} counts as a change.
                    return !EquipSkillID.Values.SequenceEqual(lastSkills.Values);
                }
            }
        }

        public Dictionary<int, double> DicAttribute
        {
            get
            {
                if (dicAttribute == null || IsAttrNeedUpdate)
                {

                    lastLevel = Level;
                    lastStar = Star;
                    lastStarProgress = StarProgress;

                    // A copy is taken so that later edits to EquipSkillID do not alter the
                    // snapshot.
                    if (EquipSkillID != null)
                        lastSkills = new Dictionary<int, long>(EquipSkillID);
                    SkillUpdate = false;
                    RolePropUpdate = false;
                    LinkUpdate = false;

                    dicAttribute = AldaRix.GameLogic.PetInterface.CalculateAttributeForPet(this);
                }
                return dicAttribute;
            }
            // Replaces the cache without touching the snapshots or flags, so the next read may
            // still recompute.
            set
            {
                dicAttribute = value;
            }
        }

        public bool CanDispatch = false;

    }
    /// <summary>
    /// 发送登录的精灵
    /// </summary>
    [ProtoContract]
    public class SCFairyLogin
    {
        [ProtoMember(1)]
        public List<FairyData> FairyDataList;
        /// <summary>
        /// 下一个成长倍升的时间
        /// </summary>
        [ProtoMember(2)]
        public long NextFreeTime;
        /// <summary>
        /// 是否有尚未领取的奖励 1为有，其他没有
        /// </summary>
        [ProtoMember(3)]
        public int hasReaward;
    }
    #endregion
}
