/*
 * Holds one blood castle row keyed by map code. Each row carries a localized name, lazily cached
 * tip and stage-target texts split on '|', and a quick-pass cost parsed from a comma pair. Static
 * helpers scan the whole ConfigVO<BloodCastleInfoVO> table to match a level to an inclusive level
 * band, or a map code to a row ID. OnSwitchLangue clears the cached arrays so that the next read
 * rebuilds them in the new language.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class BloodCastleInfoVO : TableVO
    {
        public int Type;
        public string m_Name;
        public string Name
        {
            get
            {
                return MultiLangModule.GetLangConfig(m_Name);
            }
        }
        public string Award;
        public int Combat;
        public int BloodScore;
        public int MinLevel;
        public int MaxLevel;
        public int Diffculty;
        public string key_GuanKaTips;
        /// <summary>
        /// A null value means the tips have not been built yet. The getter fills this on first
        /// read.
        /// </summary>
        public string[] m_GuanKaTips = null;
        public string[] GuanKaTips
        {
            get
            {
                if(m_GuanKaTips == null)
                {
                    // The localized text is split on '|', so "A|B|C" yields three tip entries.
                    m_GuanKaTips = MultiLangModule.GetLangConfig(key_GuanKaTips).Split('|');
                }
                return m_GuanKaTips;
            }
        }
        public string key_StageTarget;
        public string[] m_StageTarget = null;
        public string[] StageTarget
        {
            get
            {
                if (m_StageTarget == null)
                {
                    m_StageTarget = MultiLangModule.GetLangConfig(key_StageTarget).Split('|');
                }
                return m_StageTarget;
            }
        }
        public int CrystalID;
        public int AngelID;
        public int QuickPassCostID;
        public int QuickPassCostNum;
        public override void CopyFrom(XElement xml)
        {
            // The row ID is taken from MapCode, which is why IsBloodCastleFuben compares map codes
            // against ID.
            ID = xml.GetAttributeInt("MapCode", -1);
            Award = xml.GetAttributeStr("Award");
            Combat = xml.GetAttributeInt("Combat", -1);
            BloodScore = xml.GetAttributeInt("BloodScore", -1);
            Type = xml.GetAttributeInt("Type", -1);
            m_Name = xml.GetAttributeStr("Name");
            MinLevel = xml.GetAttributeInt("MinLevel", -1);
            MaxLevel = xml.GetAttributeInt("MaxLevel", -1);
            Diffculty = xml.GetAttributeInt("Diffculty", -1);
            key_GuanKaTips = xml.GetAttributeStr("GuanKaTips");
            key_StageTarget = xml.GetAttributeStr("StageTarget");
            CrystalID = xml.GetAttributeInt("CrystalID", -1);
            AngelID = xml.GetAttributeInt("AngelID", -1);
            string moneyStr = xml.GetAttributeStr("CostMoney");
            string[] moneyArr = moneyStr.Split(',');
            // At least two parts are needed. "5,200" gives cost ID 5 and count 200, and extra
            // parts are ignored. With fewer parts, both cost fields keep their default of 0, and a
            // non-numeric part becomes 0 through SafeToInt32's fallback.
            if (moneyArr != null && moneyArr.Length > 1)
            {
                QuickPassCostID = LibExt.SafeToInt32(moneyArr[0], 0);
                QuickPassCostNum = LibExt.SafeToInt32(moneyArr[1], 0);
            }
        }

        public override void OnSwitchLangue()
        {
            // Only the split arrays are cached. Name is resolved on every read, so it needs no
            // reset.
            m_GuanKaTips = null;
            m_StageTarget = null;
        }

        /// <summary>
        /// 根据等级获取血色堡垒最大最小等级
        /// </summary>
        public static void GetMinMaxLevel(int level,out int min,out int max,out int fubenID)
        {
            // Returns the first row, in dictionary enumeration order, whose inclusive band holds
            // level. For example, level 50 against a 40–60 row yields 40, 60 and that row's map
            // code. When no band matches, all three outputs are 0.
            Dictionary<int, BloodCastleInfoVO> list = ConfigVO<BloodCastleInfoVO>.Instance.GetData();
            foreach(var vo in list)
            {
                if(level>=vo.Value.MinLevel && level<=vo.Value.MaxLevel)
                {
                    min = vo.Value.MinLevel;
                    max = vo.Value.MaxLevel;
                    fubenID = vo.Value.ID;
                    return;
                }
            }
            min = 0;
            max = 0;
            fubenID = 0;

        }

        /// <summary>
        /// A negative level returns the Award of the first enumerated row, whatever its band.
        /// Otherwise the first row whose band holds level wins, and no match gives an empty string.
        /// </summary>
        public static string GetAwardList(int level = -1)
        {
            Dictionary<int, BloodCastleInfoVO> list = ConfigVO<BloodCastleInfoVO>.Instance.GetData();
            foreach (var vo in list)
            {
                if(level < 0)
                {
                    return vo.Value.Award;
                }
                if (level >= vo.Value.MinLevel && level <= vo.Value.MaxLevel)
                {
                    return vo.Value.Award;
                }
            }
            return "";
        }

        public static bool IsBloodCastleFuben(int mapCode)
        {
            bool isTrue = false;
            // Linear scan that stops at the first row whose ID equals mapCode.
            List<BloodCastleInfoVO> listVO = ConfigVO<BloodCastleInfoVO>.Instance.GetDataList();
            foreach(BloodCastleInfoVO vo in listVO)
            {
                if(vo.ID == mapCode)
                {
                    isTrue = true;
                    break;
                }
            }
            return isTrue;
        }
    }
}
