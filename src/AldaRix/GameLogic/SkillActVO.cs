/*
 * Holds one row of a skill-activation table read from XML, and maps a goods item to the skill it
 * activates. CopyFrom fills the fields from attributes. The static GetSkillIDByGoods builds a
 * goods-to-skill map from all loaded rows through ConfigVO on its first call, so the table must be
 * loaded before that call. IsActiveSkill chains that lookup with SkillManager.
 */
using System.Collections.Generic;
using Mellalia.Xml;
using AldaRix.GameCore;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class SkillActVO : TableVO
    {
        public int MainSkillID; /// 主技能ID
        public int NeedTask;
        public int NeedLevel;
        public int NeedSchool;
        public int NeedActSkillLevel;
        public int NeedActMainSkillID;
        public int NeedMoney;
        public int NeedQN;
        public int NeedGoods;
        public int NeedGoodsNum;

        public int NeedBDGoodsNum;

        public string SPIcon;
        public bool Lock;

        public List<int> ChildSkill;

        public string SPName;
        public int MaxUpLevel;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("SkillID", -1);
            MainSkillID = xml.GetAttributeInt("MainSkillID", 0);
            NeedTask = xml.GetAttributeInt("NeedTask", -1);
            NeedLevel = xml.GetAttributeInt("NeedLevel", -1);
            NeedSchool = xml.GetAttributeInt("NeedSchool", -1);

            // The attribute is a "skill,level" pair: "1001,3" sets NeedActMainSkillID to 1001 and
            // NeedActSkillLevel to 3. A single part sets only the skill ID.
            string[] skillLevelStrArr = xml.GetAttributeStr("NeedActSkillLevel").Split(',');
            if (skillLevelStrArr.Length > 0)
                NeedActMainSkillID = ConvertExt.SafeConvertToInt32(skillLevelStrArr[0]);
            if (skillLevelStrArr.Length > 1)
                NeedActSkillLevel = ConvertExt.SafeConvertToInt32(skillLevelStrArr[1]);
            NeedMoney = xml.GetAttributeInt("NeedMoney", -1);
            NeedQN = xml.GetAttributeInt("NeedQN", -1);
            SPIcon = xml.GetAttributeStr("SPIcon");
            SPName = xml.GetAttributeStr("SPName");
            MaxUpLevel = xml.GetAttributeInt("MaxUpLevel", -1);
            NeedBDGoodsNum = xml.GetAttributeInt("NeedBDGoodsNum", -1);

            int lockValue = xml.GetAttributeInt("Lock", -1);
            // Only the value 1 locks. A missing attribute reads as -1 and leaves Lock false.
            Lock = lockValue == 1 ? true : false;

            string[] goodsStr = xml.GetAttributeStr("NeedGoods").Split(',');
            // The attribute is a "goodsID,count" pair. Any other number of parts leaves both
            // fields at 0, and a non-numeric part makes int.Parse throw FormatException.
            if (goodsStr.Length == 2)
            {
                NeedGoods = int.Parse(goodsStr[0]);
                NeedGoodsNum = int.Parse(goodsStr[1]);
            }
        }

        
        /// <summary>
        /// Static cache shared by every instance. When rows share a goods ID, the last one
        /// enumerated wins.
        /// </summary>
        public static Dictionary<int, int> Goods2Skill = new Dictionary<int, int>();

        public static int GetSkillIDByGoods(int goodsID)
        {
            // The map is built only while it is empty, so rows loaded after the first successful
            // build are not seen.
            if (Goods2Skill.Count <= 0)
            {
                var iter = ConfigVO<SkillActVO>.Instance.GetData().GetEnumerator();
                while (iter.MoveNext())
                {
                    Goods2Skill[iter.Current.Value.NeedGoods] = iter.Current.Value.ID;
                }
            }

            if (Goods2Skill.ContainsKey(goodsID))
            {
                return Goods2Skill[goodsID];
            }
            return 0;
        }

        public static bool IsActiveSkill(int goodsID)
        {
            var skillID = GetSkillIDByGoods(goodsID);
            // 0 means "no skill", so it is ruled out before SkillManager is asked.
            if (skillID!=0)
            {
                var skillData = SkillManager.GetSkillDataByID(skillID);
                return skillData!=null;
            }
            return false;
        }
    }
}
