/*
 * Describes one recharge product: price, diamond amounts, icon, sort order, activity link and a
 * product ID prefixed with the row ID. It also builds ShowMoneyDict, mapping currency type IDs to
 * display price strings, from the price and an optional AreaPrice attribute, and
 * GetCurrentMoneyShow picks the entry for MultiCurrencyModule's current currency.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 充值配置数据
    /// </summary>
    public class ChongZhiVO: TableVO
    {
        public string TypeID;                  //特殊充值对应的ID
        public int Price;
        public string m_Unit;
        public string Unit { get => MultiLangModule.GetLangConfig(m_Unit); }

        public int ZuanShi;
        public int FirstBindZuanShi;
        public int NormalBindZuanShiFanLi;
        public string PicPath;
        public int Sort;
        public string ProductId;

        // 活动ID  
        public int ActivityID;

        public string ProductName;
        public Dictionary<int, string> ShowMoneyDict = new Dictionary<int, string>();

        public override void CopyFrom(XElement xml)
        {
            base.CopyFrom(xml);
            TypeID = xml.GetAttributeStr("TypeID");
            Price = xml.GetAttributeInt("RMB", -1);
            ZuanShi = xml.GetAttributeInt("ZuanShi", -1);
            FirstBindZuanShi = xml.GetAttributeInt("FirstReturn", -1);
            NormalBindZuanShiFanLi = xml.GetAttributeInt("DailyReturn", -1);
            PicPath = xml.GetAttributeStr("Icon");
            Sort = xml.GetAttributeInt("Sort", -1);

            ProductId = xml.GetAttributeStr("productId");
            // The row ID becomes a prefix, so ID 5 with productId abc yields 5_abc.
            ProductId = $"{ID}_{ProductId}"; // 加上前缀
            ActivityID = xml.GetAttributeInt("ActivityID", -1);

            m_Unit = xml.GetAttributeStr("Unit");
            ProductName = xml.GetAttributeStr("ProductName");

            string areaPriceStr = xml.GetAttributeStr("AreaPrice");
            // Key 2 is filled from Price divided by 100, e.g. 648 becomes 6.48; it is set first,
            // so an AreaPrice entry for 2 can't replace it.
            ShowMoneyDict[2] = (Price / 100.0f).ToString("0.00");

            if(!string.IsNullOrEmpty(areaPriceStr))
            {
                // AreaPrice is read as currencyID;text pairs joined by |; pairs without exactly
                // two parts are skipped, a non-numeric ID makes int.Parse throw, and a repeated ID
                // keeps its first text.
                string[] areas = areaPriceStr.Split('|');
                if (areas != null && areas.Length != 0)
                {
                    for(int i = 0;i < areas.Length;++i)
                    {
                        string area = areas[i];

                        string[] areaInfos = area.Split(';');
                        if (areaInfos != null && areaInfos.Length == 2)
                        {
                            string currencyTypeID = areaInfos[0];
                            if (!ShowMoneyDict.ContainsKey(int.Parse(currencyTypeID)))
                            {
                                ShowMoneyDict.Add(int.Parse(currencyTypeID), areaInfos[1]);
                            }
                        }
                    }
                }
            }
        }

        public string GetCurrentMoneyShow()
        {
            // Returns null when no price is stored for the current currency.
            string price = null;
            ShowMoneyDict.TryGetValue(MultiCurrencyModule.Instance.CurrentCurrencyTypeID, out price);
            return price;
        }

    }
}
