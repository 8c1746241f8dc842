/*
 * Holds one auction table row read from XML: a boss, a display flag, a localised monster name, an
 * open-time range and a list of goods IDs. CopyFrom fills every field from the row's attributes.
 * MonsterName looks up its text through MultiLangModule on each read, so it follows the current
 * language.
 */
using System;
using AldaRix.GameFramework;
using Mellalia.Contract;
using ZalbeRia;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class AuctionDXCConfigVO : TableVO
    {
        //BossID
        public int BossID;
        //是否显示来自拍卖行
        public int PaiMaiShow;
        //怪物名称
        public String _MonsterName_Key;
        public String MonsterName
        {
            get { return MultiLangModule.GetLangConfig(_MonsterName_Key); }
        }
        //战场开放时间 最小值
        public int DateMin;
        //战场开放时间 最大值        
        public int DateMax;
        //拍卖物品列表
        public int[] GoodsList;

        public override void CopyFrom(XElement xml)
        {
            // -1 is passed as the fallback value for each integer attribute read here.
            ID = xml.GetAttributeInt("ID", -1);
            PaiMaiShow = xml.GetAttributeInt("PaiMaiShow", -1);
            BossID = xml.GetAttributeInt("BossID", -1);
            _MonsterName_Key = xml.GetAttributeStr("MonsterName");
            // Date must hold at least two comma-separated integers; for "3,7" DateMin becomes 3
            // and DateMax 7, and with fewer entries the indexing below fails.
            int[] date = xml.GetAttributeIntArray("Date", ',');
            DateMin = date[0];
            DateMax = date[1];
            GoodsList = xml.GetAttributeIntArray("NormalItem", ',');
        }

    }
}
