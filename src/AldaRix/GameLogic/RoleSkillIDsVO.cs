/*
 * Holds one role's skill setup: a base skill, a main skill list, three branch skill lists with
 * left and right branch base skills, a skill-to-buff map and skill IDs that may never be used.
 * From these, CopyFrom builds a map from skill id to attribute id and a flat list of main and
 * branch skills. GetSkillIdByAttributeId searches that map in reverse, on the row held by
 * EquipManager.RoleSkillVO.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class RoleSkillIDsVO : TableVO
    {

        public int BaseSkill;
        public int[] SkillList;
        public int[] LeftBranchSpecialList;
        public int[] RightBranchSpecialList;
        public int[] ThirdBranchSpecialList;
        public int LeftBranchBase;
        public int RightBranchBase;
        public Dictionary<int, int> SkillBuffDict;

        /// <summary>
        /// 限制的技能ID，任何时候不能使用
        /// </summary>
        public int[] LimitMagicIDs;

        /// <summary>
        /// Maps skill id to attribute id and is written only by CopyFrom.
        /// </summary>
        public Dictionary<int, int> SkillAttrLvDic = new Dictionary<int, int>();
        /// <summary>
        /// The list is created with the object and CopyFrom only appends to it, so parsing the same
        /// object twice adds the skills again.
        /// </summary>
        public List<int> AllSkillList = new List<int>();

        public override void CopyFrom(Mellalia.Xml.XElement xml)
        {
            base.CopyFrom(xml);

            this.BaseSkill = XmlManager.GetXElementAttributeInt(xml, "BaseSkill");
            this.SkillList = XmlManager.GetXElementAttributeIntArray(xml, "SkillList");

            this.LimitMagicIDs = XmlManager.GetXElementAttributeIntArray(xml, "LimitMagicIDs");

            this.LeftBranchSpecialList = XmlManager.GetXElementAttributeIntArray(xml, "LeftBranchSpecial");
            this.RightBranchSpecialList = XmlManager.GetXElementAttributeIntArray(xml, "RightBranchSpecial");
            this.ThirdBranchSpecialList = XmlManager.GetXElementAttributeIntArray(xml, "ThirdBranchSpecial");
            this.LeftBranchBase = XmlManager.GetXElementAttributeInt(xml, "LeftBranchBase");
            this.RightBranchBase = XmlManager.GetXElementAttributeInt(xml, "RightBranchBase");

            this.SkillBuffDict = new Dictionary<int, int>();
            string skillBuffList = XmlManager.GetXElementAttributeStr(xml, "SkillBuffList");
            // Entries are "key,value" pairs joined by "|", so "101,5|102,6" maps 101 to 5 and 102
            // to 6. An entry with no comma or a non-integer side is skipped, and a repeated key
            // makes Dictionary.Add throw.
            if(!string.IsNullOrEmpty(skillBuffList))
            {
                string[] entries = skillBuffList.Split('|');
                for (int i = 0; i < entries.Length; i++)
                {
                    int commaIndex = entries[i].IndexOf(',');
                    if (commaIndex >= 0)
                    {
                        int key = 0;
                        int value = 0;
                        if (int.TryParse(entries[i].Substring(0, commaIndex), out key) && int.TryParse(entries[i].Substring(commaIndex + 1), out value))
                        {
                            SkillBuffDict.Add(key, value);
                        }
                    }
                }
            }
            

            // BaseSkill gets attribute id 247, and each SkillList entry gets the next id by its
            // position. For example, SkillList {10,20} maps 10 to 248 and 20 to 249. A skill
            // listed twice keeps the later id, and a BaseSkill that also appears in SkillList has
            // its 247 replaced.
            SkillAttrLvDic[BaseSkill] = 247; 
            for (int i = 0; i < SkillList.Length; i++)
            {
                SkillAttrLvDic[SkillList[i]] = i + 248;
            }

            // The order is the main list, then the left, right and third branch lists. BaseSkill
            // and the two branch base skills are not added, and duplicates are kept.
            for (int i = 0; i < SkillList.Length; i++)
            {
                AllSkillList.Add(SkillList[i]);
            }
            for (int i = 0; i < LeftBranchSpecialList.Length; i++)
            {
                AllSkillList.Add(LeftBranchSpecialList[i]);
            }
            for (int i = 0; i < RightBranchSpecialList.Length; i++)
            {
                AllSkillList.Add(RightBranchSpecialList[i]);
            }
            for (int i = 0; i < ThirdBranchSpecialList.Length; i++)
            {
                AllSkillList.Add(ThirdBranchSpecialList[i]);
            }
        }


        /// <summary>
        /// Returns the first skill visited whose attribute id equals vAttributeID. With the map
        /// above, 249 gives 20. The result is -1 when there is no role row, the map is empty or
        /// nothing matches.
        /// </summary>
        public static int GetSkillIdByAttributeId(int vAttributeID)
        {
            int nSkillId = -1;
            if (EquipManager.RoleSkillVO == null)
                return nSkillId;

            if (EquipManager.RoleSkillVO.SkillAttrLvDic != null && EquipManager.RoleSkillVO.SkillAttrLvDic.Count > 0)
            {
                foreach (var item in EquipManager.RoleSkillVO.SkillAttrLvDic)
                {
                    if (item.Value == vAttributeID)
                    {
                        nSkillId = item.Key;
                        break;
                    }
                }
            }
            return nSkillId;
        }

        /// <summary>
        /// 根据职业分支类型返回职业技能列表
        /// </summary>
        /// <param name="occBranchType">职业分支类型</param>
        /// <returns></returns>
        public int[] GetBranchSpecialList(int occBranchType)
        {
            // 1 selects the left list and 2 the right; any other value, including 0 or a negative
            // number, returns the third list.
            if (occBranchType == 1)
                return LeftBranchSpecialList;
            else if (occBranchType == 2)
                return RightBranchSpecialList;
            else
                return ThirdBranchSpecialList;
        }
    }
}
