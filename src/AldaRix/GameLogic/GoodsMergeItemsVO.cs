/*
 * Holds one merge row. CopyFrom reads the scalar attributes, then expands OrigGoodsIDs into a
 * key-to-value dictionary and NewGoodsID into a list of (goods ID, weight) pairs. isCanHeCheng and
 * ShowType are not read from the row and start as false and 0. Both collections are created with
 * the object and only added to. A second CopyFrom on the same instance therefore overwrites
 * matching dictionary keys but appends to the pair list.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 装备进阶，强化，宝石界面里的按钮ID TValue（WorldLevelVO.ini文件）
    /// </summary>
    public class GoodsMergeItemsVO : TableVO
    {
        /// <summary>
        /// 原材料的Goodsid
        /// </summary>
        public Dictionary<int, int> OrigGoodsIDs = new Dictionary<int, int>();
        /// <summary>
        /// 描述
        /// </summary>
        public string Description_key;
        /// <summary>
        /// Looked up through MultiLangModule on every read.
        /// </summary>
        public string Description { get { return MultiLangModule.GetLangConfig(Description_key); } }
        /// <summary>
        /// 新的类型的ID
        /// </summary>
        public int NewGoodsCode;
        /// <summary>
        /// 合成类型
        /// </summary>
        public int MergeType;
        /// <summary>
        /// 新的物品ID
        /// </summary>
        public string NewGoodsID;
        public int DianJuan;
        public int Money;
        public int SuccessRate;
        public int OpenLv;
        public int GemToGroove;
        /// <summary>
        /// 口袋物品是否可以一键合成 0=否，1=是
        /// </summary>
        public bool IsAll;
        /// <summary>
        /// 材料不足时是否提示 0=否，1=是
        /// </summary>
        public bool IsRemind;
        /// <summary>
        /// 是否显示
        /// </summary>
        public bool isCanHeCheng = false;
        /// <summary>
        /// 0不显示， 1 显示
        /// </summary>
        public int ShowType = 0;

        /// <summary>
        /// 新物品及权重
        /// </summary>
        public List<KeyValuePair<int, float>> newGoodsItemPairList = new List<KeyValuePair<int, float>>();
        /// <summary>
        /// 构造数据对象。
        /// </summary>
        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Description_key = xml.GetAttributeStr("Description");
            NewGoodsCode = xml.GetAttributeInt("NewGoodsCode", -1);
            MergeType = xml.GetAttributeInt("MergeType", -1);
            NewGoodsID = xml.GetAttributeStr("NewGoodsID");
            DianJuan = xml.GetAttributeInt("DianJuan", -1);
            Money = xml.GetAttributeInt("Money", -1);
            SuccessRate = xml.GetAttributeInt("SuccessRate", -1);
            OpenLv = xml.GetAttributeInt("OpenLv", -1);
            GemToGroove = xml.GetAttributeInt("GemToGroove", -1);
            // Both flags are true only when the attribute is exactly 1.
            IsAll = xml.GetAttributeInt("IsAll", -1) == 1;
            IsRemind = xml.GetAttributeInt("IsRemind", -1) == 1;

                #region 初始化使用到的属性
            // OrigGoodsIDs holds 'key,value' pairs separated by '|': '101,2|102,5' gives {101: 2,
            // 102: 5}. An empty part or a part without a comma is skipped, and a repeated key
            // keeps its last value.
            string OrigGoodsIDsStr = xml.GetAttributeStr("OrigGoodsIDs");
            if (!string.IsNullOrEmpty(OrigGoodsIDsStr))
            {
                string[] Arr = OrigGoodsIDsStr.Split('|');
                for (int i = 0; i < Arr.Length; i++)
                {
                    if (!string.IsNullOrEmpty(Arr[i]))
                    {
                        string[] Arr2 = Arr[i].Split(',');
                        if (Arr2.Length >= 2)
                            OrigGoodsIDs[Arr2[0].SafeConvertToInt32()] = Arr2[1].SafeConvertToInt32();
                    }
                }
            }
            if (!string.IsNullOrEmpty(NewGoodsID))
            {
                // NewGoodsID holds 'id,weight' pairs separated by '|'; '3001,0.7|3002,0.3' adds
                // (3001, 0.7) then (3002, 0.3), in that order.
                string[] newGoodsEntries = TMTools.ParseStringArray(NewGoodsID, '|');
                if (newGoodsEntries != null)
                {
                    for (int i = 0; i < newGoodsEntries.Length; i++)
                    {
                        if (!string.IsNullOrEmpty(newGoodsEntries[i]))
                        {
                            string[] result = TMTools.ParseStringArray(newGoodsEntries[i], ',');
                            // Parsed with int.Parse and float.Parse, so a part that is not a
                            // number throws instead of falling back. The weight uses the invariant
                            // culture, so '.' is always the decimal point.
                            int ID = int.Parse(result[0]);
                            float radio = float.Parse(result[1], System.Globalization.CultureInfo.InvariantCulture);
                            KeyValuePair<int, float> item = new KeyValuePair<int, float>(ID, radio);
                            newGoodsItemPairList.Add(item);
                        }
                    }
                }
            }
                #endregion

        }
    }
}
