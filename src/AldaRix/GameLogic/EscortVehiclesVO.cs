/*
 * Reads an escort vehicle row: a monster ID, a name key, images, an Integrity pair, two cost pairs
 * and award text. It also provides a reverse lookup from monster ID to row. Name returns the
 * translated text for _Name on each read.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class EscortVehiclesVO:TableVO
    {
        public int MonstersID;

        public string _Name;
        public string Name
        {
            get
            {
                return MultiLangModule.GetLangConfig(_Name);
            }
        }
        public string Icon;

        public string AwardShow;

        public List<int> Integrity = new List<int>(2);

        public int Quality;

        public int CostGoodsID;
        public int CostGoodsCount;

        public int CostMoneyID;
        public int CostMoneyCount;

        public string Image;
        public string Image1;

        public string WuZiEffect;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Quality = xml.GetAttributeInt("Quality", -1);
            MonstersID = xml.GetAttributeInt("MonstersID", -1);
            _Name = xml.GetAttributeStr("Name");
            Icon = xml.GetAttributeStr("Icon");
            string Info = xml.GetAttributeStr("Integrity");
            string[] temp = Info.Split(',');
            // Integrity gets both values only when the column has exactly two comma parts;
            // otherwise the list stays empty. Callers reading index 0 or 1 therefore need that
            // column set.
            if (temp.Length == 2)
            {
                Integrity.Add(int.Parse(temp[0]));
                Integrity.Add(int.Parse(temp[1]));
            }
            string cost = xml.GetAttributeStr("Cost1");
            temp = cost.Split(',');
            // Cost1 fills the goods cost and Cost2 the money cost, each as "id,count". A column
            // without exactly two parts leaves its pair at 0.
            if (temp.Length == 2)
            {
                CostGoodsID = int.Parse(temp[0]);
                CostGoodsCount = int.Parse(temp[1]);
            }
            cost = xml.GetAttributeStr("Cost2");
            temp = cost.Split(',');
            if (temp.Length == 2)
            {
                CostMoneyID = int.Parse(temp[0]);
                CostMoneyCount = int.Parse(temp[1]);
            }
            AwardShow = xml.GetAttributeStr("AwardShow");
            Image = xml.GetAttributeStr("Image");
            Image1 = xml.GetAttributeStr("Image1");

            WuZiEffect = xml.GetAttributeStr("WuZiEffect");
        }

        /// <summary>
        /// Scans the loaded rows in list order and returns the first whose MonstersID equals id, or
        /// null when none matches.
        /// </summary>
        public static EscortVehiclesVO GetVOByMonsterID(int id)
        {
            List<EscortVehiclesVO> list = ConfigVO<EscortVehiclesVO>.Instance.GetDataList();
            foreach (EscortVehiclesVO vo in list)
            {
                if (vo.MonstersID == id)return vo;
            }
            return null;
        }
    }
}
