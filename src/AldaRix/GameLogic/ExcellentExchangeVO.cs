/*
 * Holds XML rows for an exchange table and decides whether a red-point hint should show. A hint
 * shows when any item in the role's inventory can pay for some exchange row that the role's level
 * and occupation allow.
 */
using AldaRix.GameFramework;
using Server.Data;
using System.Collections.Generic;
using ZalbeRia;
using Mellalia.Xml;

namespace AldaRix.GameLogic
{
    public class ExcellentExchangeAddVO : TableVO
    {

        /// <summary>
        /// Read from the MinLv attribute, defaulting to -1 when it is absent.
        /// </summary>
        public int MinLv;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            MinLv = xml.GetAttributeInt("MinLv", -1);
        }

    }

    public class ExcellentExchangeVO : TableVO
    {
        public string Profession;

        public int NeedsItem;

        public int NeedsItemNum;

        public List<int> OccupationList = new List<int>();
        public int sortid;
        public int BuyLv;

        public int ShowLv;
        /// <summary>
        /// RemindLv[0] and RemindLv[1] are the inclusive low and high role levels for the reminder.
        /// CheckCanBuyAnyOne reads both, so each row needs at least two values.
        /// </summary>
        public int[] RemindLv;

        public override void CopyFrom(XElement xml)
        {
            ID = xml.GetAttributeInt("ID", -1);
            Profession = xml.GetAttributeStr("Profession");
            NeedsItem = xml.GetAttributeInt("NeedsItem", -1);
            NeedsItemNum = xml.GetAttributeInt("NeedsItemNum", -1);
            sortid = xml.GetAttributeInt("sortid", -1);
            BuyLv = xml.GetAttributeInt("BuyLv", -1);
            ShowLv = xml.GetAttributeInt("ShowLv", -1);
            RemindLv = xml.GetAttributeIntArray("RemindLv", ',');
            // Profession is a comma list of occupation IDs; "-1" is handled in OccupationRight.
            OccupationList = UtilityFunctions.ConvertStringToIntList(Profession, ",");
        }

        /// <summary>
        /// Walks the role's goods in order and stops at the first one that can pay for some row.
        /// </summary>
        public static bool CheckRedPoint()
        {
            int totalCount = Global.Data.roleData.GoodsDataList.Count;
            for (int i = 0; i < totalCount; i++)
            {
                GoodsData goodsData = Global.Data.roleData.GoodsDataList[i];
                if (CheckCanBuyAnyOne(goodsData))
                {
                    return true;
                }
            }
            return false;
        }

        public static bool CheckCanBuyAnyOne(GoodsData mGoodsData)
        {
            // Counts all owned goods with this ID, not just the given stack, so several stacks
            // together can meet NeedsItemNum.
            int ownedCount = GoodsManager.GetTotalGoodsCountByID(mGoodsData.GoodsID);
            var exWeaponDic = ConfigVO<ExcellentExchangeVO>.Instance.GetData();
            foreach (ExcellentExchangeVO coodVo in exWeaponDic.Values)
            {
                if (coodVo.NeedsItem == mGoodsData.GoodsID)
                {
                    // Every condition must hold. The role needs enough goods, a level inside
                    // [RemindLv[0], RemindLv[1]] and at least BuyLv, and a matching occupation.
                    // For example, with RemindLv 10,50 and BuyLv 20, level 15 fails and level 30
                    // passes.
                    if (ownedCount >= coodVo.NeedsItemNum && coodVo.RemindLv[0] <= Global.Data.roleData.Level && coodVo.RemindLv[1] >= Global.Data.roleData.Level && coodVo.BuyLv <= Global.Data.roleData.Level && coodVo.OccupationRight())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public bool OccupationRight()
        {

            if (!UtilityFunctions.IsNullOrEmpty(OccupationList))
            {
                for (int i = 0; i < OccupationList.Count; i++)
                {
                    // A Profession of "-1" accepts every occupation. This check sits inside the
                    // loop, so it only takes effect when OccupationList has at least one entry.
                    if (OccupationList[i] == Global.Data.roleData.Occupation || Profession == "-1")
                    {
                        return true;
                    }
                }
            }
            // An empty OccupationList always returns false.
            return false;
        }
    }
}
