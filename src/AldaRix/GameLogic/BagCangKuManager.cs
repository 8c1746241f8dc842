/*
 * Keeps the client-side copy of the player's bag and storage tabs, works out how many slots each
 * one holds, and sends bag and storage requests to the game server. Item lists live in static
 * state. The default bag list sits on the role data, while storage and other tabs are created
 * lazily in BagDetailDict through GetBagDetail, and GetGoodsDataListByBagType hands out the live
 * list for any type. Each stored GoodsData carries a total count that may span several slots;
 * SplitGoodsData and the slot counters turn it into per-slot pieces using the item's GridNum from
 * config. CanAddGoods and MoveConditionLimit run before a move request is sent, and the panel
 * classes set the open-storage flags that tip windows read, while OnResetData clears the shared
 * state on returning to login.
 */
using Server.Tools;
namespace AldaRix.GameLogic
{
    using Game.Hotfix.Interface;
    using AldaRix.GameCore;
    using AldaRix.GameFramework;
    using AldaRix.Network;
    using ProtoBuf.Serializers;
    using Server.Data;
    using System;
    using System.Collections.Generic;
    using ZalbeRia;

    /// <summary>
    /// 背包仓库管理类
    /// </summary>
    public class BagCangKuManager : GameFramework.LogicModuleBase
    {
        /// <summary>
        /// ShowTipView reads this to hide tip menu buttons; CangKuPanel.InitData sets it true and
        /// OnResetData sets it back to false.
        /// </summary>
        public static bool IsOpenCangKu = false;
        /// <summary>
        /// Overwritten with the panel's type each time CangKuPanel.InitData runs; OnResetData
        /// leaves it unchanged.
        /// </summary>
        public static int OpenCangKuType = BagSystemConstDefine.CANGKU_TAB_1;//在打开的面板中改变
        /// <summary>
        /// 记录子界面的各个格子的时间
        /// </summary>
        public static Dictionary<int, long> RecGridOlTimeDict = new Dictionary<int, long>();

        /// <summary>
        /// 背包仓库数据
        /// </summary>
        public static Dictionary<int, BagDetailData> BagDetailDict = new Dictionary<int, BagDetailData>();

        /// <summary>
        /// Runs on the back-to-login event so a new login starts without stale tab contents, grid
        /// times or open-storage flag; the sort cache and OpenCangKuType are not touched here.
        /// </summary>
        public override void OnResetData(BackLoginEvent backEvent)
        {
            IsOpenCangKu = false;
            BagDetailDict.Clear();
            RecGridOlTimeDict.Clear();
        }

        #region Data
        public static long GetGridOpenedTimeByType(int type)
        {
            int openTick = 0;
            // Goes through GetBagDetail, so asking for a type with no entry creates an empty one
            // and yields the OpenTick of a new BagGridData.
            openTick = GetBagDetail(type).BagInfoData.OpenTick;
            return openTick;
        }
        #endregion

        #region Method
        /// <summary>
        /// 背包中删除物品数据
        /// </summary>
        /// <param name="goodsData"></param>
        public static void RemoveGoodsData(GoodsData goodsData, int Type = BagSystemConstDefine.BAG_DEFAULT_TAB, bool bExcuteRemoveEvent = true)
        {
            // Gets the live stored list, so the removal below changes bag state directly.
            List<GoodsData> dataList = GetGoodsDataListByBagType(Type);
            // On a missing or empty list nothing is removed and no remove events fire.
            if (dataList == null || dataList.Count == 0) return;

            // The result of Remove is not checked; the events below fire whether or not the item
            // was in the list.
            dataList.Remove(goodsData);

            //移除物品事件
            if (GoodsManager.OnGoodsRemove != null)
                GoodsManager.OnGoodsRemove(goodsData);

            //添加移除物品的事件，延迟显示点
            if (bExcuteRemoveEvent)
            {
                // Passing false for bExcuteRemoveEvent skips only the scene's delayed removal
                // display; OnGoodsRemove and CheckGuoShi still run.
                GameInstance.Game.GameScene.StartExecute_RemoveGoodsDataEvent(goodsData);
            }

            GoodsManager.CheckGuoShi(goodsData.GoodsID);
        }

        /// <summary>
        /// 添加物品数据
        /// </summary>
        /// <param name="goodsData"></param>
        /// <param name="Type"></param>
        /// <param name="isNeedAutoEatLogic"></param>
        public static void AddGoodsData(GoodsData goodsData, int Type = BagSystemConstDefine.BAG_DEFAULT_TAB, bool isNeedAutoEatLogic = false)
        {
            // The list is stored state, so the item joins the bag at once as its own entry; no
            // merging with an existing stack is done here.
            List<GoodsData> dataList = GetGoodsDataListByBagType(Type);
            if (dataList == null)
                return;
            dataList.Add(goodsData);

            GameInstance.Game.GameScene.StartExecute_AddGoodsDataEvent(goodsData);

            // Skill and mount red-dot checks and CheckGuoShi are skipped while in a battle scene;
            // the material bag red dot below is set either way.
            if (!QualityManager.IsInBattleScene)
            {
                SkillUIModule jnModule = ModuleManager.Instance.GetUILogic<SkillUIModule>();
                jnModule.CheckHongDianForJiHuo(goodsData.GoodsID);
                // The upgrade red-dot check is handed to the frame event manager instead of being
                // run inline here.
                GameFramework.EventFrameManager.AddFrameEvent(jnModule.CheckHongDianForUpgrade);

                ZuoQiHotfixInterface.UpdateRed(goodsData.GoodsID);

                GoodsManager.CheckGuoShi(goodsData.GoodsID);
            }

            YueLiEntryModule.SetMaterialBagRedDotValue(Type, true);
        }

