using System.Collections.Generic;
using AldaRix.GameLogic;
using Server.Data;

namespace AldaRix.GameFramework
{
    /// <summary>
    /// Gem and currency helpers the main game shares with the hot-update code (bound for it in
    /// ILRuntime).
    /// </summary>
    public static class HotfixLogicInMainGame
    {
        /// <summary>
        /// Not enough MoJing: the charge store opens.
        /// </summary>
        public static void OpenMoJingUI()
        {
            HotfixGameInterface.InvokeModuleStatic("AldaRix.GameLogic.StoreModule_New", "OpenChargeStore");
        }

        /// <summary>
        /// The inlaid gem with this DbID, or null when no inlaid gem has it.
        /// </summary>
        public static GoodsData CheckGemIsUsing(long id)
        {
            return Global.GetBaoShiGoodsDataByDbID(id);
        }

        /// <summary>
        /// The inlaid element gem with this DbID, or null when no inlaid element gem has it.
        /// </summary>
        public static GoodsData CheckElementGemIsUsing(long id)
        {
            return FindByDbID(Global.Data.roleData.UsingElementGemGoodsList, id);
        }

        /// <summary>
        /// The gems (goods with a gem record) in the bag, and the inlaid ones too when asked.
        /// </summary>
        public static List<GoodsData> GetAllJewelInBag(bool isIncludeEquip)
        {
            return GetJewels(isIncludeEquip ? Global.Data.roleData.UsingGemGoodsList : null);
        }

        /// <summary>
        /// The gems (goods with a gem record) in the bag, and the inlaid element gems too when asked.
        /// </summary>
        public static List<GoodsData> GetAllElementJewelInBag(bool isIncludeEquip)
        {
            return GetJewels(isIncludeEquip ? Global.Data.roleData.UsingElementGemGoodsList : null);
        }

        private static List<GoodsData> GetJewels(List<GoodsData> usingList)
        {
            List<GoodsData> result = new List<GoodsData>();
            List<GoodsData> bag = Global.Data.roleData.GoodsDataList;
            for (int i = 0; bag != null && i < bag.Count; i++)
            {
                if (ConfigVO<BaoShiVO>.Instance.GetData(bag[i].GoodsID) != null)
                    result.Add(bag[i]);
            }
            if (usingList != null)
                result.AddRange(usingList);
            return result;
        }

        private static GoodsData FindByDbID(List<GoodsData> list, long id)
        {
            for (int i = 0; list != null && i < list.Count; i++)
            {
                if (list[i].Id == id)
                    return list[i];
            }
            return null;
        }
    }
}
