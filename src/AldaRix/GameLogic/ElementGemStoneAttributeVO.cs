/*
 * Holds one gem bonus tier, extending the forge-buff row with a point threshold, attribute text,
 * combat power and gem counts. CopyFrom reads the base fields first, then its own, and turns the
 * Attribute string into a dictionary. GetBuffVO totals gem points over the player's equipped
 * items, then picks the tier whose TotalPoint that total reaches.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using Mellalia.Contract;
using ZalbeRia;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class ElementGemStoneAttributeVO : EquipForgeBuffVO
    {

        public int TotalPoint;//宝石总积分
        public string Attribute;//所加属性
        public string _Text;//文本
        public string Text
        {
            get { return MultiLangModule.GetLangConfig(_Text); }
        }
        public int ZhanLi;//战力
        public float GemAttrPercent;//宝石属性增加百分比
        public string AttrIncreaseText;//属性增长提示文本
        public Dictionary<int, float> propertyDir;//属性字典
        public int MaxBarNum;//几孔开启
        public int JewelLevel;//宝石等级
        public int GemAmount;//宝石数量

        public override void CopyFrom(XElement xml)
        {
            // The base call reads ImageType, Image and ImageText before this class adds its own
            // fields.
            base.CopyFrom(xml);
            xml.ParseInt("TotalPoint", ref TotalPoint);
            xml.ParseStr("Attribute", ref Attribute);
            xml.ParseStr("Text", ref _Text);
            xml.ParseInt("ZhanLi", ref ZhanLi);
            xml.ParseFloat("GemAttrPercent", ref GemAttrPercent);
            xml.ParseStr("AttrIncreaseText", ref AttrIncreaseText);

            // The XML attribute names differ from the field names here: MaxBar, GemLevel and
            // GemNumber.
            xml.ParseInt("MaxBar", ref MaxBarNum);
            xml.ParseInt("GemLevel", ref JewelLevel);
            xml.ParseInt("GemNumber", ref GemAmount);

            // propertyDir stays null when Attribute is empty, so readers must check for null.
            if (!string.IsNullOrEmpty(Attribute))
            {
                propertyDir = UIHelper.GetSplitDicFlo(Attribute, '|', ',', false);
            }
        }

        /// <summary>
        /// Gets its result in two passes: first it sums gem points from the jewel slots of every
        /// equipped item, then it scans the tier rows for the threshold reached.
        /// </summary>
        public static ElementGemStoneAttributeVO GetBuffVO(Server.Data.RoleData roleData)
        {
            ElementGemStoneAttributeVO vVo = null;
            List<ElementGemStoneAttributeVO> comps = ConfigVO<ElementGemStoneAttributeVO>.Instance.GetDataList();
            List<Server.Data.GoodsData> eqGoodsDataList = BagUtil.GetSortedUsingEquipGoodsDataList();
            // At most the first seven jewel entries of each item are examined, and fewer if the
            // item's array is shorter.
            int eqNum = 7;
            int pointCount = 0;

            foreach (Server.Data.GoodsData vData in eqGoodsDataList)
            {
                //宝石数组
                string[] vJeweArray = EquipManager.GetJewelArray(vData);
                if (vJeweArray != null)
                {
                    for (int i = 0; i < eqNum; i++)
                    {
                        if (i >= 0 && i < vJeweArray.Length)
                        {
                            if (!string.IsNullOrEmpty(vJeweArray[i].Trim()))
                            {
                                long jewelID = 0;//宝石id
                                // Each slot string is comma-separated, and only its first part is
                                // taken as the gem's ID; a blank or whitespace slot is skipped
                                // above.
                                string[] vArr = vJeweArray[i].Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                                if (vArr != null && vArr.Length > 0)
                                {
                                    jewelID = vArr[0].SafeConvertToInt64();
                                }
                                // Only IDs above 99 go on to the lookup; smaller values add no
                                // points.
                                if (jewelID > 99) //镶嵌宝珠格子上的ID容错
                                {
                                    //根据宝石的动态id获取宝石数据
                                    Server.Data.GoodsData vGemStoneData = HotfixLogicInMainGame.CheckGemIsUsing(jewelID);
                                    if (vGemStoneData != null)
                                    {
                                        BaoShiVO vbsVo = ConfigVO<BaoShiVO>.Instance.GetData(vGemStoneData.GoodsID);
                                        // Points come from the gem's goods ID only when a gem with
                                        // this dynamic ID is found in use.
                                        pointCount += GoodsManager.GetBaoShiStonePoint(vGemStoneData.GoodsID);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The last row in list order whose TotalPoint is at or below the total wins. With
            // thresholds 10, 30 and 60 in that order and a total of 35, the 30 row is returned.
            for (int i = 0; i < comps.Count; i++)
            {
                if (comps[i] != null)
                {
                    if (pointCount >= comps[i].TotalPoint)
                    {
                        vVo = comps[i];
                    }
                }
            }
            // Null when the total reaches no row's threshold or the table is empty.
            return vVo;
        }

    }
}
