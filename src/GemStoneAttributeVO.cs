/*
 * Describes a gem bonus row loaded from XML and selects the row a character reaches by summing the
 * points of gems socketed in currently equipped items. CopyFrom fills the fields and builds the
 * property dictionary; GetBuffVO walks the equipment first and then the config list.
 */
using System;
using System.Collections.Generic;
using Mellalia.Xml;
using AldaRix.GameLogic;
using Server.Data;
using AldaRix.GameFramework;
using AldaRix;
public class GemStoneAttributeVO :EquipForgeBuffVO
{
    public int TotalPoint;
    public string Attribute;
    public string Text_key;
    public int ZhanLi;
    public float GemAttrPercent = 0;//宝石攻击/生命计算附加 = float
    public string AttrIncreaseText;
    public Dictionary<int, float> propertyDir; //属性字典
    public int MaxBarNum;
    public int JewelLevel;
    public int GemAmount;

    public string Text
    {
        get
        {
            return MultiLangModule.GetLangConfig(Text_key);
        }
    }
    /// <summary>
    /// Several XML names differ from the field names: Text fills Text_key, MaxBar fills MaxBarNum,
    /// GemLevel fills JewelLevel and GemNumber fills GemAmount.
    /// </summary>
    public override void CopyFrom(XElement xml)
    {
        base.CopyFrom(xml);
        xml.ParseInt("TotalPoint", ref TotalPoint);
        xml.ParseStr("Attribute", ref Attribute);
        xml.ParseStr("Text", ref Text_key);
        xml.ParseInt("ZhanLi", ref ZhanLi);
        xml.ParseFloat("GemAttrPercent", ref GemAttrPercent);
        xml.ParseStr("AttrIncreaseText", ref AttrIncreaseText);
        xml.ParseInt("MaxBar", ref MaxBarNum);
        xml.ParseInt("GemLevel", ref JewelLevel);
        xml.ParseInt("GemNumber",ref GemAmount);
        // propertyDir stays null when Attribute is empty, so readers must handle a missing
        // dictionary.
        if (!string.IsNullOrEmpty(Attribute))
        {
            propertyDir = UIHelper.GetSplitDicFlo(Attribute, '|', ',', false);
        }
    }
    //获取最大的符合当前条件的BUFF
    public static GemStoneAttributeVO GetBuffVO(RoleData roleData)
    {
        GemStoneAttributeVO gemStoneAttributeVO = null;
        List<GemStoneAttributeVO> dataList = ConfigVO<GemStoneAttributeVO>.Instance.GetDataList();
        List<GoodsData> bagList = BagUtil.GetSortedUsingEquipGoodsDataList();
        // Only the first seven socket strings of each item are examined, and shorter arrays are
        // bounded by the Length check.
        int enchantTypesCount = 7;
        int totalPoint = 0;
        for(int j = 0; j < bagList.Count;j++)
        {
            GoodsData gData = bagList[j];
           string [] jawel = EquipManager.GetJewelArray(gData);
            if(jawel != null)
            {
                for (int i = 0; i < enchantTypesCount; i++)
                {
                    if (i >= 0 && i < jawel.Length)
                    {
                        if (!string.IsNullOrEmpty(jawel[i].Trim()))
                        {
                            long jewelGoodsID = 0;
                            // Each socket string is comma-separated and only its first field, the
                            // gem goods ID, is used; empty or whitespace-only sockets are skipped.
                            string[] enchants = jawel[i].Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                            if (enchants != null && enchants.Length > 0)
                            {
                                jewelGoodsID = enchants[0].SafeConvertToInt64();
                            }
                            // IDs of 99 or less are not counted, and neither are gems for which
                            // CheckGemIsUsing returns null.
                            if (jewelGoodsID > 99)
                            {
                                GoodsData gemData = HotfixLogicInMainGame.CheckGemIsUsing(jewelGoodsID);
                                if (gemData != null)
                                {
                                    BaoShiVO gemVO = ConfigVO<BaoShiVO>.Instance.GetData(gemData.GoodsID);
                                    totalPoint += GoodsManager.GetBaoShiStonePoint(gemData.GoodsID);
                                }
                            }
                        }
                    }
                }
            }
        }
        // Keeps the last row in list order whose TotalPoint does not exceed the sum. With
        // thresholds 10, 20 and 30 and a sum of 25, the row for 20 wins; when no row qualifies the
        // result is null.
        for(int jj = 0;jj < dataList.Count;jj++)
        {
            if (dataList[jj] != null)
            {
                if (!(totalPoint < dataList[jj].TotalPoint))
                {
                    gemStoneAttributeVO = dataList[jj];
                }
            }
        }
        return gemStoneAttributeVO;
    }
}
