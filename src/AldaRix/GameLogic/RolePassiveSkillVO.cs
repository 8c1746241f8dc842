/*
 * Reads one passive skill row from XML and offers two scans over the loaded table. One collects
 * the rows a skill grants at a given level, and the other collects the rows that act on a given
 * skill. Both walk the whole ConfigVO table and return a new list, which is empty when nothing
 * matches.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Passive effect of a skill level on another skill: SkillID/SkillLevel own it, PassiveSkillID is the skill it changes.
    /// </summary>
    public class RolePassiveSkillVO : TableVO
    {
        public int SkillID;
        public int SkillLevel;
        public int PassiveSkillID;
        public int AdvanceSkillID;
        public int Type;
        public int Params;
        public string NewSkillIcon;
        public string m_NewSkillName;
        public string NewSkillName { get { return MultiLangModule.GetLangConfig(m_NewSkillName); } }
        public int NewSkillTextIndex;
        public float[] RockerParam;

        public override void CopyFrom(XElement xml)
        {
            // Each integer column falls back to -1, and m_NewSkillName keeps the language key,
            // which NewSkillName looks up on each read.
            ID = xml.GetAttributeInt("ID", -1);
            SkillID = xml.GetAttributeInt("SkillID", -1);
            SkillLevel = xml.GetAttributeInt("SkillLevel", -1);
            PassiveSkillID = xml.GetAttributeInt("PassiveSkillID", -1);
            AdvanceSkillID = xml.GetAttributeInt("AdvanceSkillID", -1);
            Type = xml.GetAttributeInt("Type", -1);
            Params = xml.GetAttributeInt("Params", -1);
            NewSkillIcon = xml.GetAttributeStr("NewSkillIcon");
            m_NewSkillName = xml.GetAttributeStr("NewSkillName");
            NewSkillTextIndex = xml.GetAttributeInt("NewSkillTextIndex", -1);
            RockerParam = xml.GetAttributeFloatArray("RockerParam", ',');
        }

        /// <summary>
        /// SkillID and SkillLevel must both match, so the same skill at another level yields none
        /// of these rows; the order follows the table's enumeration.
        /// </summary>
        public static List<RolePassiveSkillVO> GetRolePassiveSkillVOList(int skillId, int skillLevel)
        {
            List<RolePassiveSkillVO> list = new List<RolePassiveSkillVO>();
            var itr = ConfigVO<RolePassiveSkillVO>.Instance.GetEnumerator();
            while (itr.MoveNext())
            {
                if (itr.Current.Value.SkillID == skillId && itr.Current.Value.SkillLevel == skillLevel)
                {
                    list.Add(itr.Current.Value);
                }
            }
            return list;
        }

        /// <summary>
        /// Rows that change the given skill.
        /// </summary>
        public static List<RolePassiveSkillVO> GetSkillForPassiveVOList(int skillId)
        {
            List<RolePassiveSkillVO> list = new List<RolePassiveSkillVO>();
            var itr = ConfigVO<RolePassiveSkillVO>.Instance.GetEnumerator();
            while (itr.MoveNext())
            {
                // This matches PassiveSkillID, the skill being changed, not SkillID, the skill
                // that owns the row.
                if (itr.Current.Value.PassiveSkillID == skillId)
                {
                    list.Add(itr.Current.Value);
                }
            }
            return list;
        }
    }
}