        /// <summary>
        /// Moves an item between two local lists by DB id. It either joins an unused stack with the
        /// same id and binding in the target, or moves over as its own entry with Site set to the
        /// target type.
        /// </summary>
        public static void AddGoodsData(long addGoodsDBID, int srcType, int targetType)
        {
            GoodsData removeGoodsData = null;
            GoodsData sameGoodsData = null;
            List<GoodsData> targetGoodsDataList = null;
            List<GoodsData> srcGoodsDataList = null;

            targetGoodsDataList = GetGoodsDataListByBagType(targetType);
            srcGoodsDataList = GetGoodsDataListByBagType(srcType);

            removeGoodsData = GoodsManager.GetGoodsDataByDbID(addGoodsDBID, srcType);
            // The target stack is looked up before the item leaves the source list;
            // GetSameGoodsData skips entries with Using > 0.
            sameGoodsData = GetSameGoodsData(targetGoodsDataList, removeGoodsData.GoodsID, removeGoodsData.Binding);

            #region 1.若是不能叠加则该数据存起来
            // Non-stackable items always move as separate entries, even when a matching entry
            // exists.
            if (!IsCanOverlay(removeGoodsData.GoodsID) || sameGoodsData == null)
            {
                removeGoodsData.Site = targetType;
                targetGoodsDataList.Add(removeGoodsData);
            }
            #endregion
            #region 2.若是一样则领取到这个格子中来
            else
            {
                // Counts are merged with no cap at GridNum, because stored entries hold totals and
                // the per-slot view comes from SplitGoodsData. Example: 7 in the target plus 8
                // moved gives one entry of 15, shown as 10 and 5 when GridNum is 10.
                sameGoodsData.GCount += removeGoodsData.GCount;
            }
            #endregion
            #region 3.移除原物品数据
            // In the merge branch the source object is dropped entirely; in the other branch the
            // same object now lives in the target list.
            srcGoodsDataList.Remove(removeGoodsData);
            #endregion
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 获得当前背包的使用格数
        /// </summary>
        /// <returns></returns>
        public static int GetHaveUsedGridCount(int Type = BagSystemConstDefine.BAG_DEFAULT_TAB)
        {
            // Uses the same slot rule as SplitGoodsData but counts without cloning; entries with
            // zero count, Using > 0 or no config cost no slots.
            List<GoodsData> goodsList = GetGoodsDataListByBagType(Type);
            if (goodsList == null) return 0;
            int totalHaveUsedGridCount = 0;
            for (int i = 0; i < goodsList.Count; i++)
            {
                GoodsData gd = goodsList[i];
                if (gd.GCount == 0 || gd.Using > 0) continue;
                GoodVO goodVo = FlatBufferVO<GoodVO>.Instance.GetData(gd.GoodsID);
                if (goodVo != null)
                {
                    // A stack needs ceil(GCount / GridNum) slots. Example: GCount 25 with GridNum
                    // 10 gives 2 + 1 = 3, GCount 20 gives 2 + 0 = 2, and GCount equal to GridNum
                    // gives 1.
                    totalHaveUsedGridCount += gd.GCount == goodVo.GridNum ? 1 : gd.GCount / goodVo.GridNum + (gd.GCount % goodVo.GridNum == 0 ? 0 : 1);
                }
            }
            return totalHaveUsedGridCount;
        }

        /// <summary>
        /// 是否可以叠加的物品
        /// </summary>
        public static bool IsCanOverlay(int goodsID)
        {
            GoodVO vo = FlatBufferVO<GoodVO>.Instance.GetData(goodsID);
            if (vo != null)
            {
                // An item stacks only when its config allows more than one per slot; items without
                // config count as non-stackable.
                return vo.GridNum > 1;
            }
            return false;
        }

        /// <summary>
        /// 根据物品ID获取相同的物品
        /// </summary>
        /// <param name="dataList"></param>
        /// <param name="goodsID"></param>
        /// <returns></returns>
        public static GoodsData GetSameGoodsData(List<GoodsData> dataList, int goodsID, int binding)
        {
            // Returns the first match in list order with the same id and binding that has Using <=
            // 0, so in-use entries are never merged into.
            if (dataList == null || dataList.Count == 0) return null;
            for (int i = 0; i < dataList.Count; i++)
            {
                GoodsData data = dataList[i];
                if (data.Using <= 0 && data.GoodsID == goodsID && data.Binding == binding)
                {
                    return data;
                }
            }
            return null;
        }

        /// <summary>
        /// 检查是否需要请求数据
        /// </summary>
        /// <param name="bagType"></param>
        /// <returns></returns>
        public static bool NeedGetGoodsDataList(int bagType)
        {
            // True only for types that have no entry yet. GetBagDetail creates an entry on any
            // lookup, so calling it for a type makes this return false even if no data was
            // received.
            return !BagDetailDict.ContainsKey(bagType);
        }

        public static BagDetailData GetBagDetail(int type = BagSystemConstDefine.BAG_DEFAULT_TAB)
        {
            BagDetailData detailData = null;
            // A missing type gets a stored entry with an empty list and a new BagGridData, so
            // later callers share the same objects.
            if (!BagDetailDict.TryGetValue(type, out detailData))
            {
                detailData = new BagDetailData();
                detailData.GoodsDataList = new List<GoodsData>();
                detailData.BagInfoData = new BagGridData();
                BagDetailDict.Add(type, detailData);
            }
            return detailData;
        }

        public static long GetGridOnlineTimeByType(int type)
        {
            // Returns 0 for types that were never recorded.
            if (RecGridOlTimeDict.ContainsKey(type))
            {
                return RecGridOlTimeDict[type];
            }

            return 0L;
        }

        public static void UpdateGridOnlineTimeByType(int type)
        {
            // Types without an entry are ignored, so only keys added by RecordAllGridOnlineTime
            // get refreshed.
            if (RecGridOlTimeDict.ContainsKey(type))
            {
                RecGridOlTimeDict[type] = Global.GetCorrectLocalTime();
            }
        }

        public static void RecordAllGridOnlineTime()
        {
            // Drops all per-type times and stores one current time under key 0.
            RecGridOlTimeDict.Clear();
            RecGridOlTimeDict.Add(0, Global.GetCorrectLocalTime());
        }


        #endregion

        #region 计算方法
        public static int GetOpeningNumByType(int type)
        {
            // Returns the number of slots shown as open or about to open. Example: 30 opened with
            // GridMaxSize 60 gives 31, and at 60 it stays 60.
            int openedNum = GetOpenedNumByType(type);
            // When no config row matches, GetBagSystemVoByType returns a new BagSystemVO, so the
            // comparison uses that object's GridMaxSize.
            BagSystemVO vo = GetBagSystemVoByType(type);

            if (openedNum == vo.GridMaxSize) return openedNum;
            return openedNum + 1;
        }

        public static int GetOpenedNumByType(int type = BagSystemConstDefine.BAG_DEFAULT_TAB)
        {
            int openedNum = 0;
            // Like GetGridOpenedTimeByType, this creates an empty entry for unknown types and then
            // reads the OpenNum of its new BagGridData.
            openedNum = GetBagDetail(type).BagInfoData.OpenNum;
            return openedNum;
        }

        public static int LastBagCount(int type = BagSystemConstDefine.BAG_DEFAULT_TAB)
        {
            // Plain subtraction with no clamp. Example: 40 opened and 35 used gives 5 free.
            int freeCount = GetOpenedNumByType(type) - GetUesedGridNum(type);
            return freeCount;
        }

        public static int GetUesedGridNum(int type)
        {
            int usedCount = 0;
            List<GoodsData> dataList = GetGoodsDataListByBagType(type);
            List<GoodsData> list = null;
            // Splitting turns each stored total into one entry per slot, so the count below is in
            // slots, not in GoodsData entries. Example: entries of 25 and 3 with GridNum 10 give
            // four pieces.
            list = SplitGoodsData(dataList);

            //算实际分割过后所有格子的数量
            int i = 0;
            // Counts pieces with Using <= 0; SplitGoodsData has already left out zero-count,
            // in-use and configless entries.
            while (i < list.Count)
            {
                if (list[i].Using > 0)
                {
                }
                else
                    usedCount++;

                i++;
            }
            return usedCount;
        }

        /// <summary>
        /// 根据背包类型来获取对应背包的GoodsDataList
        /// </summary>
        /// <param name="type"></param>
        /// <returns>
        /// 
        /// </returns>
        public static List<GoodsData> GetGoodsDataListByBagType(int type)
        {
            // With no role data, a new empty list is returned; it is not stored, so anything added
            // to it is lost.
            List<GoodsData> dataList = new List<GoodsData>();

            if (Global.Data == null)
            {
                return dataList;
            }

            switch (type)
            {
                // The four storage tabs, the two ids below them and any other unlisted type all
                // resolve to the stored list in BagDetailDict through GetBagDetail.
                case BagSystemConstDefine.CANGKU_TAB_1:
                case BagSystemConstDefine.CANGKU_TAB_2:
                case BagSystemConstDefine.CANGKU_TAB_3:
                case BagSystemConstDefine.CANGKU_TAB_4:
                    dataList = GetBagDetail(type).GoodsDataList;
                    break;
                case BagSystemConstDefine.BAG_DEFAULT_TAB:
                    // The default bag list is created on role data if it is missing, so this case
                    // never returns null.
                    if (Global.Data.roleData.GoodsDataList == null)
                    {
                        Global.Data.roleData.GoodsDataList = new List<GoodsData>();
                    }

                    dataList = Global.Data.roleData.GoodsDataList;
                    break;
                case 1017:
                case 1019:
                    dataList = GetBagDetail(type).GoodsDataList;
                    break;
                // These two ids return role data lists directly without creating them, so the
                // result is whatever those fields hold.
                case 8000:
                    dataList = Global.Data.roleData.UsingGemGoodsList;
                    break;
                case 8001:
                    dataList = Global.Data.roleData.UsingElementGemGoodsList;
                    break;
                default:
                    dataList = GetBagDetail(type).GoodsDataList;
                    break;
            }

            return dataList;
        }

        /// <summary>
        /// 根据id获取物品数据
        /// </summary>
        /// <param name="id">物品DBID</param>
        /// <returns>
        /// 返回物品数据
        /// </returns>
        public static GoodsData GetGoodsDataInCangKuByDBID(long id)
        {
            // Scans the storage tabs by counting from CANGKU_TAB_1 to CANGKU_TAB_4, so it relies
            // on those constants being consecutive. The first entry with a matching Id wins, and
            // null means it was found in no tab.
            for (int i = BagSystemConstDefine.CANGKU_TAB_1; i <= BagSystemConstDefine.CANGKU_TAB_4; i++)
            {
                List<GoodsData> dataList = GetGoodsDataListByBagType(i);
                if (dataList != null)
                {
                    for (int j = 0; j < dataList.Count; j++)
                    {
                        if (dataList[j].Id == id)
                            return dataList[j];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 比对GoodsData进行分割为背包中每格中物品数量的GoodsData
        /// </summary>
        /// <param name="dataList">需要分割的数据</param>
        /// <returns>返回已经分割的背包需要的数据</returns>
        public static List<GoodsData> SplitGoodsData(List<GoodsData> dataList)
        {
            Debug.Log("TDR3 SplitGoodsData");
            // A null input is returned as null, not as an empty list.
            if (dataList == null) return dataList;
            List<GoodsData> goodsDataList = new List<GoodsData>();

            #region 检测并重整数据
            for (int i = 0; i < dataList.Count; i++)
            {
                GoodsData oData = dataList[i];

                // Zero-count, in-use and configless entries produce no slots and are left out of
                // the result.
                if (oData.GCount == 0 || oData.Using > 0) continue;
                GoodVO goodVo = FlatBufferVO<GoodVO>.Instance.GetData(oData.GoodsID);
                if (goodVo == null) continue;

                // Example: GCount 25 with GridNum 10 gives 3 slots, sliced below into 10, 10 and
                // 5; GCount 20 gives 2 slots of 10 each.
                int gridNumber = oData.GCount == goodVo.GridNum ? 1 : oData.GCount / goodVo.GridNum + (oData.GCount % goodVo.GridNum == 0 ? 0 : 1);
                for (int j = 0; j < gridNumber; j++)
                {
                    // Each slot is a clone, so changing a piece leaves the stored entry unchanged;
                    // IsNewGood is copied onto the clone again.
                    GoodsData goodsData = oData.Clone();
                    goodsData.IsNewGood = oData.IsNewGood;
                    if (j == gridNumber - 1)
                    {
                        // The last slot takes the remainder, or a full GridNum when the count
                        // divides evenly.
                        goodsData.GCount = (oData.GCount % goodVo.GridNum == 0 ? goodVo.GridNum : oData.GCount % goodVo.GridNum);
                    }
                    else
                    {
                        goodsData.GCount = goodVo.GridNum;
                    }

                    goodsDataList.Add(goodsData);
                }
            }
            #endregion

            return goodsDataList;
        }

        /// <summary>
        /// 比对GoodsData进行分割为背包中每格中物品数量的GoodsData
        /// </summary>
        /// <param name="data">需要分割的数据</param>
        /// <returns>返回已经分割的背包需要的数据</returns>
        public static List<GoodsData> SplitGoodsData(GoodsData data)
        {
            List<GoodsData> goodsDataList = new List<GoodsData>();
            {
                #region 检测并重整数据

                // Single-item form of the list overload. It returns an empty list, not null, for
                // zero-count, in-use or configless items, and it does not copy IsNewGood again
                // after cloning.
                if (data.GCount == 0 || data.Using > 0) return goodsDataList;
                GoodVO goodVo = FlatBufferVO<GoodVO>.Instance.GetData(data.GoodsID);
                if (goodVo == null) return goodsDataList;

                // Example: GCount 12 with GridNum 5 gives 2 + 1 = 3 slots holding 5, 5 and 2.
                int gridNumber = data.GCount == goodVo.GridNum ? 1 : data.GCount / goodVo.GridNum + (data.GCount % goodVo.GridNum == 0 ? 0 : 1);
                for (int j = 0; j < gridNumber; j++)
                {
                    GoodsData goodsData = new GoodsData();

                    goodsData = data.Clone();
                    if (j == gridNumber - 1)
                    {
                        goodsData.GCount = (data.GCount % goodVo.GridNum == 0 ? goodVo.GridNum : data.GCount % goodVo.GridNum);
                    }
                    else
                    {
                        goodsData.GCount = goodVo.GridNum;
                    }

                    goodsDataList.Add(goodsData);
                }
                #endregion
                return goodsDataList;
            }
        }

        /// <summary>
        /// Convenience wrapper; the result holds cloned slot pieces, not the stored entries.
        /// </summary>
        public static List<GoodsData> GetSplitGoodsDataList(int type)
        {
            List<GoodsData> list = GetGoodsDataListByBagType(type);
            return SplitGoodsData(list);
        }

        #endregion

        /// <summary>
        /// Sorts in place by higher SortIndex first, then higher item ID, then lower Binding. Two
        /// equipment, XingHun or WingSkill items then compare by higher nIdentified and higher
        /// combat power, and any remaining tie goes by larger count. Null and single-element lists
        /// return at once.
        /// </summary>
        public static void SortGoodsData(List<GoodsData> datas)
        {
            if (datas == null || datas.Count == 1)
                return;

            // Cleared before and after the sort, so combat values are computed at most once per
            // item Id within one sort and never reused across sorts.
            dictTempSortGoodCombat.Clear();

            datas.Sort((gd1, gd2) =>
            {
                GoodVO goodVo = FlatBufferVO<GoodVO>.Instance.GetData(gd1.GoodsID);
                GoodVO goodVo2 = FlatBufferVO<GoodVO>.Instance.GetData(gd2.GoodsID);

                if (goodVo.SortIndex != goodVo2.SortIndex)
                {
                    return goodVo2.SortIndex - goodVo.SortIndex;
                }

                if (goodVo.ID != goodVo2.ID)
                {
                    return goodVo2.ID - goodVo.ID;
                }

                if (gd1.Binding != gd2.Binding)
                {
                    return gd1.Binding - gd2.Binding;
                }

                //装备战力比较
                TipsType gdTT = GoodsManager.GetShowTipType(gd1.GoodsID);
                TipsType gd2TT = GoodsManager.GetShowTipType(gd2.GoodsID);

                // The combat comparison applies only when both items share one of these three tip
                // types; mixed pairs fall through to the count comparison.
                if (gdTT == TipsType.Equip && gd2TT == TipsType.Equip || gdTT == TipsType.XingHun && gd2TT == TipsType.XingHun ||
                    gdTT == TipsType.WingSkill && gd2TT == TipsType.WingSkill)
                {
                    if (gd1.nIdentified != gd2.nIdentified)
                    {
                        return gd2.nIdentified - gd1.nIdentified;
                    }

                    return GetTempDictEquipZhanLi(gd2) - GetTempDictEquipZhanLi(gd1);
                }

                if (gd2.GCount != gd1.GCount)
                {
                    return gd2.GCount - gd1.GCount;
                }

                // Ties return 0; the sort is not stable, so the order of equal items is not kept.
                return 0;
            });

            dictTempSortGoodCombat.Clear();
        }

        /// <summary>
        /// Returns combat power for the sort, cached in dictTempSortGoodCombat by item Id; the
        /// value from GetEquipZhanLi is cast to int.
        /// </summary>
        public static int GetTempDictEquipZhanLi(GoodsData gd)
        {
            if (gd == null)
            {
                return 0;
            }

            int zhanLi;
            if (!dictTempSortGoodCombat.TryGetValue(gd.Id, out zhanLi))
            {
                zhanLi = (int)GoodsManager.GetEquipZhanLi(gd, true);
                dictTempSortGoodCombat[gd.Id] = zhanLi;
            }

            return zhanLi;
        }

        /// <summary>
        /// Holds values only during one SortGoodsData call, which clears it at both ends.
        /// </summary>
        public static Dictionary<long, int> dictTempSortGoodCombat = new Dictionary<long, int>();

        public static BagSystemVO GetBagSystemVoByType(int type)
        {
            // Linear scan over all config rows, returning the first whose BagType matches; with no
            // match, a new BagSystemVO is returned instead of null.
            Dictionary<int, BagSystemVO> dict = ConfigVO<BagSystemVO>.Instance.GetData();

            var iter = dict.GetEnumerator();
            while (iter.MoveNext())
            {
                BagSystemVO vo = iter.Current.Value;
                int bagType = vo.BagType;
                if (bagType == type)
                {
                    return vo;
                }
            }

            return new BagSystemVO();
        }

        #region 物品移动
        /// <summary>
        /// 把物品移动到仓库
        /// </summary>
        /// <param name="gd">物品数据</param>
        /// <param name="count">数量</param>
        /// <param name="tarBagType">目标仓库类型</param>
        public static void MoveGoodsToCangKu(GoodsData gd, int count, int tarBagType)
        {
            // Rejects a null item or a count larger than the stack; the capacity check below uses
            // the whole stack count, not count.
            if (gd == null || count > gd.GCount)
            {
                return;
            }

            GoodVO gdVO = FlatBufferVO<GoodVO>.Instance.GetData(gd.GoodsID);

            if (gdVO != null)
            {
                // Items whose config has IsStore at 0 or below show a hint and are not sent; items
                // with no config are ignored without a hint.
                if (gdVO.IsStore > 0)
                {
                    if (CanAddGoods(gd, tarBagType))
                    {
                        Debug.LogError("移动物品到仓库2 | " + gd.GoodsID + " | " + gd.GCount);
                        // Only a request is sent; this method changes no local list.
                        SpriteMoveGoods(gd.Site, tarBagType, count, gd.Id);
                    }
                }
                else
                {
                    Super.HintMainText("Bag_NoStoreMessage");
                }
            }
        }

        /// <summary>
        /// 把物品转移到背包板格
        /// </summary>
        /// <param name="gd">物品数据</param>
        /// <param name="count">数量</param>
        /// <param name="targetBagType">目标背包类型</param>
        public static void MoveGoodsToBag(GoodsData gd, int count, int targetBagType = BagSystemConstDefine.BAG_DEFAULT_TAB)
        {
            if (gd == null || count > gd.GCount)
            {
                return;
            }

            if (CanAddGoods(gd, targetBagType))
            {
                // Only items whose Site is one of the four storage tabs are sent; an item from any
                // other site does nothing.
                switch (gd.Site)
                {
                    case BagSystemConstDefine.CANGKU_TAB_1:
                    case BagSystemConstDefine.CANGKU_TAB_2:
                    case BagSystemConstDefine.CANGKU_TAB_3:
                    case BagSystemConstDefine.CANGKU_TAB_4:
                        Debug.LogError("移动物品到背包3 | " + gd.GoodsID + " | " + gd.GCount);
                        SpriteMoveGoods(gd.Site, targetBagType, count, gd.Id);
                        break;
                }
            }
        }

        /// <summary>
        /// Checks whether the whole of gd fits in the target bag and shows the GridHasFull tip when
        /// it does not, so callers only need the result.
        /// </summary>
        public static bool CanAddGoods(GoodsData gd, int targetBagType = BagSystemConstDefine.BAG_DEFAULT_TAB)
        {
            List<GoodsData> targetGoodDataList = GetGoodsDataListByBagType(targetBagType);
            // A null target list counts as room available.
            if (targetGoodDataList == null)
            {
                return true;
            }

            Debug.LogError("CanAddGoods1 | " + targetBagType);
            int meritGoodsGridNum = GoodVOLogic.GetGoodsGridNumByID(gd.GoodsID);       //获取叠加数
            int usedGridNum = GetUesedGridNum(targetBagType);                          //背包已使用格子数
            int openedGridNum = GetOpenedNumByType(targetBagType);                     //背包已开启格子数
            // Unlike the list overload, this lookup does not filter out entries with Using > 0.
            GoodsData firstMeritGoodsData = targetGoodDataList.Find(x => x.GoodsID == gd.GoodsID && x.Binding == gd.Binding); //目标背包第一个同类型物品.

            if(firstMeritGoodsData != null)
                Debug.LogError("CanAddGoods1 | " + firstMeritGoodsData.GCount);

            //是否存在同类型物品
            //待添加物品计入背包格数
            if (firstMeritGoodsData != null && firstMeritGoodsData.GoodsID == gd.GoodsID && firstMeritGoodsData.Binding == gd.Binding)
            {
                int curCount = firstMeritGoodsData.GCount;//背包中的当前数量,非格子数
                int afterCount = firstMeritGoodsData.GCount + gd.GCount;//添加物品之后的数量
                // In this formula a count below the per-slot limit counts as one slot, and so does
                // a zero count.
                int grid1 = curCount / meritGoodsGridNum == 0 ? 1 : curCount / meritGoodsGridNum + (curCount % meritGoodsGridNum == 0 ? 0 : 1);
                int grid2 = afterCount / meritGoodsGridNum == 0 ? 1 : afterCount / meritGoodsGridNum + (afterCount % meritGoodsGridNum == 0 ? 0 : 1);
                // Only the extra slots from growing the existing stack are charged. With curCount
                // 7, adding 5, and GridNum 10, grid1 is 1 and grid2 is 2, so one free slot is
                // needed. The category limit is checked here for every bag type, and below for the
                // storage tabs.
                if (openedGridNum - usedGridNum - (grid2 - grid1) < 0 || !MoveConditionLimit(gd, targetBagType))
                {
                    Super.ShowTextTipMessage(Global.GetLang("GridHasFull"));
                    return false;
                }
                return true;
            }
            else
            {
                //计算转移物品加上背包已有使用格子是否超过总格子数
                int gridNum = gd.GCount / meritGoodsGridNum == 0 ? 1 : gd.GCount / meritGoodsGridNum + (gd.GCount % meritGoodsGridNum == 0 ? 0 : 1);
                // Because of short-circuiting, MoveConditionLimit and its own hint run only when
                // the slots fit and the target is a storage tab.
                if (gridNum + usedGridNum > openedGridNum || targetBagType >= BagSystemConstDefine.CANGKU_TAB_1 && targetBagType <= BagSystemConstDefine.CANGKU_TAB_4 && !MoveConditionLimit(gd, targetBagType))
                {
                    Super.ShowTextTipMessage(Global.GetLang("GridHasFull"));
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Among entries with the same id and binding, returns the one with the smallest count not
        /// above gridNum, taking the later one on ties. Example: gridNum 10 with counts 8, 3, 3
        /// returns the second 3; if no count is at or below gridNum, the result is null.
        /// </summary>
        public static GoodsData GetLeastData(List<GoodsData> dataList, GoodsData gd, int gridNum)
        {
            int gCount = gridNum;
            GoodsData goods = null;
            for (int i = 0; i < dataList.Count; i++)
            {
                if (dataList[i].GoodsID == gd.GoodsID && dataList[i].Binding == gd.Binding)
                {
                    if ((dataList[i].GCount) <= gCount)
                    {
                        gCount = dataList[i].GCount;
                        goods = dataList[i];
                    }
                }
            }

            return goods;
        }
         
        /// <summary>
        /// Batch capacity check that shows no tip. An item without a matching unused stack costs
        /// one slot whatever its count. An item with one costs only the extra slots from growing
        /// that stack, each measured against the stack's stored count alone rather than after
        /// earlier items in the batch.
        /// </summary>
        public static bool CanAddGoods(List<GoodsData> addDataList, int targetBagType)
        {
            List<GoodsData> targetGoodDataList = GetGoodsDataListByBagType(targetBagType);
            if (targetGoodDataList == null)
            {
                return true;
            }

            int usedGridNum = GetUesedGridNum(targetBagType);                          //背包已使用格子数
            int openedGridNum = GetOpenedNumByType(targetBagType);                     //背包已开启格子数

            int needGridNum = 0;

            for (int i = 0; i < addDataList.Count; i++)
            {
                GoodsData data = addDataList[i];
                int meritGoodsGridNum = GoodVOLogic.GetGoodsGridNumByID(data.GoodsID);       //获取叠加数
                
                GoodsData firstMeritGoodsData = targetGoodDataList.Find(x => x.Using <= 0 && x.GoodsID == data.GoodsID && x.Binding == data.Binding); //目标背包第一个同类型物品

                //是否存在同类型物品
                //待添加物品计入背包格数
                if (firstMeritGoodsData != null)
                {
                    int curCount = firstMeritGoodsData.GCount;//背包中的当前数量,非格子数
                    int afterCount = data.GCount + firstMeritGoodsData.GCount;//添加物品之后的数量
                    int grid1 = curCount / meritGoodsGridNum == 0 ? 1 : curCount / meritGoodsGridNum + (curCount % meritGoodsGridNum == 0 ? 0 : 1);
                    int grid2 = afterCount / meritGoodsGridNum == 0 ? 1 : afterCount / meritGoodsGridNum + (afterCount % meritGoodsGridNum == 0 ? 0 : 1);
                    // Example: a stack of 7, adding 5, with limit 10 gives grid1 1 and grid2 2, so
                    // one more slot is needed.
                    needGridNum += grid2 - grid1;
                }
                else
                {
                    needGridNum += 1;
                }
            }

            // Fails only when the needed slots exceed the free ones. Example: with 40 opened and
            // 37 used, needing 3 is allowed and needing 4 is refused.
            if (openedGridNum - usedGridNum - needGridNum < 0)
                return false;

            return true;
        }

        /// <summary>
        /// 背包检测物品限制条件
        /// </summary>
        /// <param name="data"></param>
        /// <param name="bagType"></param>
        /// <returns></returns>
        public static bool MoveConditionLimit(GoodsData data, int bagType)
        {
            // Defaults to false, so any bag type not listed below refuses the move.
            bool isCanMove = false;
            switch (bagType)
            {
                case BagSystemConstDefine.BAG_DEFAULT_TAB:
                    isCanMove = true;
                    break;
                case BagSystemConstDefine.CANGKU_TAB_1:
                case BagSystemConstDefine.CANGKU_TAB_2:
                case BagSystemConstDefine.CANGKU_TAB_3:
                case BagSystemConstDefine.CANGKU_TAB_4:
                    GoodVO gvo = FlatBufferVO<GoodVO>.Instance.GetData(data.GoodsID);
                    if (gvo != null)
                    {
                        // Storage tabs refuse items whose config Categoriy is 50 and show a hint;
                        // items with no config are refused without a hint.
                        if (50 != gvo.Categoriy)
                        {
                            isCanMove = true;
                        }
                        else
                        {
                            Super.HintMainText(Global.GetLang("STR_101865"));
                        }
                    }
                    break;
            }

            return isCanMove;
        }

        #endregion

        #region 网络通讯

        /// <summary>
        /// 仓库物品全部转移到背包
        /// </summary>
        public static void SendMoveCangKuToBagAll(int src, int dest)
        {
            // Each send method here returns silently when not in game; this one asks the server to
            // move every item from src to dest.
            if (!Global.Data.PlayGame) return;
            MsgBagGoodsMoveAll req = new MsgBagGoodsMoveAll();
            req.m_src_type = src;
            req.m_dest_type = dest;
            TCPClient client = GameInstance.Game.GameClient;
            // The message is serialized and wrapped, together with the command id, in an out
            // packet taken from the client's pool.
            byte[] packetBytes = DataHelper.ObjectToBytes<MsgBagGoodsMoveAll>(req);
            GameInstance.Game.GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, packetBytes, 0, packetBytes.Length, (ushort)TCPGameServerCmds.CMD_SPR_BAG_MOVE_ALLGOODS));
        }


        /// <summary>
        /// 请求下仓库的数据
        /// </summary>
        /// <param name="tabIndex"></param>
        public static void SendRequestCangKuData(int tabIndex)
        {
            // Requests one tab's contents; NeedGetGoodsDataList tells whether a type already has
            // an entry.
            if (!Global.Data.PlayGame) return;
            TCPClient client = GameInstance.Game.GameClient;
            Server.Data.MsgBagGoodsDataReq gdReq = new MsgBagGoodsDataReq();
            gdReq.m_type = tabIndex;
            byte[] packetBytes = DataHelperEx.ObjectToBytes<Server.Data.MsgBagGoodsDataReq>(gdReq);
            GameInstance.Game.GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, packetBytes, 0, packetBytes.Length, (ushort)TCPGameServerCmds.CMD_SPR_BAG_GET_GOODS));
        }

        /// <summary>
        /// 解锁仓库
        /// </summary>
        /// <param name="id">仓库界面索引ID</param>
        public static void SendUnLockCangKu(int id)
        {
            // Asks the server to unlock the storage page with this id; no local state changes
            // here.
            if (!Global.Data.PlayGame) return;
            TCPClient client = GameInstance.Game.GameClient;
            MsgBagUnlockReq req = new MsgBagUnlockReq();
            req.m_type = id;
            byte[] reqBytes = DataHelper.ObjectToBytes<MsgBagUnlockReq>(req);
            Debug.LogError("SendUnLockCangKu " + id);
            GameInstance.Game.GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, reqBytes, 0, reqBytes.Length, (ushort)TCPGameServerCmds.CMD_SPR_BAG_UNLOCK));
        }

        /// <summary>
        /// 发送放入物品到背包协议
        /// </summary>
        /// <param name="srcBagType">src bag type</param>
        /// <param name="destBagType">dest bag type</param>
        /// <param name="count">数量</param>
        /// <param name="dbID">物品唯一ID</param>
        public static void SpriteMoveGoods(int srcBagType, int destBagType, int count, long dbID)
        {
            // Both move methods share this request; count and dbID go to the server as given, and
            // local lists are not changed.
            if (!Global.Data.PlayGame)
            {
                return;
            }

            TCPClient client = GameInstance.Game.GameClient;
            Debug.LogWarning("发送放入物品消息 : " + Time.milliseconds);
            Server.Data.MsgBagGoodsMoveReq gdReq = new Server.Data.MsgBagGoodsMoveReq();
            gdReq.m_src_type = srcBagType;
            gdReq.m_dest_type = destBagType;
            gdReq.m_goodsCount = count;
            gdReq.m_goodsDbId = dbID;
            byte[] packetBytes = DataHelperEx.ObjectToBytes<Server.Data.MsgBagGoodsMoveReq>(gdReq);
            GameInstance.Game.GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, packetBytes, 0, packetBytes.Length, (ushort)TCPGameServerCmds.CMD_SPR_BAG_MOVE_GOODS));
        }

