/*
 * Holds one demon fuben registration row: level band, award and rank strings, a localized name,
 * score and combat values, and a cost array, all loaded from XML. A static check reports whether a
 * map code matches any row ID. Name resolves its language key on every read.
 */
using System.Collections.Generic;
using Mellalia.Xml;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    public class DemonFubenRegisterVO : TableVO
    {
        public int Lvmin;
        public int Lvmax;
        public string Awardshow;
        public string Rank;
        public string _Name;
        public string Name
        {
            get
            {
                return MultiLangModule.GetLangConfig(_Name);
            }
        }

        public int Diffculty;
        public int BloodScore;
        public int Combat;
        public int[] CostMoney;
        public string FastAwardid;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Lvmin = xml.GetAttributeInt("Lvmin", -1);
            Lvmax = xml.GetAttributeInt("Lvmax", -1);
            Awardshow = xml.GetAttributeStr("Awardshow");
            FastAwardid = xml.GetAttributeStr("FastAwardid");
            Rank = xml.GetAttributeStr("Rank");
            _Name = xml.GetAttributeStr("Name");
            Diffculty = xml.GetAttributeInt("Diffculty", -1);
            BloodScore = xml.GetAttributeInt("BloodScore", -1);
            Combat = xml.GetAttributeInt("Combat", -1);
            // CostMoney keeps the raw comma-split int array; its layout is not interpreted here.
            CostMoney = xml.GetAttributeIntArray("CostMoney",',');
        }

        /// <summary>
        /// Compares mapCode against row IDs, so row IDs act as map codes here. It is a linear scan
        /// over the list that stops at the first match.
        /// </summary>
        public static bool IsDemonFubenFuben(int mapCode)
        {
            bool isTrue = false;
            List<DemonFubenRegisterVO> listVO = ConfigVO<DemonFubenRegisterVO>.Instance.GetDataList();
            foreach (DemonFubenRegisterVO vo in listVO)
            {
                if (vo.ID == mapCode)
                {
                    isTrue = true;
                    break;
                }
            }
            return isTrue;
        }
    }
}
