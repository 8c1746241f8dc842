/*
 * Holds one row of the prestige table read from XML by CopyFrom, and offers static lookups over
 * the loaded ConfigVO<PrestigeVO> table. CopyFrom fills every raw column first and then parses the
 * two attribute strings into pair lists, so those lists exist only after it runs. The static
 * helpers find a row by faction, stage and level with a full scan, or by ID to report its faction
 * or whether it has a next level.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// One stage and level of a faction's prestige: the row of the next level is NextLevelId (0 at full level). Attribute is "id,value|id,value"; Attribute2 a display value.
    /// </summary>
    public class PrestigeVO : TableVO
    {
        public int InfluenceId;
        public int Stage;
        public int Level;
        public string m_StageName;
        /// <summary>
        /// The m_ fields keep the language key, and each read of the matching property looks the
        /// text up again through MultiLangModule, so the text follows the current language.
        /// </summary>
        public string StageName { get { return MultiLangModule.GetLangConfig(m_StageName); } }
        public int NextLevelId;
        public int TimesExp;
        public int GradeNum;
        public int Ability;
        public float ModelSize;
        public int AttributeType;
        public string Attribute;
        public string Attribute2;
        public string m_ShowDescribe;
        public string ShowDescribe { get { return MultiLangModule.GetLangConfig(m_ShowDescribe); } }
        public string m_ShowDescribe1;
        public string ShowDescribe1 { get { return MultiLangModule.GetLangConfig(m_ShowDescribe1); } }
        public string m_SpecialDisc;
        public string SpecialDisc { get { return MultiLangModule.GetLangConfig(m_SpecialDisc); } }

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            InfluenceId = xml.GetAttributeInt("InfluenceId", -1);
            Stage = xml.GetAttributeInt("Stage", -1);
            Level = xml.GetAttributeInt("Level", -1);
            m_StageName = xml.GetAttributeStr("StageName");
            // NextLevelId is -1 when the read falls back, and IsFullLevel treats that the same as
            // 0.
            NextLevelId = xml.GetAttributeInt("NextLevelId", -1);
            TimesExp = xml.GetAttributeInt("TimesExp", -1);
            GradeNum = xml.GetAttributeInt("GradeNum", -1);
            Ability = xml.GetAttributeInt("Ability", -1);
            ModelSize = xml.GetAttributeFloat("ModelSize", -1.0f);
            AttributeType = xml.GetAttributeInt("AttributeType", -1);
            Attribute = xml.GetAttributeStr("Attribute");
            Attribute2 = xml.GetAttributeStr("Attribute2");
            m_ShowDescribe = xml.GetAttributeStr("ShowDescribe");
            m_ShowDescribe1 = xml.GetAttributeStr("ShowDescribe1");
            m_SpecialDisc = xml.GetAttributeStr("SpecialDisc");
            // These are parsed last, from the strings read just above; Attribute2 gets its own
            // list, so display values never mix with Attribute's pairs.
            AttributePairList = TableUtil.ParseAttribute(Attribute);
            AttributePairList2 = TableUtil.ParseAttribute(Attribute2);
        }

        public List<KeyValuePair<int, float>> AttributePairList;
        public List<KeyValuePair<int, float>> AttributePairList2;

        /// <summary>
        /// Walks the whole table and returns the first row that matches all three keys in
        /// enumeration order, or null when none match, so every call costs a full scan.
        /// </summary>
        public static PrestigeVO GetInfluenceVoByIdAndLevel(int influenceId, int stage, int level)
        {
            var itr = ConfigVO<PrestigeVO>.Instance.GetEnumerator();
            while (itr.MoveNext())
            {
                PrestigeVO vo = itr.Current.Value;
                if (vo.InfluenceId == influenceId && vo.Stage == stage && vo.Level == level)
                {
                    return vo;
                }
            }
            return null;
        }

        /// <summary>
        /// The faction (camp) a prestige row belongs to, -1 when the row is missing.
        /// </summary>
        public static int CalculateCampId(int prestigeId)
        {
            PrestigeVO vo = ConfigVO<PrestigeVO>.Instance.GetData(prestigeId);
            return vo == null ? -1 : vo.InfluenceId;
        }

        public static bool IsFullLevel(int prestigeId)
        {
            PrestigeVO vo = ConfigVO<PrestigeVO>.Instance.GetData(prestigeId);
            // A missing row counts as full level, as does any NextLevelId of 0 or below; for
            // example, a row with NextLevelId 0 gives true and one with 1203 gives false.
            return vo == null || vo.NextLevelId <= 0;
        }
    }
}