        /// <summary>
        /// Sends the storage access setting together with the current role id.
        /// </summary>
        public static void SendSetAccessSetting(byte value)
        {
            if (!Global.Data.PlayGame) return;
            Debug.LogError("设置仓库存取方式");
            Server.Data.BagAccessSettingReq bagAccessSettingReq = new Server.Data.BagAccessSettingReq();
            bagAccessSettingReq.roleID = Global.Data.RoleID;
            bagAccessSettingReq.set = value;
            byte[] packetBytes = DataHelper.ObjectToBytes<Server.Data.BagAccessSettingReq>(bagAccessSettingReq);
            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, packetBytes, 0, packetBytes.Length, (int)TCPGameServerCmds.CMD_SPR_BAGACCESSSETTING);
            GameInstance.Game.GameClient.SendData(packet);
        }
        #endregion

        #region 仓库界面

        /// <summary>
        /// Opens the matching tip window for an item and reports through isEquip whether it was
        /// handled as equipment; types other than the three handled open nothing and leave isEquip
        /// false.
        /// </summary>
        public static void ShowTipView(GoodsData data, out bool isEquip)
        {
            isEquip = false;

            GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(data.GoodsID);
            TipsType tipT = GoodsManager.GetShowTipType(data.GoodsID);
            if (tipT == TipsType.Equip)
            {
                isEquip = true;

                // Both branches build the same equip tip; IsSmallTop only decides whether the
                // extra argument 1 goes to SafeOpenWindow.
                if (GoodsManager.IsSmallTop(data))
                {
                    UIViewManager.Instance.SafeOpenWindow(UIViewID.EquipTip, viewm =>
                    {
                        EquipTipView view = viewm as EquipTipView;
                        view.Init(data, GoodsOwnerTypes.SelfBag, UIViewID.Bag, null);

                        view.MainWindow.transformPosition = new Vector2(305, 0);

                        Debug.LogError("隐藏菜单  " + IsOpenCangKu.ToString());
                        // The tip's menu buttons are hidden while a storage panel is open.
                        if (IsOpenCangKu) view.HideMenuBtn();

                    }, true, 1);
                }
                else
                {
                    UIViewManager.Instance.SafeOpenWindow(UIViewID.EquipTip, viewm =>
                    {
                        EquipTipView view = viewm as EquipTipView;
                        view.Init(data, GoodsOwnerTypes.SelfBag, UIViewID.Bag, null);

                        view.MainWindow.transformPosition = new Vector2(305, 0);

                        Debug.LogError("隐藏菜单  " + IsOpenCangKu.ToString());
                        if (IsOpenCangKu) view.HideMenuBtn();

                    }, true);
                }
            }
            else if (tipT == TipsType.Good)
            {
                isEquip = false;

                UIViewManager.Instance.SafeOpenWindow(UIViewID.GoodTip, viewT =>
                {
                    GoodTipView goodView = (GoodTipView)viewT;
                    goodView.Init(data, GoodsOwnerTypes.SelfBag, UIViewID.Bag);

                    goodView.MainWindow.transformPosition = new Vector2(305, 0);

                    Debug.LogError("隐藏菜单  " + IsOpenCangKu.ToString());
                    if (IsOpenCangKu) goodView.HideMenuBtn();

                }, true);
            }
            else if (tipT == TipsType.WingSkill)
            {
                isEquip = false;
                // Wing skill items go to the hotfix interface with the OtherRole owner type
                // instead of a window opened here.
                WingHotfixGameInterface.Init(data, GoodsOwnerTypes.OtherRole, false);
            }
        }

