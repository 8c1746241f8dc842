/*
 * Holds one row of an unlock table parsed from XML, with localized locked and unlocked texts.
 * While parsing, rows of Type 5 add their Parameter to a static NPC id list and rows of Type 7 add
 * theirs to a static goods list. IsKnowledgeGoods answers by searching the goods list.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class UnlockPeriodVO : TableVO
    {
        /// <summary>
        /// 核心参数 可能是key可能是id
        /// </summary>
        public int Parameter;
        public int Time;
        public string LockedInfo_key;
        public string LockedInfo
        {
            get { return MultiLangModule.GetLangConfig(this.LockedInfo_key); }
        }
        public string UnlockInfo_key;
        public string UnlockInfo
        {
            get { return MultiLangModule.GetLangConfig(this.UnlockInfo_key); }
        }

        /// <summary>
        /// Static and only appended to in CopyFrom, so these lists hold entries from every row
        /// parsed since they were last emptied, duplicates included.
        /// </summary>
        public static List<int> ListForNpcIds = new List<int>();

        public static List<int> ListForGoodsID = new List<int>();

        public int Type;
        public int login;

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            Parameter = xml.GetAttributeInt("Parameter", -1);
            Time = xml.GetAttributeInt("Time", -1);
            LockedInfo_key = xml.GetAttributeStr("LockedInfo");
            UnlockInfo_key = xml.GetAttributeStr("UnlockInfo");
            
            xml.ParseInt("Type", ref Type);
            if (this.Type == 5)
            {
                ListForNpcIds.Add(this.Parameter);
            }
            // 如果是道具
            else if (this.Type == 7)
            {
                ListForGoodsID.Add(this.Parameter);
            }
            login = xml.GetAttributeInt("login", -1);
        }

        public static bool IsKnowledgeGoods(int goodsID)
        {
            return ListForGoodsID.Contains(goodsID);
        }
    }
}
