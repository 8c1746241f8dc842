/*
 * Static helpers that read the role's bag and the star-soul config tables to answer display and
 * red-point questions. Bag reads go through Global.Data.roleData.GoodsDataList, where Using > 0
 * marks an equipped item and Using < 1 marks a spare one. Config reads go through ConfigVO and
 * FlatBufferVO lookups, and most lookups return "", 0 or -1 when a row is missing. Many checks
 * take the XingHunAtributeModule's cached UsedGoodsDataList and fall back to GetUsedXHList only
 * when that cache is null. The tab checks (IsShowUpImage, IsShowTabRedPoint) build on the lower
 * helpers for combat power, upgrade cost and wash count.
 */
namespace AldaRix.GameLogic
{
    using AldaRix.GameFramework;
    using Server.Data;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ZalbeRia;

    public class XingMingManager
    {
        /// <summary>
        /// Collects equipped star-soul items from the bag, in bag order. It returns an empty list
        /// when the bag is null or empty, and it skips goods that have no GoodVO row.
        /// </summary>
        public static List<GoodsData> GetUsedXHList()
        {
            List<GoodsData> list = new List<GoodsData>();
            List<GoodsData> goodsDataList = Global.Data.roleData.GoodsDataList;
            if ((goodsDataList != null) && (goodsDataList.Count > 0))
            {
                for (int i = 0; i < goodsDataList.Count; i++)
                {
                    GoodsData item = goodsDataList[i];
                    GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(item.GoodsID);
                    if (((data != null) && (item.Using > 0)) && (data.Categoriy == (int)ItemCategories.XingHun))
                    {
                        list.Add(item);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Returns "" when no RoleTipVO row exists for the type, so callers can concatenate without
        /// null checks.
        /// </summary>
        public static string GetAttrNameByType(int type)
        {
            RoleTipVO rvo = ConfigVO<RoleTipVO>.Instance.GetData(type);
            if (rvo == null)
            {
                return "";
            }
            return rvo.Name;
        }

        /// <summary>
        /// Base value plus one addValue step per level above 1, formatted through RoleTipVO. For
        /// example, AttrValue 100, Forge_level 3 and addValue 5 give 100 + 2*5 = 110. With isLvUp
        /// the steps use Forge_level itself, giving 115, which is the value after one more level.
        /// </summary>
        public static string GetShowBasicValue(GoodsData data, BasicInfo binfo, float addValue, bool isLvUp = false)
        {
            float v = 0f;
            v += !isLvUp ? binfo.AttrValue + ((data.Forge_level - 1) * addValue) : binfo.AttrValue + (data.Forge_level * addValue);
            return RoleTipVO.GetShowValue(binfo.AttrType, v, 1, 2, false);
        }

        /// <summary>
        /// Same arithmetic as GetShowBasicValue, returned as a raw float instead of formatted text.
        /// </summary>
        public static float GetBasicValue(GoodsData data, BasicInfo binfo, float addValue, bool isLvUp = false)
        {
            float basicValue = 0f;
            return (basicValue + (!isLvUp ? binfo.AttrValue + ((data.Forge_level - 1) * addValue) : binfo.AttrValue + (data.Forge_level * addValue)));
        }

        /// <summary>
        /// Scales the property's MaxValue by a 0–100 percent. For example, percent 50 and MaxValue
        /// 200 give 100.
        /// </summary>
        public static float GetAddValue(double percent, XingHunAddPropertyVO apvo)
        {
            float addValue = (((float) percent) / 100f) * apvo.MaxValue;
            return addValue;
        }

        /// <summary>
        /// Same scaling as GetAddValue, formatted through RoleTipVO with the property's AttrID as
        /// the type.
        /// </summary>
        public static string GetShowAddValue(double percent, XingHunAddPropertyVO apvo)
        {
            float v = (((float) percent) / 100f) * apvo.MaxValue;
            return RoleTipVO.GetShowValue(apvo.AttrID, v, 1, 2, false);
        }

        public static string GetShowValue(int type, float value)
        {
            return RoleTipVO.GetShowValue(type, value, 1, 2, false);
        }

        /// <summary>
        /// Number of additional attributes active at a star-soul level. Levels below 1, or levels
        /// with no config row, give 0.
        /// </summary>
        public static int GetActivedAttrNum(int level)
        {
            if (level < 1)
            {
                return 0;
            }
            XingHunLevUpVO data = ConfigVO<XingHunLevUpVO>.Instance.GetData(level);
            if (data == null)
            {
                return 0;
            }
            return data.ActiveAddAttr;
        }

        /// <summary>
        /// Reverse of GetActivedAttrNum: it returns the key of the first level row, in dictionary
        /// enumeration order, whose ActiveAddAttr equals num. An empty or null table gives 0, and
        /// no match gives -1.
        /// </summary>
        public static int GetNeedLvByAttrNum(int num)
        {
            Dictionary<int, XingHunLevUpVO> dictionary = ConfigVO<XingHunLevUpVO>.Instance.GetData();
            if ((dictionary == null) || (dictionary.Count == 0))
            {
                return 0;
            }
            foreach (KeyValuePair<int, XingHunLevUpVO> pair in dictionary)
            {
                if (pair.Value.ActiveAddAttr == num)
                {
                    return pair.Key;
                }
            }
            return -1;
        }

        /// <summary>
        /// Maps a quality to a rich-text colour template with a {0} placeholder for string.Format.
        /// Unlisted values, including 5, get the Default tag.
        /// </summary>
        public static string GetRichTextStr(int quality)
        {
            switch (quality)
            {
                default:
                    return "<Default>{0}</>";

                case 0:
                    return "<White>{0}</>";

                case 1:
                    return "<Green>{0}</>";

                case 2:
                    return "<Blue>{0}</>";

                case 3:
                    return "<Purple>{0}</>";

                case 4:
                    return "<Orange>{0}</>";

                case 6:
                    return "<Red>{0}</>";

                case 7:
                    return "<Gold>{0}</>";

                case 8:
                    return "<Pink>{0}</>";

                case 9:
                    return "<Default>{0}</>";
            }
        }

        /// <summary>
        /// Returns -1 when the goods has no star-soul config. A level comparison such as
        /// Forge_level &lt; -1 then fails, so such an item is never reported as upgradable.
        /// </summary>
        public static int GetXHMaxLevel(int goodsID)
        {
            XingHunBasicVO data = ConfigVO<XingHunBasicVO>.Instance.GetData(goodsID);
            if (data == null)
            {
                return -1;
            }
            return data.MaxLevel;
        }

        /// <summary>
        /// The upgrade cost is read from the row for the item's current level, not the next level.
        /// A missing row gives -1.
        /// </summary>
        public static int GetLvUpCostDustNum(int level)
        {
            XingHunLevUpVO data = ConfigVO<XingHunLevUpVO>.Instance.GetData(level);
            if (data == null)
            {
                return -1;
            }
            return data.LvlupCostDust;
        }

        /// <summary>
        /// lockedNum indexes AdditionInfoList directly, so the wash cost depends on how many
        /// attributes are locked. Negative or out-of-range counts give -1.
        /// </summary>
        public static int GetXiLianCostDustNum(int goodsID, int lockedNum)
        {
            XingHunBasicVO data = ConfigVO<XingHunBasicVO>.Instance.GetData(goodsID);
            if (data == null)
            {
                return -1;
            }
            if ((lockedNum >= data.AdditionInfoList.Count) || (lockedNum < 0))
            {
                return -1;
            }
            return data.AdditionInfoList[lockedNum].FreshCostDust;
        }

        /// <summary>
        /// Finds the highest level whose cumulative dust cost fits within dustNum, reading rows by
        /// key 0, 1, 2 and so on. For example, with costs 10, 20, 30: dustNum 30 matches exactly
        /// after key 1 and returns that row's ID. dustNum 25 overshoots at key 1 and returns row
        /// 0's ID. dustNum 5 overshoots at key 0 and returns 1.
        /// </summary>
        public static int GetLvUpByDustNum(int dustNum)
        {
            Dictionary<int, XingHunLevUpVO> dictionary = ConfigVO<XingHunLevUpVO>.Instance.GetData();
            if ((dictionary == null) || (dictionary.Count == 0))
            {
                return -1;
            }
            int totalDust = 0;
            for (int i = 0; i < dictionary.Count; i++)
            {
                totalDust += dictionary[i].LvlupCostDust;
                if (totalDust == dustNum)
                {
                    return dictionary[i].ID;
                }
                if (totalDust > dustNum)
                {
                    if (i == 0)
                    {
                        return 1;
                    }
                    if (i != 0)
                    {
                        return dictionary[i - 1].ID;
                    }
                }
            }
            // Reached when dustNum exceeds the sum of all costs; the result is then 1, not the top
            // level.
            return 1;
        }

        public static int GetLvUpCostCoinNum(int level)
        {
            XingHunLevUpVO data = ConfigVO<XingHunLevUpVO>.Instance.GetData(level);
            if (data == null)
            {
                return -1;
            }
            return data.LvlupCostCoin;
        }

        /// <summary>
        /// Coin counterpart of GetXiLianCostDustNum, with the same index and range rules.
        /// </summary>
        public static int GetXiLianCostCoinNum(int goodsID, int lockedNum)
        {
            XingHunBasicVO data = ConfigVO<XingHunBasicVO>.Instance.GetData(goodsID);
            if (data == null)
            {
                return -1;
            }
            if ((lockedNum >= data.AdditionInfoList.Count) || (lockedNum < 0))
            {
                return -1;
            }
            return data.AdditionInfoList[lockedNum].FreshCostCoin;
        }

        /// <summary>
        /// Groups every star-soul config row by StarType. Each list keeps the rows in the order the
        /// config dictionary enumerates them.
        /// </summary>
        public static Dictionary<int, List<XingHunBasicVO>> GetXingHunBasicInfoDict()
        {
            Dictionary<int, List<XingHunBasicVO>> dictionary = new Dictionary<int, List<XingHunBasicVO>>();
            Dictionary<int, XingHunBasicVO> basicConfigs = ConfigVO<XingHunBasicVO>.Instance.GetData();
            foreach (KeyValuePair<int, XingHunBasicVO> pair in basicConfigs)
            {
                if (dictionary.ContainsKey(pair.Value.StarType))
                {
                    dictionary[pair.Value.StarType].Add(pair.Value);
                }
                else
                {
                    List<XingHunBasicVO> list = new List<XingHunBasicVO>();
                    list.Add(pair.Value);
                    dictionary.Add(pair.Value.StarType, list);
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Returns the StarName of the first config row with this StarType, or "" when no row has
        /// it.
        /// </summary>
        public static string GetXingHunTypeName(int type)
        {
            Dictionary<int, XingHunBasicVO> dictionary = ConfigVO<XingHunBasicVO>.Instance.GetData();
            List<KeyValuePair<int, XingHunBasicVO>> list = dictionary.Where<KeyValuePair<int, XingHunBasicVO>>(x => x.Value.StarType == type).ToList<KeyValuePair<int, XingHunBasicVO>>();
            if ((list == null) || (list.Count == 0))
            {
                return "";
            }
            return list[0].Value.StarName;
        }

        /// <summary>
        /// Returns the first colour tier whose threshold is at least value. For example, thresholds
        /// [10, 20, 30] with value 15 give 1. A value above every threshold, such as 40, falls
        /// through to 0, the same result as a null apvo.
        /// </summary>
        public static int GetAddAttrColor(XingHunAddPropertyVO apvo, int value)
        {
            if (apvo == null)
            {
                return 0;
            }
            for (int i = 0; i < apvo.AttrColorList.Count; i++)
            {
                if (apvo.AttrColorList[i] >= value)
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// Spare star souls whose Quality is among the colours currently selected in
        /// XingHunAtributeModule. A null bag gives a new empty list.
        /// </summary>
        public static List<GoodsData> GetDivideGoodsDataList()
        {
            List<GoodsData> goodsDataList = Global.Data.roleData.GoodsDataList;
            List<GoodsData> divideList = new List<GoodsData>();
            if (goodsDataList == null)
            {
                divideList = new List<GoodsData>();
                return divideList;
            }
            List<int> selectColorList = ModuleManager.Instance.GetUILogic<XingHunAtributeModule>().SelectColorList;
            for (int i = 0; i < goodsDataList.Count; i++)
            {
                GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsDataList[i].GoodsID);
                // Using < 1 is the spare test and the counterpart of Using > 0 in GetUsedXHList.
                if (((goodsDataList[i].Using < 1) && (data.Categoriy == (int)ItemCategories.XingHun)) && selectColorList.Contains(goodsDataList[i].Quality))
                {
                    divideList.Add(goodsDataList[i]);
                }
            }
            return divideList;
        }

        /// <summary>
        /// All spare star souls, passed to BagCangKuManager.SortGoodsData before they are returned,
        /// so callers receive the bag's sort order.
        /// </summary>
        public static List<GoodsData> GetXingHunGoodsDataList()
        {
            List<GoodsData> goodsDataList = Global.Data.roleData.GoodsDataList;
            List<GoodsData> spareList = new List<GoodsData>();
            if (goodsDataList == null)
            {
                spareList = new List<GoodsData>();
                return spareList;
            }
            for (int i = 0; i < goodsDataList.Count; i++)
            {
                GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsDataList[i].GoodsID);
                if ((goodsDataList[i].Using < 1) && (data.Categoriy == (int)ItemCategories.XingHun))
                {
                    spareList.Add(goodsDataList[i]);
                }
            }
            BagCangKuManager.SortGoodsData(spareList);
            return spareList;
        }

        /// <summary>
        /// Finds the unlock row whose [Min, Max] level range contains level and writes its slot
        /// count and free wash count to the ref outputs.
        /// </summary>
        public static void GetUnlockStarNum(int level, ref int unlockNum, ref int freeRefreshNum)
        {
            int rowsChecked = 0;
            Dictionary<int, XingHunUnlockVO> dictionary = ConfigVO<XingHunUnlockVO>.Instance.GetData();
            foreach (KeyValuePair<int, XingHunUnlockVO> pair in dictionary)
            {
                if ((level >= pair.Value.TInfo.Min) && (level <= pair.Value.TInfo.Max))
                {
                    unlockNum = pair.Value.UnlockNum;
                    freeRefreshNum = pair.Value.FreeFreshNum;
                    return;
                }
                rowsChecked++;
                // On the last row with no range match, a level at or above that row's Max still
                // takes its values. A level below every range, or an empty table, leaves both
                // outputs as the caller set them.
                if (rowsChecked == dictionary.Count)
                {
                    if (level >= pair.Value.TInfo.Max)
                    {
                        unlockNum = pair.Value.UnlockNum;
                        freeRefreshNum = pair.Value.FreeFreshNum;
                        return;
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// True when some unequipped piece of the same StarType has higher combat power than data.
        /// Bag items without both goods and star-soul config are skipped. A star-soul item missing
        /// its star-soul config logs an error.
        /// </summary>
        public static bool IsHaveMaxZhanLiData(GoodsData data)
        {
            // Combat power of data is computed again for each candidate inside the loop below;
            // only unequipped items of this StarType compete.
            int myStarType = ConfigVO<XingHunBasicVO>.Instance.GetData(data.GoodsID).StarType;
            List<GoodsData> goodsDataList = Global.Data.roleData.GoodsDataList;
            foreach (GoodsData bag in goodsDataList)
            {
                GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(bag.GoodsID);
                XingHunBasicVO vo = ConfigVO<XingHunBasicVO>.Instance.GetData(bag.GoodsID);
                if ((goodVO == null) || (vo == null))
                {
                    if ((goodVO != null) && (goodVO.Categoriy == (int)ItemCategories.XingHun))
                    {
                        Debug.LogError("Not Find XingHun GoodsID: " + bag.GoodsID, false, false);
                    }
                    continue;
                }
                if (((bag.Using < 1) && (goodVO.Categoriy == (int)ItemCategories.XingHun)) && (vo.StarType == myStarType))
                {
                    if (GoodsManager.GetEquipZhanLi(bag, true) > GoodsManager.GetEquipZhanLi(data, true))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Minimum level of the first unlock row whose UnlockNum equals index, or 0 when no row
        /// matches.
        /// </summary>
        public static int GetMinLv(int index)
        {
            Dictionary<int, XingHunUnlockVO> dictionary = ConfigVO<XingHunUnlockVO>.Instance.GetData();
            foreach (KeyValuePair<int, XingHunUnlockVO> pair in dictionary)
            {
                if (index == pair.Value.UnlockNum)
                {
                    return pair.Value.TInfo.Min;
                }
            }
            return 0;
        }

        /// <summary>
        /// Index of the first unlocked wash property. Both a null item and an item with every
        /// property locked return 0, the same as a real index 0.
        /// </summary>
        public static int GetUnlockAttrIndex(GoodsData data)
        {
            if (data == null)
            {
                return 0;
            }
            for (int i = 0; i < data.Star_WashProps.Count; i++)
            {
                if (!data.Star_WashProps[i].isLock)
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns the first equipped star soul that shares data's StarType, or null. The module's
        /// cached equipped list is preferred because it may differ from the live bag.
        /// </summary>
        public static GoodsData EquipSameXH(GoodsData data)
        {
            if (data == null)
            {
                return null;
            }
            XingHunAtributeModule uILogic = ModuleManager.Instance.GetUILogic<XingHunAtributeModule>();
            List<GoodsData> list = (uILogic.UsedGoodsDataList == null) ? GetUsedXHList() : uILogic.UsedGoodsDataList;
            int starType = ConfigVO<XingHunBasicVO>.Instance.GetData(data.GoodsID).StarType;
            for (int i = 0; i < list.Count; i++)
            {
                int usedStarType = ConfigVO<XingHunBasicVO>.Instance.GetData(list[i].GoodsID).StarType;
                if (starType == usedStarType)
                {
                    return list[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Only the three tabs below can show this hint. The method is true when some spare star
        /// soul has a StarType that no equipped item has, meaning it could fill a new slot without
        /// replacing anything.
        /// </summary>
        public static bool IsEmptyShowUpImage(int curTab)
        {
            if (((curTab != 0x1f41) && (curTab != 0x1f44)) && (curTab != 0x1f40))
            {
                return false;
            }
            List<int> list = new List<int>();
            XingHunAtributeModule uILogic = ModuleManager.Instance.GetUILogic<XingHunAtributeModule>();
            List<GoodsData> usedList = (uILogic.UsedGoodsDataList == null) ? GetUsedXHList() : uILogic.UsedGoodsDataList;
            for (int i = 0; i < usedList.Count; i++)
            {
                GoodsData data = usedList[i];
                int starType = ConfigVO<XingHunBasicVO>.Instance.GetData(data.GoodsID).StarType;
                list.Add(starType);
            }
            List<GoodsData> xingHunGoodsDataList = GetXingHunGoodsDataList();
            for (int j = 0; j < xingHunGoodsDataList.Count; j++)
            {
                GoodsData spareData = xingHunGoodsDataList[j];
                int spareStarType = ConfigVO<XingHunBasicVO>.Instance.GetData(spareData.GoodsID).StarType;
                if (!list.Contains(spareStarType))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Decides the upgrade arrow for one item on a given tab. Every case that does not return
        /// true breaks out and returns flag, which stays false.
        /// </summary>
        public static bool IsShowUpImage(GoodsData data, int curTab)
        {
            XingHunAtributeModule uILogic = ModuleManager.Instance.GetUILogic<XingHunAtributeModule>();
            if (uILogic == null)
            {
                return false;
            }
            if (data == null)
            {
                return false;
            }
            bool flag = false;
            switch (curTab)
            {
                case 0x1f41:
                case 0x1f44:
                    return IsHaveMaxZhanLiData(data);

                // Upgrade is possible when the item is below its max level and both the coin
                // balance and the count of uILogic.CostGoodID cover the current level's costs.
                case 0x1f42:
                {
                    long moneyByType = Global.GetMoneyByType(MoneyTypes.DoubleJinBi);
                    int totalGoodsCountByID = GoodsManager.GetTotalGoodsCountByID(uILogic.CostGoodID, false);
                    int lvUpCostDustNum = GetLvUpCostDustNum(data.Forge_level);
                    int lvUpCostCoinNum = GetLvUpCostCoinNum(data.Forge_level);
                    if (((data.Forge_level < GetXHMaxLevel(data.GoodsID)) && (moneyByType >= lvUpCostCoinNum)) && (totalGoodsCountByID >= lvUpCostDustNum))
                    {
                        return true;
                    }
                    break;
                }
                // True while the wash feature is open and free washes used are fewer than the free
                // washes granted.
                case 0x1f43:
                    if (SystemOpen.IsGongNengOpend(SystemOpenID.XMXiLian, false, false, false) && (uILogic.UsedFreeFreshNum < uILogic.FreeXiLianNum))
                    {
                        return true;
                    }
                    break;

                // Combines the checks in order: better spare of the same type, then free wash
                // available, then affordable upgrade.
                case 0x1f40:
                {
                    if (IsHaveMaxZhanLiData(data))
                    {
                        return true;
                    }
                    if (SystemOpen.IsGongNengOpend(SystemOpenID.XMXiLian, false, false, false) && (uILogic.UsedFreeFreshNum < uILogic.FreeXiLianNum))
                    {
                        return true;
                    }
                    long moneyByType = Global.GetMoneyByType(MoneyTypes.DoubleJinBi);
                    int totalGoodsCountByID = GoodsManager.GetTotalGoodsCountByID(uILogic.CostGoodID, false);
                    int lvUpCostDustNum = GetLvUpCostDustNum(data.Forge_level);
                    int lvUpCostCoinNum = GetLvUpCostCoinNum(data.Forge_level);
                    if (((data.Forge_level < GetXHMaxLevel(data.GoodsID)) && (moneyByType >= lvUpCostCoinNum)) && (totalGoodsCountByID >= lvUpCostDustNum))
                    {
                        return true;
                    }
                    break;
                }
            }
            return flag;
        }

        /// <summary>
        /// True only when an equipped item of the same StarType exists and data has strictly higher
        /// combat power. With nothing of that type equipped, the result is false.
        /// </summary>
        public static bool IsShowBagItemUp(GoodsData data)
        {
            double equipZhanLi = GoodsManager.GetEquipZhanLi(data, true);
            GoodsData goodsData = EquipSameXH(data);
            if (goodsData == null)
            {
                return false;
            }
            double equippedZhanLi = GoodsManager.GetEquipZhanLi(goodsData, true);
            return (equipZhanLi > equippedZhanLi);
        }

        /// <summary>
        /// A red point shows if any equipped item has a better spare, or if open slots exceed
        /// equipped items and a spare of a new StarType exists. The second check also depends on
        /// curTab passing IsEmptyShowUpImage's tab filter.
        /// </summary>
        public static bool IsShowRedPoint(int curTab)
        {
            XingHunAtributeModule uILogic = ModuleManager.Instance.GetUILogic<XingHunAtributeModule>();
            List<GoodsData> list = (uILogic.UsedGoodsDataList == null) ? GetUsedXHList() : uILogic.UsedGoodsDataList;
            using (List<GoodsData>.Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    GoodsData current = enumerator.Current;
                    if (IsHaveMaxZhanLiData(current))
                    {
                        return true;
                    }
                }
            }
            if ((uILogic.OpenSlotNum > list.Count) && IsEmptyShowUpImage(curTab))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Standalone form of the upgrade check used in IsShowUpImage.
        /// </summary>
        public static bool IsCanLevUp(GoodsData data)
        {
            if (data.Forge_level >= GetXHMaxLevel(data.GoodsID))
            {
                return false;
            }
            XingHunAtributeModule uILogic = ModuleManager.Instance.GetUILogic<XingHunAtributeModule>();
            long moneyByType = Global.GetMoneyByType(MoneyTypes.DoubleJinBi);
            int totalGoodsCountByID = GoodsManager.GetTotalGoodsCountByID(uILogic.CostGoodID, false);
            int lvUpCostDustNum = GetLvUpCostDustNum(data.Forge_level);
            int lvUpCostCoinNum = GetLvUpCostCoinNum(data.Forge_level);
            if ((moneyByType >= lvUpCostCoinNum) && (totalGoodsCountByID >= lvUpCostDustNum))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Worth equipping when it beats the equipped item of its type, or when a slot is free and
        /// no equipped item shares its StarType.
        /// </summary>
        public static bool IsBetterToUsed(GoodsData data)
        {
            XingHunAtributeModule uILogic = ModuleManager.Instance.GetUILogic<XingHunAtributeModule>();
            if (IsShowBagItemUp(data))
            {
                return true;
            }
            List<GoodsData> list = (uILogic.UsedGoodsDataList == null) ? GetUsedXHList() : uILogic.UsedGoodsDataList;
            if ((uILogic.OpenSlotNum > list.Count) && !IsUsedHaveType(list, data))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null inputs, or an item with no star-soul config, count as the type already being
        /// equipped. This makes IsBetterToUsed report false for such items. An empty list means no
        /// type is used.
        /// </summary>
        public static bool IsUsedHaveType(List<GoodsData> useList, GoodsData data)
        {
            if ((data == null) || (useList == null))
            {
                return true;
            }
            if (useList.Count < 1)
            {
                return false;
            }
            XingHunBasicVO basicVO = ConfigVO<XingHunBasicVO>.Instance.GetData(data.GoodsID);
            if (basicVO == null)
            {
                return true;
            }
            int starType = basicVO.StarType;
            using (List<GoodsData>.Enumerator enumerator = useList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    GoodsData current = enumerator.Current;
                    XingHunBasicVO usedBasicVO = ConfigVO<XingHunBasicVO>.Instance.GetData(current.GoodsID);
                    if (((usedBasicVO != null) && (usedBasicVO.StarType == starType)))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Per-tab red point. Unlike most helpers here, the upgrade case reads the live equipped
        /// list from GetUsedXHList instead of the module cache.
        /// </summary>
        public static bool IsShowTabRedPoint(int tab)
        {
            XingHunAtributeModule uILogic = ModuleManager.Instance.GetUILogic<XingHunAtributeModule>();
            switch (tab)
            {
                case 0x1f41:
                    return IsShowRedPoint(tab);

                case 0x1f42:
                {
                    List<GoodsData> usedXHList = GetUsedXHList();
                    // The balances are read once before the loop, so each equipped item is tested
                    // alone against the full balance, not against what remains after the others.
                    long moneyByType = Global.GetMoneyByType(MoneyTypes.DoubleJinBi);
                    int totalGoodsCountByID = GoodsManager.GetTotalGoodsCountByID(uILogic.CostGoodID, false);
                    foreach (GoodsData current in usedXHList)
                    {
                        int lvUpCostDustNum = GetLvUpCostDustNum(current.Forge_level);
                        int lvUpCostCoinNum = GetLvUpCostCoinNum(current.Forge_level);
                        if ((current.Forge_level < GetXHMaxLevel(current.GoodsID)) && ((moneyByType >= lvUpCostCoinNum) && (totalGoodsCountByID >= lvUpCostDustNum)))
                        {
                            return true;
                        }
                    }
                    return false;
                }
                // Uses != rather than <, so a used count above the granted count also shows the
                // point. With nothing equipped, no point shows.
                case 0x1f43:
                    if (GetUsedXHList().Count != 0)
                    {
                        return (uILogic.UsedFreeFreshNum != uILogic.FreeXiLianNum);
                    }
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Returns the first equipped item holding wash results that have not been saved
        /// (Star_Wash_NotSaveProps), or null when none do.
        /// </summary>
        public static GoodsData IsHaveNoSaveXiLian()
        {
            XingHunAtributeModule uILogic = ModuleManager.Instance.GetUILogic<XingHunAtributeModule>();
            List<GoodsData> list = (uILogic.UsedGoodsDataList == null) ? GetUsedXHList() : uILogic.UsedGoodsDataList;
            for (int i = 0; i < list.Count; i++)
            {
                if ((list[i].Star_Wash_NotSaveProps != null) && (list[i].Star_Wash_NotSaveProps.Count != 0))
                {
                    return list[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Sums combat power over the live equipped list. An empty list gives 0.
        /// </summary>
        public static double GetXHTotalZhanLi()
        {
            List<GoodsData> usedXHList = GetUsedXHList();
            double totalZhanLi = 0.0;
            for (int i = 0; i < usedXHList.Count; i++)
            {
                totalZhanLi += GoodsManager.GetEquipZhanLi(usedXHList[i], true);
            }
            return totalZhanLi;
        }

        /// <summary>
        /// Both quality lookups return "" when the goods has no star-soul config.
        /// </summary>
        public static string GetQualityEffect(int goodID)
        {
            XingHunBasicVO data = ConfigVO<XingHunBasicVO>.Instance.GetData(goodID);
            if (data == null)
            {
                return "";
            }
            return data.QualityEffect;
        }

        public static string GetQualityImage(int goodID)
        {
            XingHunBasicVO data = ConfigVO<XingHunBasicVO>.Instance.GetData(goodID);
            if (data == null)
            {
                return "";
            }
            return data.QualityImageSmall;
        }
    }
}
