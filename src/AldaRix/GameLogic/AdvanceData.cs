/*
 * Holds the selection and working lists for equipment advancement screens: a main item, two
 * material slots, cost flags, and lists of candidate equipment built from worn and bag items.
 * Collect methods pull lists from BagUtil or GoodsManager, narrow them with the static filters,
 * order them with Sort or SortInheritance and store them in sortedEquipGoodsDataList.
 * CollectAdvanceEquipItemDataList then wraps that list into advanceEquipItemDataList, which
 * GetEquipItemIndexByGoodsData searches by database Id. The red-point checks read money and bag
 * counts without touching the stored lists. The conversion helpers carry excellent properties and
 * jewel slots from an item over to its next suit.
 */
using AldaRix.GameFramework;
using Server;
using Server.Data;
using System.Collections.Generic;

namespace AldaRix.GameLogic
{
    public class AdvanceData
    {
        public enum AdvanceType
        {
            Normal,
            Upgrade,
            DaTianShi,
        }

        #region DateModel
        /// <summary>
        /// 当前标签页
        /// </summary>
        public int tabIndex;

        /// <summary>
        /// 进阶的装备
        /// </summary>
        public GoodsData mainGoodsData;

        /// <summary>
        /// 材料0
        /// </summary>
        public GoodsData subGoodsData0;

        /// <summary>
        /// 材料1
        /// </summary>
        public GoodsData subGoodsData1;

        public int MaterialEnough = -1;

        /// <summary>
        /// 材料是否满足
        /// </summary>
        public bool isMaterialEnough = true;

        /// <summary>
        /// 金钱是否足够
        /// </summary>
        public bool isMoneyEnough = true;

        /// <summary>
        /// 进阶消耗的金钱
        /// </summary>
        public int moneyCost;
        /// <summary>
        /// Currency of moneyCost; Clear sets it back to MoneyTypes.None.
        /// </summary>
        public MoneyTypes moneyType;

        /// <summary>
        /// 进阶后的结果
        /// </summary>
        public GoodsData resultGoodsData;
        /// <summary>
        /// 可选择的装备信息
        /// </summary>
        public List<GoodsData> sortedEquipGoodsDataList = new List<GoodsData>();

        /// <summary>
        /// 进阶装备的详细信息
        /// </summary>
        public List<AdvanceEquipItemData> advanceEquipItemDataList = new List<AdvanceEquipItemData>();

        public List<AdvanceEquipItemData> subEquipItemDataList = new List<AdvanceEquipItemData>();

        /// <summary>
        /// Neither Clear nor Reset empties this list or GradeUpWardrobeEquipList.
        /// </summary>
        public List<GoodsData> GradeUpWearEquipList = new List<GoodsData>();

        public List<GoodsData> GradeUpWardrobeEquipList = new List<GoodsData>();

        /// <summary>
        /// 还原数据
        /// </summary>
        public void Reset()
        {
            // Only the tab and the three slots are reset. Flags, cost, the selected index and
            // every list keep their values, unlike Clear.
            tabIndex = 0;
            mainGoodsData = null;
            subGoodsData0 = null;
            subGoodsData1 = null;
        }

        /// <summary>
        /// -1 means no item is selected; Clear restores it, Reset does not.
        /// </summary>
        public int selectedEquipItemIndex = -1;

        #endregion

        #region 进阶操作
        /// <summary>
        /// 清除
        /// </summary>
        public void Clear()
        {
            // Resets everything except tabIndex and the two GradeUp lists. The lists are emptied
            // in place, so references held elsewhere also see them empty.
            mainGoodsData = null;
            subGoodsData0 = null;
            subGoodsData1 = null;
            isMaterialEnough = true;
            isMoneyEnough = true;
            moneyCost = 0;
            moneyType = MoneyTypes.None;
            selectedEquipItemIndex = -1;
            resultGoodsData = null;
            if (sortedEquipGoodsDataList != null)
            {
                sortedEquipGoodsDataList.Clear();
            }
            if (advanceEquipItemDataList != null)
            {
                advanceEquipItemDataList.Clear();
            }
            if (subEquipItemDataList != null)
            {
                subEquipItemDataList.Clear();
            }
        }