        /// <summary>
        /// Sends a reset request for bag type src.
        /// </summary>
        public static void SendCMD_SPR_BAG_RESET(int src)
        {
            if (!Global.Data.PlayGame) return;
            MsgBagResetReq req = new MsgBagResetReq();
            req.m_type = src;
            TCPClient client = GameInstance.Game.GameClient;
            byte[] packetBytes = DataHelper.ObjectToBytes<MsgBagResetReq>(req);
            GameInstance.Game.GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, packetBytes, 0, packetBytes.Length, (ushort)TCPGameServerCmds.CMD_SPR_BAG_RESET));
        }

        #endregion
    }


    /// <summary>
    /// 背包面板管理
    /// </summary>
    public class BagPanel : BagBasicPanel
    {
        /// <summary>
        /// 初始化
        /// </summary>
        public override void InitData(int type)
        {
            // Defers entirely to the base panel.
            base.InitData(type);
        } 
    }

    /// <summary>
    /// 仓库面板
    /// </summary>
    public class CangKuPanel : BagBasicPanel
    {
        public int mCurTabIndex = 0;
        public int mLastPageIndex = 1;
        public int mPageIndex = 1;
        /// <summary>
        /// Besides the base setup, records this panel's type as the open storage type and raises
        /// the flag that tip views check.
        /// </summary>
        public override void InitData(int type)
        {
            base.InitData(type);
            BagCangKuManager.OpenCangKuType = type;
            BagCangKuManager.IsOpenCangKu = true;
        }

        public void OnGainAllBtnClick()
        {
            // Reads the live stored list for this panel's type.
            List<GoodsData> datas = BagCangKuManager.GetGoodsDataListByBagType(mType);
            if (datas == null || !(datas.Count > 0))   //如果仓库的物品为0就提示
            {
                Super.HintMainText("CangKuEmpty");
                return;
            }

            int usedNum = BagCangKuManager.GetUesedGridNum(mType);
            // Uses the batch check against the default bag; on failure only the GetAllGoods hint
            // is shown.
            if (!BagCangKuManager.CanAddGoods(datas, BagSystemConstDefine.BAG_DEFAULT_TAB))
            {
                Super.HintMainText("GetAllGoods");
                return;
            }

            Debug.LogError("一键领取所有  " + usedNum);
            // When this tab has 10 or more used slots, a confirm box is shown first and the
            // request is sent only on confirm.
            if (usedNum >= 10)
            {
                Action<MessageBoxView> cancelCallback = (MessageBoxView messageBoxView) =>
                {
                    messageBoxView.CloseWindow();
                };
                Action<MessageBoxView> confirmCallback = (MessageBoxView messageBoxView) =>
                {
                    Debug.LogError("一键领取所有1  " + mCurTabIndex);
                    // The request uses mCurTabIndex as its source, while the checks above use
                    // mType.
                    BagCangKuManager.SendMoveCangKuToBagAll(mCurTabIndex, BagSystemConstDefine.BAG_DEFAULT_TAB);
                    messageBoxView.CloseWindow();
                };
                MessageBoxView.ShowMessageBox(Global.GetLang("GetOutAllTip"), Global.GetLang("STR_101243"), cancelCallback, Global.GetLang("STR_101244"), confirmCallback);
            }
            else           //否则直接领取
            {
                Debug.LogError("一键领取所有2  " + mCurTabIndex);
                BagCangKuManager.SendMoveCangKuToBagAll(mCurTabIndex, BagSystemConstDefine.BAG_DEFAULT_TAB);
            }
        }
    }
}
