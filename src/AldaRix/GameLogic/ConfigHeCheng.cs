/*
 * Indexes the goods-merge configuration for crafting lookups and works out the crafting red dot.
 * Two static dictionaries map a material goods ID and a result goods ID to the merge recipe that
 * uses it. Each is filled lazily by its Init method, which the lookup methods call before they
 * read. CheckHeChengRedDot works directly from the config lists, checking open systems, role
 * level, held materials and bound gold.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 合成
    /// </summary>
    public class ConfigHeCheng
    {
        /// <summary>
        /// 材料物品ID：材料物品配置
        /// </summary>
        public static Dictionary<int, GoodsMergeItemsVO> HeChengMaterialsDic = new Dictionary<int, GoodsMergeItemsVO>();

        /// <summary>
        /// 结果物品ID：结果物品配置
        /// </summary>
        public static Dictionary<int, GoodsMergeItemsVO> HeChengResultsDic = new Dictionary<int, GoodsMergeItemsVO>();


        /// <summary>
        /// The map is built only while it is empty, so an empty config list leaves it empty and the
        /// scan repeats on each lookup. When several recipes use the same material, the lowest
        /// OpenLv wins and a tie goes to the later recipe. With A (OpenLv 30) before B (OpenLv 20),
        /// B replaces A; with B first, A is skipped because 20 &lt; 30.
        /// </summary>
        public static void InitMaterialsDic()
        {
            if (HeChengMaterialsDic.Count == 0)
            {
                List<GoodsMergeItemsVO> config_goodsmerge = ConfigVO<GoodsMergeItemsVO>.Instance.GetDataList();
                if (config_goodsmerge != null)
                {
                    for (int i = 0; i < config_goodsmerge.Count; i++)
                    {
                        foreach (var item in config_goodsmerge[i].OrigGoodsIDs)
                        {
                            if (HeChengMaterialsDic.ContainsKey(item.Key) && HeChengMaterialsDic[item.Key].OpenLv < config_goodsmerge[i].OpenLv)
                            {
                                continue;
                            }
                            HeChengMaterialsDic[item.Key] = config_goodsmerge[i];
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This follows the same rule as InitMaterialsDic but is keyed by the result IDs in
        /// newGoodsItemPairList. A result made by several recipes therefore maps to its
        /// lowest-OpenLv recipe.
        /// </summary>
        public static void InitResultsDic()
        {
            if (HeChengResultsDic.Count == 0)
            {
                List<GoodsMergeItemsVO> config_goodsmerge = ConfigVO<GoodsMergeItemsVO>.Instance.GetDataList();
                if (config_goodsmerge != null)
                {
                    for (int i = 0; i < config_goodsmerge.Count; i++)
                    {
                        foreach (var item in config_goodsmerge[i].newGoodsItemPairList)
                        {
                            if (HeChengResultsDic.ContainsKey(item.Key) && HeChengResultsDic[item.Key].OpenLv < config_goodsmerge[i].OpenLv)
                            {
                                continue;
                            }
                            HeChengResultsDic[item.Key] = config_goodsmerge[i];
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 是否是合成材料
        /// </summary>
        /// <param name="goodsID"></param>
        /// <returns></returns>
        public static bool IsHeChengMaterial(int goodsID)
        {
            InitMaterialsDic();
            return HeChengMaterialsDic.ContainsKey(goodsID);
        }


        /// <summary>
        /// 合成等级开启
        /// </summary>
        /// <param name="goodsID"></param>
        /// <returns></returns>
        public static void GetHeChengLevelEnough(int goodsID, out bool isOpen, out bool isLevelEnough)
        {
            // Both outputs stay false for goods that are not materials. isOpen also stays false
            // when the recipe's MergeType has no GoodsMergeTypeVO, and the level check does not
            // depend on the open check.
            isOpen = false;
            isLevelEnough = false;
            InitMaterialsDic();
            GoodsMergeItemsVO temp_vo = null;
            if (HeChengMaterialsDic.TryGetValue(goodsID, out temp_vo))
            {
                isLevelEnough = Global.Data.roleData.Level >= temp_vo.OpenLv;
                GoodsMergeTypeVO typevo = ConfigVO<GoodsMergeTypeVO>.Instance.GetData(temp_vo.MergeType);
                if (typevo != null)
                {
                    isOpen = SystemOpen.IsGongNengOpend((SystemOpenID)typevo.SystemOpenID);
                }
            }
        }

        /// <summary>
        /// 根据材料物品ID获取物品配置
        /// </summary>
        /// <param name="goodsID"></param>
        /// <returns></returns>
        public static GoodsMergeItemsVO GetVOByMaterialID(int goodsID)
        {
            InitMaterialsDic();
            GoodsMergeItemsVO temp_vo = null;
            // An unknown ID returns null, because TryGetValue leaves the default in temp_vo.
            HeChengMaterialsDic.TryGetValue(goodsID, out temp_vo);
            return temp_vo;
        }
        /// <summary>
        /// 根据结果物品ID获取物品配置
        /// </summary>
        /// <param name="goodsID"></param>
        /// <returns></returns>
        public static GoodsMergeItemsVO GetVOByResultID(int goodsID)
        {
            InitResultsDic();
            GoodsMergeItemsVO temp_vo = null;
            HeChengResultsDic.TryGetValue(goodsID, out temp_vo);
            return temp_vo;
        }

        /// <summary>
        /// 获取是否显示红点
        /// </summary>
        public static void CheckHeChengRedDot()
        {
            // While the crafting system itself is closed nothing is set, so the red dot keeps its
            // previous state.
            if (!SystemOpen.IsGongNengOpend(SystemOpenID.HeCheng)) return;
            List<GoodsMergeTypeVO> config = ConfigVO<GoodsMergeTypeVO>.Instance.GetDataList();
            if (config == null)
                return;
            List<int> open_type_list = new List<int>();
            // Collects the merge type IDs whose own system is open; recipes of any other type are
            // ignored below.
            for (int i = 0; i < config.Count; i++)
            {
                if (SystemOpen.IsGongNengOpend(config[i].SystemOpenID))
                    open_type_list.Add(config[i].ID);
            }
            bool isShowRed = false;
            List<GoodsMergeItemsVO> goodsmergelist = ConfigVO<GoodsMergeItemsVO>.Instance.GetDataList();
            for (int i = 0; i < goodsmergelist.Count; i++)
            {
                if (!open_type_list.Contains(goodsmergelist[i].MergeType))
                {
                    continue;
                }
                // A recipe counts only when the role level reaches its OpenLv and IsRemind is set.
                // It is craftable when each material's held count meets the required amount (key
                // goods ID, value count) and its Money does not exceed bound gold.
                if (goodsmergelist[i].OpenLv <= Global.Data.roleData.Level && goodsmergelist[i].IsRemind)
                {
                    bool isCanHeCheng = true;
                    foreach (KeyValuePair<int, int> goodsIDcount in goodsmergelist[i].OrigGoodsIDs)
                    {
                        int count = GoodsManager.GetTotalGoodsCountByID(goodsIDcount.Key);
                        if (goodsIDcount.Value > count)
                        {
                            isCanHeCheng = false;
                            break;
                        }
                    }
                    if (goodsmergelist[i].Money > Global.GetMoneyByType(MoneyTypes.BindJinBi))
                    {
                        isCanHeCheng = false;
                    }
                    if (isCanHeCheng)
                    {
                        isShowRed = true;
                        // One craftable recipe is enough to show the dot, so the scan stops there;
                        // with none, the dot is set inactive.
                        break;
                    }
                }
            }
            RedDotMain.SetRedDotActive(RedDotId.HeCheng, isShowRed);
        }
    }
}