        #region 大天使武器小红点

        /// <summary>
        /// 搜遍包裹装备列表查找大天使武器红点
        /// </summary>
        public bool CheckDaTianShiRedPointState()
        {

            // These locals shadow the field of the same name, so this check leaves the stored
            // sortedEquipGoodsDataList untouched. Both lists are narrowed to daTianShi items, then
            // worn items are scanned before bag items, stopping at the first that qualifies.
            List<GoodsData> sortedEquipGoodsDataList = BagUtil.GetSortedUsingEquipGoodsDataList();
            List<GoodsData> bagEquipGoodsDataList = BagUtil.GetBagEquipGoodsDataList();
            FilterUselessEquipGoodsData(sortedEquipGoodsDataList, JinJieType.daTianShi);
            FilterUselessEquipGoodsData(bagEquipGoodsDataList, JinJieType.daTianShi);
            foreach (GoodsData goodsData in sortedEquipGoodsDataList)
            {

                if (CheckGoodsDaTianShiRedPointState(goodsData))
                {
                    return true;
                }
            }


            foreach (GoodsData goodsData in bagEquipGoodsDataList)
            {

                if (CheckGoodsDaTianShiRedPointState(goodsData))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns true only when all of these hold: the item's GoodVO exists, an AngelDevelopVO
        /// exists for its NewJinJie, the player holds at least Cost of the configured currency, the
        /// bag holds enough items with the same GoodsID, and GoodsManager.CanUseGoodsAttr accepts
        /// NewJinJie. A null item or missing config gives false.
        /// </summary>
        public bool CheckGoodsDaTianShiRedPointState(GoodsData goodsData)
        {
            if (goodsData != null)
            {
                GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
                if (goodVO != null)
                {
                    AngelDevelopVO angelDevelopVO = AngelDevelopVO.GetVoByWeaponID(goodVO.NewJinJie);
                    if (angelDevelopVO != null)
                    {
                        long money = Global.GetMoneyByType((MoneyTypes)angelDevelopVO.MoneyType);
                        if (money >= angelDevelopVO.Cost)
                        {
                            // Using 0 needs three of the same GoodsID in the bag and Using 1 needs
                            // two; any other Using value yields false. Example: Using 1, a bag
                            // count of 2 and enough money passes.
                            if (goodsData.Using == 0)
                            {
                                //计算是否满足三个初始武器
                                int count = GoodsManager.GetTotalBagGoodsCountById(goodsData.GoodsID);


                                if (count >= 3 &&
                                    GoodsManager.CanUseGoodsAttr(goodVO.NewJinJie, false, null))
                                {
                                    return true;
                                }
                            }
                            else if (goodsData.Using == 1)
                            {
                                //计算是否满足2个升级武器
                                int count = GoodsManager.GetTotalBagGoodsCountById(goodsData.GoodsID);

                                if (count >= 2 &&
                                    GoodsManager.CanUseGoodsAttr(goodVO.NewJinJie, false, null))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }

        #endregion

        #region 装备精铸相关

        /// <summary>
        /// 寻找最大精铸等级
        /// </summary>
        /// <returns></returns>
        public int FindOutMaxForgeLevel()
        {
            // Starting at 0 skips null slots and keeps the result from going negative. Example:
            // main 3, sub0 null, sub1 7 gives 7.
            int maxForgeLevel = 0;
            if (mainGoodsData != null && mainGoodsData.Forge_level > maxForgeLevel)
            {
                maxForgeLevel = mainGoodsData.Forge_level;
            }
            if (subGoodsData0 != null && subGoodsData0.Forge_level > maxForgeLevel)
            {
                maxForgeLevel = subGoodsData0.Forge_level;
            }
            if (subGoodsData1 != null && subGoodsData1.Forge_level > maxForgeLevel)
            {
                maxForgeLevel = subGoodsData1.Forge_level;
            }
            return maxForgeLevel;
        }
        #endregion

        #region 大天使装备追加相关

        /// <summary>
        /// 寻找最大大天使装备追加等级
        /// </summary>
        /// <returns></returns>
        public int FindOutMaxZhuiJiaLevel()
        {
            // Same scan as FindOutMaxForgeLevel, over AppendPropLev; with all three slots null the
            // result is 0.
            int maxZhuiJiaLevel = 0;
            if (mainGoodsData != null && mainGoodsData.AppendPropLev > maxZhuiJiaLevel)
            {
                maxZhuiJiaLevel = mainGoodsData.AppendPropLev;
            }
            if (subGoodsData0 != null && subGoodsData0.AppendPropLev > maxZhuiJiaLevel)
            {
                maxZhuiJiaLevel = subGoodsData0.AppendPropLev;
            }
            if (subGoodsData1 != null && subGoodsData1.AppendPropLev > maxZhuiJiaLevel)
            {
                maxZhuiJiaLevel = subGoodsData1.AppendPropLev;
            }
            return maxZhuiJiaLevel;
        }
        #endregion

        #region 外显觉醒相关

        /// <summary>
        /// 过滤掉一定进阶等级的装备信息
        /// </summary>
        /// <param name="equipGoodsDataList"></param>
        /// <param name="preservedJinJieType"></param>
        public static void FilterUselessEquipGoodsData(List<GoodsData> equipGoodsDataList, JinJieType preservedJinJieType)
        {
            // A null list is ignored. Walking from the end keeps the indices of unvisited entries
            // valid after RemoveAt. Null entries and items without a GoodVO are kept.
            if (equipGoodsDataList != null)
            {
                for (int i = equipGoodsDataList.Count - 1; i >= 0; --i)
                {
                    if (equipGoodsDataList[i] != null)
                    {
                        GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(equipGoodsDataList[i].GoodsID);
                        if (goodVO != null)
                        {
                            // Anything whose JinJieType differs from the requested one is dropped.
                            // Of the rest, equip-type items survive only if NewJinJie is above
                            // zero.
                            if (goodVO.JinJieType != (int)preservedJinJieType)
                            {
                                equipGoodsDataList.RemoveAt(i);
                                continue;
                            }
                            if (goodVO.JinJieType == (int)JinJieType.equip && goodVO.NewJinJie <= 0)
                            {
                                equipGoodsDataList.RemoveAt(i);
                                continue;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 过滤掉无法提变的装备信息
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public static bool FilterCannotGradeUpWardrobeItem(Dictionary<int, GoodsData> values)
        {
            // Returns true when values is null, or when at least one non-null item has no GoodVO
            // or a nonzero WardrobeAttrPercent. An empty dictionary, or one holding only
            // zero-percent items, gives false. The built list is only counted, and values itself
            // is not modified.
            if (values != null)
            {
                List<GoodsData> equipGoodsDataList = new List<GoodsData>();
                foreach (GoodsData goodsdata in values.Values)
                {
                    if (goodsdata != null)
                    {
                        GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsdata.GoodsID);
                        if (goodVO != null && goodVO.WardrobeAttrPercent == 0)
                        {
                            continue;
                        }
                        equipGoodsDataList.Add(goodsdata);
                    }
                }
                if (equipGoodsDataList.Count <= 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }

            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 过滤掉不必要的装备信息
        /// </summary>
        /// <param name="vEquipGoodsDataList"></param>
        public static void FilterCanLevelUselessEquipGoodsData(List<GoodsData> vEquipGoodsDataList)
        {
            // Removes, walking from the end, every item whose GoodVO exists and for which
            // AdvanceModule.GetEquipGradeUpBtnVisibility returns false. Null entries and items
            // without a GoodVO stay.
            if (vEquipGoodsDataList != null)
            {
                for (int i = vEquipGoodsDataList.Count - 1; i >= 0; --i)
                {
                    GoodsData goodsData = vEquipGoodsDataList[i];
                    if (goodsData != null)
                    {
                        GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
                        if (goodVO != null)
                        {
                            if (!AdvanceModule.GetEquipGradeUpBtnVisibility(goodVO, goodsData))
                            {
                                vEquipGoodsDataList.RemoveAt(i);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region 武器升级和装备 进阶

        /// <summary>
        /// Wraps a non-null item in a new AdvanceEquipItemData with only goodsData set; null input
        /// returns null.
        /// </summary>
        public AdvanceEquipItemData GetAdvanceEquipItemData(GoodsData goodsData)
        {
            if (goodsData != null)
            {
                AdvanceEquipItemData itemData = new AdvanceEquipItemData();
                itemData.goodsData = goodsData;
                return itemData;
            }
            return null;
        }

        #endregion


        #region 整理装备列表数据
        /// <summary>
        /// 收集装备列表
        /// </summary>
        public void CollectSortedEquipList(JinJieType preservedJinJieType, int filter = 0, bool vExecuteSort = true)
        {
            // Only the sorted list is cleared here; GradeUpWearEquipList keeps growing across
            // calls, so a caller clears it and may collect several JinJieTypes into it.
            sortedEquipGoodsDataList.Clear();
            // Both lists are filtered and sorted in place, so whatever BagUtil returns is
            // modified.
            List<GoodsData> wearEquipGoodsDataList = BagUtil.GetSortedUsingEquipGoodsDataList();
            List<GoodsData> bagEquipGoodsDataList = BagUtil.GetBagEquipGoodsDataList();
            // With a specific JinJieType, worn items are narrowed to that type and the bag list is
            // emptied. With none, worn items are narrowed by grade-up button visibility and bag
            // items pass unfiltered.
            if (preservedJinJieType != JinJieType.none)
            {
                FilterUselessEquipGoodsData(wearEquipGoodsDataList, preservedJinJieType);
                if (preservedJinJieType != JinJieType.none)
                {
                    bagEquipGoodsDataList.Clear();
                }
                else
                {
                    FilterUselessEquipGoodsData(bagEquipGoodsDataList, preservedJinJieType);
                }
            }
            else
            {
                FilterCanLevelUselessEquipGoodsData(wearEquipGoodsDataList);
            }
            // Only the bag part is sorted before the merge; the worn part keeps BagUtil's order
            // within sortedEquipGoodsDataList.
            if (vExecuteSort)
                bagEquipGoodsDataList.Sort(Sort);
            GradeUpWearEquipList.AddRange(wearEquipGoodsDataList);
            // Filter 0 and -1 both give worn items then bag items, -2 gives worn items only, and
            // any other value gives bag items only. Example: filter 5 with a type given yields an
            // empty list, since the bag list was emptied above.
            if (filter == 0)
            {
                sortedEquipGoodsDataList.AddRange(wearEquipGoodsDataList);
                sortedEquipGoodsDataList.AddRange(bagEquipGoodsDataList);
            }
            else if (filter == -1)
            {
                sortedEquipGoodsDataList.AddRange(wearEquipGoodsDataList);
                sortedEquipGoodsDataList.AddRange(bagEquipGoodsDataList);
            }
            else if (filter == -2)
            {
                sortedEquipGoodsDataList.AddRange(wearEquipGoodsDataList);
            }
            else
            {
                sortedEquipGoodsDataList.AddRange(bagEquipGoodsDataList);
            }

            // These sorts order the accumulated GradeUp lists, not sortedEquipGoodsDataList.
            if (vExecuteSort)
            {
                GradeUpWearEquipList.Sort(Sort);
                GradeUpWardrobeEquipList.Sort(Sort);
            }
        }

        /// <summary>
        /// Orders first by the value ExtsionSuipSuitAddConfigVo returns for each item's equip
        /// position, ascending, then by GoodVO.SortIndex, descending. Example: values 2 and 5 put a
        /// first (-1); equal values with SortIndex 10 and 3 also put a first. A null item, or a tie
        /// where either GoodVO is missing, compares as equal.
        /// </summary>
        public int Sort(GoodsData a, GoodsData b)
        {
            if (a == null || b == null)
                return 0;
            GoodVO goodsVoa = FlatBufferVO<GoodVO>.Instance.GetData(a.GoodsID);
            GoodVO goodsVob = FlatBufferVO<GoodVO>.Instance.GetData(b.GoodsID);
            int positiona = (int)GoodsManager.GetEquipPositionMySelf(a);
            int positionb = (int)GoodsManager.GetEquipPositionMySelf(b);
            int sortitema = ExtsionSuipSuitAddConfigVo.GetVoByEquipGridIndex(positiona);
            int sortitemb = ExtsionSuipSuitAddConfigVo.GetVoByEquipGridIndex(positionb);
            if (sortitema > sortitemb)
            {
                return 1;
            }
            else if (sortitema < sortitemb)
            {
                return -1;
            }
            else
            {
                if (goodsVoa != null && goodsVob != null)
                {
                    if (goodsVoa.SortIndex > goodsVob.SortIndex)
                    {
                        return -1;
                    }
                    else if (goodsVoa.SortIndex < goodsVob.SortIndex)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            return 0;
        }


        #endregion

        #region 强化大师 大天使

        /// <summary>
        /// 收集进阶装备列表
        /// </summary>
        public List<AdvanceEquipItemData> CollectAdvanceEquipItemDataList()
        {
            // Rebuilds the shared list in place from sortedEquipGoodsDataList, skipping items for
            // which GoodsManager.IsNeedJianDing is true, so the sorted list must be collected
            // first. The returned list is the field itself, so later Collect or GetAll calls
            // change its contents.
            advanceEquipItemDataList.Clear();
            for (int i = 0; i < sortedEquipGoodsDataList.Count; i++)
            {
                if (GoodsManager.IsNeedJianDing(sortedEquipGoodsDataList[i], false, false))
                        continue;
                AdvanceEquipItemData datamodel = GetAdvanceEquipItemData(sortedEquipGoodsDataList[i]);
                advanceEquipItemDataList.Add(datamodel);
            }
            return advanceEquipItemDataList;
        }

        /// <summary>
        /// Matches on the database Id, not GoodsID, so two items of the same type are told apart.
        /// The index refers to advanceEquipItemDataList and is -1 when the item is absent.
        /// </summary>
        public int GetEquipItemIndexByGoodsData(GoodsData goodsData)
        {
            for (int i = 0; i < advanceEquipItemDataList.Count; i++)
            {
                if (advanceEquipItemDataList[i] != null && advanceEquipItemDataList[i].goodsData.Id == goodsData.Id)
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// 转换极品属性到下一套装备
        /// </summary>
        /// <param name="oldGoodsData"></param>
        /// <param name="goodsData"></param>
        public GoodsData ConvertExcellentPropertyToNextSuit(GoodsData oldGoodsData, GoodsData goodsData, int excellentPropKey)
        {
            GoodVO oldgoodVO = FlatBufferVO<GoodVO>.Instance.GetData(oldGoodsData.GoodsID);
            GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
            // Rebuilds goodsData.ExcellenceDic, changing and returning the same goodsData; a null
            // or empty dictionary leaves it as is. Each stored key is turned into an attribute
            // type, looked up under the old suit, then mapped to the same AttrType under the new
            // suit.
            if (goodsData.ExcellenceDic != null && goodsData.ExcellenceDic.Count > 0)
            {
                Dictionary<long, double> excellentDic = new Dictionary<long, double>();
                foreach (KeyValuePair<long, double> keyValue in goodsData.ExcellenceDic)
                {
                    double attributeValue = keyValue.Value;
                    int attributeType = GoodsManager.GetIDByStoreKey(keyValue.Key);
                    // Integer-type attributes are rounded before the step lookup. Example: 12.4
                    // becomes 12, and if the old property yields step "3", 15 is stored.
                    if (RoleTipVO.IsInt(attributeType))
                    {
                        attributeValue = ZalbeRia.Mathf.RoundToInt((float)attributeValue);
                    }
                    // An entry with no matching property in either the old or the new suit is
                    // dropped, because only matched entries reach the new dictionary.
                    ExcellentPropVO oldExcellentProp = ExcellentPropTable.GetExcellentPropVO(oldgoodVO.NewSuitID, attributeType, excellentPropKey);
                    if (oldExcellentProp != null)
                    {
                        ExcellentPropVO newExcellentProp = ExcellentPropTable.GetExcellentPropVO(goodVO.NewSuitID, oldExcellentProp.AttrType, excellentPropKey);
                        if (newExcellentProp != null)
                        {
                            string attributeStepDamage = oldExcellentProp.GetAttributeValueByValue(attributeValue);
                            if (!string.IsNullOrEmpty(attributeStepDamage))
                            {
                                double stepDamage = double.Parse(attributeStepDamage);
                                attributeValue += stepDamage;
                            }
                            //new excellentPropKey
                            long excellentPropDBKey = GoodsManager.GetExcellentPropertyStoreKey(newExcellentProp.ID) + GoodsManager.GetExcellentPropRandomPart(keyValue.Key);
                            // The new key adds the new property's store key to the random part of
                            // the old key.
                            excellentDic.Add(excellentPropDBKey, attributeValue);
                        }
                    }
                }
                goodsData.ExcellenceDic = excellentDic;
            }
            return goodsData;
        }
        /// <summary>
        /// 转化装备进阶的目标装备
        /// </summary>
        /// <param name="vGoodDbId"></param>
        /// <returns></returns>
        public GoodsData GetGradeUpTarget(long vGoodDbId)
        {
            // Looks up by database Id among the collected candidates; returns null when nothing
            // matches or the list is empty.
            if (sortedEquipGoodsDataList != null && sortedEquipGoodsDataList.Count > 0)
            {
                for (int i = 0; i < sortedEquipGoodsDataList.Count; i++)
                {
                    if (sortedEquipGoodsDataList[i].Id == vGoodDbId)
                    {
                        return sortedEquipGoodsDataList[i];
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 转换镶孔到下一个套装
        /// </summary>
        /// <param name="goodsData"></param>
        public string ConvertJewelSlotToNextSuit(GoodsData goodsData)
        {

            // Jewel strings are '|'-separated slots, each read as the number before its first
            // comma. Old slot values above 99 are copied onto the new suit's default layout at the
            // same index when that index exists; other slots take the new default. Example: old
            // "0|105,1|3" and new "1|2|4" give "1|105|4". Without a GoodVO, upgrade config or old
            // jewels, the original Jewellist is returned; a null goodsData gives an empty string.
            if (goodsData != null)
            {
                GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
                if (goodVO != null)
                {
                    // The new layout comes from the upgrade entry keyed by this item's own
                    // NewSuitID, chosen by its category.
                    EquipUpgradeVO equipUpgradeVO = ConfigVO<EquipUpgradeVO>.Instance.GetData(goodVO.NewSuitID);
                    if (equipUpgradeVO != null)
                    {
                        string jewelString = goodsData.Jewellist;
                        long[] oldJewelArray = ConvertToLongArray(jewelString);
                        string newJewelstring = equipUpgradeVO.GetEquipBaoShi(goodVO.Categoriy);
                        long[] newJewelArray = ConvertToLongArray(newJewelstring);
                        if (oldJewelArray != null)
                        {
                            for (int i = 0; i < oldJewelArray.Length; i++)
                            {
                                if (oldJewelArray[i] > 99)
                                {
                                    if (TMTools.CheckArrayBound(newJewelArray, i))
                                    {
                                        newJewelArray[i] = oldJewelArray[i];
                                    }
                                }
                            }
                            string newJewelstring1 = ConvertLongArrayToString(newJewelArray);
                            return newJewelstring1;
                        }
                    }
                }
                return goodsData.Jewellist;

            }
            return string.Empty;
        }
        /// <summary>
        /// 转化为长整数数组
        /// </summary>
        /// <param name="jewelString"></param>
        /// <returns></returns>
        public long[] ConvertToLongArray(string jewelString)
        {

            // Null or empty input gives null. Each '|' segment yields the number before its first
            // comma, or 0 when the segment has none. Example: "12,3|,|7" gives [12, 0, 7].
            if (!string.IsNullOrEmpty(jewelString))
            {
                string[] jewelStringSplitByBrick = jewelString.Split('|');
                long[] jewelArray = new long[jewelStringSplitByBrick.Length];
                for (int i = 0; i < jewelStringSplitByBrick.Length; i++)
                {
                    long jewelId = 0;
                    string[] jewelSplitString = jewelStringSplitByBrick[i].Split(",".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);

                    if (jewelSplitString != null && jewelSplitString.Length != 0)
                    {
                        jewelId = ConvertExt.SafeConvertToInt64(jewelSplitString[0]);
                    }
                    jewelArray[i] = jewelId;
                }

                return jewelArray;
            }
            return null;
        }


        /// <summary>
        /// 宝石数组转换为字符串
        /// </summary>
        /// <param name="longArray"></param>
        /// <returns></returns>
        public string ConvertLongArrayToString(long[] longArray)
        {
            // Writes only the numbers joined by '|', so text after a comma in the original
            // segments is lost: "12,3|7" round-trips to "12|7". Null input gives an empty string.
            if (longArray != null)
            {
                string[] stringArray = new string[longArray.Length];
                for (int i = 0; i < longArray.Length; i++)
                {
                    stringArray[i] = longArray[i].ToString();
                }
                string longString = string.Join("|", stringArray);
                return longString;
            }
            return string.Empty;
        }
        #endregion
        /// <summary>
        /// 获取强化装备列表中的装备（区分开图纸装备）
        /// </summary>
        public void GetEquipListInBag()
        {
            // Fills sortedEquipGoodsDataList with bag items only. It keeps equip-type items and
            // items without a GoodVO, and skips those for which GoodsManager.IsNeedJianDing is
            // true. The result is not sorted.
            sortedEquipGoodsDataList.Clear();
            List<GoodsData> bagEquipGoodsDataList = BagUtil.GetBagEquipGoodsDataList();
            if (bagEquipGoodsDataList != null && bagEquipGoodsDataList.Count > 0)
            {
                for (int i = 0; i < bagEquipGoodsDataList.Count; i++)
                {
                    GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(bagEquipGoodsDataList[i].GoodsID);
                    if (goodVO != null && goodVO.JinJieType != (int)JinJieType.equip)
                        continue;
                    if (GoodsManager.IsNeedJianDing(bagEquipGoodsDataList[i], false, false))
                        continue;
                    sortedEquipGoodsDataList.Add(bagEquipGoodsDataList[i]);
                }
            }
        }



        #endregion
        /// <summary>
        /// 获取所有的天使武器
        /// </summary>
        /// <returns></returns>
        public List<AdvanceEquipItemData> GetAllArchangelEquipment()
        {
            // Clears and refills the shared advanceEquipItemDataList from the items in use,
            // ordered by Sort. An item is kept only if GoodsManager marks it as archangel
            // equipment and its AngelDevelopVO, looked up by its own GoodsID, has a positive
            // NextStarEquip.
            advanceEquipItemDataList.Clear();
            List<GoodsData> goodsDataList = new List<GoodsData>(GoodsManager.GetUsingGoodsDataIndexForDic().Values);
            goodsDataList.Sort(Sort);
            for (int i = 0; i < goodsDataList.Count; i++)
            {
                GoodsData goodsData = goodsDataList[i];
                //是否是圣武器或者天使之武器
                if (goodsData != null)
                {
                    bool isArchangelEquipments = GoodsManager.IsArchangelEquipments(goodsData.GoodsID);
                    if (isArchangelEquipments)
                    {
                        AngelDevelopVO angelDevelopVO = AngelDevelopVO.GetVoByWeaponID(goodsData.GoodsID);
                        if (angelDevelopVO != null
                            && angelDevelopVO.NextStarEquip > 0)
                        {
                            AdvanceEquipItemData datamodel = GetAdvanceEquipItemData(goodsData);
                            advanceEquipItemDataList.Add(datamodel);
                        }
                    }
                }
            }
            return advanceEquipItemDataList;
        }
        /// <summary>
        /// 获取所有的传承装备
        /// </summary>
        /// <param name="vGoodsId"></param>
        public void GetAllInheritanceEquip(int vGoodsId = -1)
        {
            // Collects daTianShi and shengShi items. With vGoodsId above 0, only worn items whose
            // GoodsID is in that item's inherit list count, and bag items are ignored; an unknown
            // vGoodsId or an empty inherit list stops the loop with nothing added. Otherwise every
            // matching worn and bag item is taken.
            List<GoodsData> ChuanchengList = new List<GoodsData>();
            List<GoodsData> sortedEquipGoodsDataList = BagUtil.GetSortedUsingEquipGoodsDataList();
            List<GoodsData> bagEquipGoodsDataList = BagUtil.GetBagEquipGoodsDataList();
            List<int> InheritEquipIDList = null;
            if (vGoodsId > 0)
            {
                GoodVO good = FlatBufferVO<GoodVO>.Instance.GetData(vGoodsId);
                if (good != null)
                {
                    InheritEquipIDList = new List<int>(good.GetJinJieInheritEquipArray());
                }
            }

            if (sortedEquipGoodsDataList != null && sortedEquipGoodsDataList.Count > 0)
            {
                for (int i = 0; i < sortedEquipGoodsDataList.Count; i++)
                {
                    GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(sortedEquipGoodsDataList[i].GoodsID);
                    if (goodVO == null)
                        continue;
                    if (goodVO.JinJieType != (int)JinJieType.daTianShi && goodVO.JinJieType != (int)JinJieType.shengShi)
                        continue;
                    if (vGoodsId > 0)
                    {
                        if (InheritEquipIDList == null || InheritEquipIDList.Count <= 0)
                            break;
                        if (InheritEquipIDList.Contains(sortedEquipGoodsDataList[i].GoodsID))
                        {
                            ChuanchengList.Add(sortedEquipGoodsDataList[i]);
                        }
                    }
                    else
                        ChuanchengList.Add(sortedEquipGoodsDataList[i]);
                }
            }
            if (vGoodsId <= 0)
            {
                if (bagEquipGoodsDataList != null && bagEquipGoodsDataList.Count > 0)
                {
                    for (int i = 0; i < bagEquipGoodsDataList.Count; i++)
                    {
                        GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(bagEquipGoodsDataList[i].GoodsID);
                        if (goodVO == null)
                            continue;
                        if (goodVO.JinJieType != (int)JinJieType.daTianShi && goodVO.JinJieType != (int)JinJieType.shengShi)
                            continue;
                        ChuanchengList.Add(bagEquipGoodsDataList[i]);
                    }
                }
            }

            // After SortInheritance, the old list is emptied and the field is pointed at the new
            // list, so code still holding the old reference sees an empty list.
            ChuanchengList.Sort(SortInheritance);
            this.sortedEquipGoodsDataList.Clear();
            this.sortedEquipGoodsDataList = ChuanchengList;

        }
        /// <summary>
        /// Orders by Using ascending, so Using 0 comes before 1, then by Forge_Exp descending.
        /// Example: two items with Using 0 and Forge_Exp 50 and 80 put the 80 one first. Null items
        /// compare as equal.
        /// </summary>
        public int SortInheritance(GoodsData a, GoodsData b)
        {
            if (a == null || b == null)
                return 0;

            if (a.Using > b.Using)
            {
                return 1;
            }
            else if (a.Using < b.Using)
            {
                return -1;
            }
            else
            {
                if (a.Forge_Exp > b.Forge_Exp)
                {
                    return -1;
                }
                else if (a.Forge_Exp < b.Forge_Exp)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }

        }
        
    }
}
