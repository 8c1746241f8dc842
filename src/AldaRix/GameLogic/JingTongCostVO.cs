/*
 * Loads one mastery reroll cost row. Money and goods costs are parsed once into NeedGood lists,
 * and Describe is stored as translated text that OnSwitchLangue refreshes from the kept m_Describe
 * key.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Cost of a mastery reroll; locking N attributes adds LockCostMoney[N-1] and LockCostNeedGoodList[N-1].
    /// </summary>
    public class JingTongCostVO : TableVO
    {
        public int CostMoney;
        public string m_Describe;
        public string Describe;
        public int DescribeTransformTime;
        public bool IsAllJinMang;
        public int MaxLockNum;
        public List<int> LockCostMoney;
        public string NeedGoods;
        public string[] LockCostGoods;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            CostMoney = xml.GetAttributeInt("CostMoney", -1);
            m_Describe = xml.GetAttributeStr("Describe");
            Describe = MultiLangModule.GetLangConfig(m_Describe);
            DescribeTransformTime = xml.GetAttributeInt("DescribeTransformTime", -1);
            IsAllJinMang = xml.GetAttributeInt("IsAllJinMang", -1) > 0;
            MaxLockNum = xml.GetAttributeInt("MaxLockNum", -1);
            LockCostMoney = xml.GetAttributeIntList("LockCostMoney", ',');
            NeedGoods = xml.GetAttributeStr("NeedGoods");
            LockCostGoods = xml.GetAttributeStringArray("LockCostGoods", '|');
            NeedGoodList = TableUtil.ParseNeedGoods(NeedGoods);
            // Always created, so it is empty rather than null when LockCostGoods is absent.
            LockCostNeedGoodList = new List<List<NeedGood>>();
            for (int i = 0; LockCostGoods != null && i < LockCostGoods.Length; i++)
            {
                // Within one lock entry, goods are ';' separated because '|' already splits the
                // entries; swapping back to '|' lets ParseNeedGoods read it like NeedGoods.
                // Example: "A;B|C" gives two lists, [A,B] and [C].
                LockCostNeedGoodList.Add(TableUtil.ParseNeedGoods(LockCostGoods[i].Replace(';', '|')));
            }
        }

        public override void OnSwitchLangue()
        {
            Describe = MultiLangModule.GetLangConfig(m_Describe);
        }

        public List<NeedGood> NeedGoodList;
        public List<List<NeedGood>> LockCostNeedGoodList;
    }
}
