/*
 * Computes the mount red-dot states and the mount power and attribute totals for the current role,
 * and forwards the ride request through the hotfix manager. Static lists cache state between
 * calls: which mounts can still be activated, which activation materials matter, and which owned
 * ids are base or higher-numbered mounts. CheckHongDianForJiHuo runs four passes in order. It
 * resets the caches when the role changes, records owned ids of 1000 and above, builds the
 * activation cache once, and then refreshes the activation, awakening and next-unlock dots. Each
 * pass raises a UI event and sets its red dot.
 */
using Framework.Hotfix;
using AldaRix.GameFramework;
using Server.Data;
using System;
using System.Collections.Generic;

namespace AldaRix.GameLogic
{
    public class ZuoQiHotfixInterface
    {
        public static int RideMessageLockTime = 0; //坐骑科普查看后隐藏的标记时间
        public static void Send_Ride(int isRide)
        {
            // Looks up the static Send_Ride of ZuoQiModule by its type and method name, and passes
            // isRide boxed inside an object array.
            HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.ZuoQiModule", "Send_Ride", new object[] { isRide });
        }

        //红点相关
        #region 坐骑红点
        public static List<int> HongDianJiHuoMaterialList = null;   //检测红点的材料，只检测激活坐骑的材料
        /// <summary>
        /// Holds every configured mount that was not owned when the cache was built. It is only
        /// rebuilt when HongDianJiHuoMaterialList is null, so the refresh pass must re-check
        /// ownership on every call.
        /// </summary>
        public static List<RideRegisterVO> HongDianHorseJiHuoList = null;  //检测红点的坐骑激活
        public static long CurrentRoleID = -1;   //当前红点的人物ID
        /// <summary>
        /// Holds positive ids for mounts below 1000 that pass the level and material checks, and
        /// negated ids for mounts whose time-limited card is owned. A non-empty list lights the
        /// activation dot.
        /// </summary>
        public static List<int> HongDianJiHuoStateDic = new List<int>(); //坐骑激活的状态列表，只有满足条件的才需要有
        /// <summary>
        /// Filled as a side effect of both ownership scans. It only takes owned ids below 1000
        /// whose exteriorid is 0, and it feeds the awakening pass.
        /// </summary>
        public static List<int> HaveBaseHorseID = new List<int>();       //已经拥有的坐骑，用于检测拥有坐骑做觉醒的红点
        public static List<int> HongDianJueXingList = new List<int>();   //坐骑觉醒的红点列表
        /// <summary>
        /// Holds every owned id of 1000 or more. Ids are added but never removed while the role
        /// stays the same.
        /// </summary>
        public static List<int> HaveNoBaseHorseID = new List<int>();         //已经拥有的坐骑，用于检测是否解锁下一个幻化
        public static List<int> HongDianJieSuoFashionList = new List<int>();   //可以解锁幻化的坐骑列表

        /// <summary>
        /// Keeps the most recent configuration list fetched while building the activation cache.
        /// </summary>
        public static List<RideRegisterVO> list = new List<RideRegisterVO>();

        /// <summary>
        /// A goodsID of 0, the default, makes CheckHongDianForJiHuo refresh the activation dot no
        /// matter which item changed.
        /// </summary>
        public static void UpdateRed(int goodsID = 0)
        {
            CheckHongDianForJiHuo(goodsID);
        }

        //红点总执行流程
        public static void CheckHongDianForJiHuo(int goodsId)
        {
            // Any exception ends the pass without a message, so the dots set later in the method
            // keep their previous state.
            try
            {
                if (Global.Data == null || Global.Data.roleData == null || !SystemOpen.IsGongNengOpend(SystemOpenID.ZuoQi, false, false, false))
                    return;

                // A role switch clears the per-role caches. Setting the material list to null
                // forces the activation cache to be rebuilt below for the new role.
                if (Global.Data.roleData.RoleID != CurrentRoleID)
                {
                    CurrentRoleID = Global.Data.roleData.RoleID;
                    HongDianJiHuoMaterialList = null;
                    HaveNoBaseHorseID.Clear();
                    HongDianJueXingList.Clear();
                    HongDianJieSuoFashionList.Clear();
                    HaveBaseHorseID.Clear();
                }

                RideData rideData = Global.Data.roleData.rideData;
                if (rideData != null && rideData.rideDataList != null)
                {
                    for (int i = 0; i < rideData.rideDataList.Count; i++)
                    {
                        // Collects owned ids of 1000 and above on every call, with duplicates
                        // skipped. The next-unlock pass later reads these ids.
                        if (rideData.rideDataList[i].id >= 1000)
                        {
                            if (!HaveNoBaseHorseID.Contains(rideData.rideDataList[i].id))
                            {
                                HaveNoBaseHorseID.Add(rideData.rideDataList[i].id);
                            }
                        }
                    }
                }

                //缓存下要检查激活的材料
                if (HongDianJiHuoMaterialList == null)
                {
                    // Both cache lists are created together here, so whenever the material list is
                    // non-null the horse list is non-null too. The refresh step depends on this.
                    HongDianJiHuoMaterialList = new List<int>();
                    HongDianHorseJiHuoList = new List<RideRegisterVO>();
                    list = ConfigVO<RideRegisterVO>.Instance.GetDataList();
                    if (list != null)
                    {
                        for (int j = 0; j < list.Count; j++)
                        {
                            bool isHave = false;
                            if (rideData != null && rideData.rideDataList != null)
                            {
                                for (int k = 0; k < rideData.rideDataList.Count; k++)
                                {
                                    //已激活
                                    if (rideData.rideDataList[k].id == list[j].ID)
                                    {

                                        // Only ids below 1000 with no exterior set count as base
                                        // mounts for awakening. Owned mounts that fail this check
                                        // are still marked as owned and skipped.
                                        if (!HaveBaseHorseID.Contains(rideData.rideDataList[k].id) && rideData.rideDataList[k].id < 1000
                                            && rideData.rideDataList[k].exteriorid == 0 /* 将精灵坐骑移除到幻化页面 */)
                                        {
                                            HaveBaseHorseID.Add(rideData.rideDataList[k].id);
                                        }

                                        isHave = true;
                                        break;
                                    }
                                }
                            }

                            //激活不检测
                            if (isHave)
                                continue;

                            //检测激活材料
                            if (list[j].Unlockitem > 0)
                                HongDianJiHuoMaterialList.Add(list[j].Unlockitem);
                            // Time-limited card items are added as activation materials, so
                            // picking up a card also triggers a refresh.
                            List<int> lists = RideTimeLimitVO.GetHorseCardsVO(list[j].ID);
                            if (lists != null)
                                HongDianJiHuoMaterialList.AddRange(lists);
                            HongDianHorseJiHuoList.Add(list[j]);
                        }
                    }
                }

                //变更了材料才需要刷新
                if (goodsId <= 0 || HongDianJiHuoMaterialList.Contains(goodsId))
                {
                    HongDianJiHuoStateDic.Clear();
                    if (HongDianHorseJiHuoList.Count > 0)
                    {
                        for (int j = 0; j < HongDianHorseJiHuoList.Count; j++)
                        {
                            bool isHave = false;
                            if (rideData != null && rideData.rideDataList != null)
                            {
                                for (int k = 0; k < rideData.rideDataList.Count; k++)
                                {
                                    //已激活
                                    if (rideData.rideDataList[k].id == HongDianHorseJiHuoList[j].ID)
                                    {

                                        if (!HaveBaseHorseID.Contains(rideData.rideDataList[k].id) && rideData.rideDataList[k].id < 1000
                                            && rideData.rideDataList[k].exteriorid == 0 /* 将精灵坐骑移除到幻化页面 */)
                                        {
                                            HaveBaseHorseID.Add(rideData.rideDataList[k].id);
                                        }

                                        isHave = true;
                                        break;
                                    }
                                }
                            }

                            //激活不检测
                            if (isHave)
                                continue;

                            //是否有坐骑卡
                            List<int> lists = RideTimeLimitVO.GetHorseCardsVO(HongDianHorseJiHuoList[j].ID);
                            if (lists != null)
                            {
                                for (int k = 0; k < lists.Count; k++)
                                {
                                    if (GoodsManager.CheckTotalGoodsCountEnough(lists[k], 1))
                                    {
                                        // An owned card is recorded as the negated mount id before
                                        // the level and material checks. A card alone is therefore
                                        // enough to light the dot, even for a mount whose level is
                                        // too low.
                                        HongDianJiHuoStateDic.Add(-HongDianHorseJiHuoList[j].ID);
                                        break;
                                    }
                                }
                            }

                            //等级不满足条件
                            if (HongDianHorseJiHuoList[j].UnlockLv > 0 && Global.Data.roleData.Level < HongDianHorseJiHuoList[j].UnlockLv)
                                continue;

                            //材料不满足条件
                            if (HongDianHorseJiHuoList[j].Unlockitem > 0
                                && !GoodsManager.CheckTotalGoodsCountEnough(HongDianHorseJiHuoList[j].Unlockitem, HongDianHorseJiHuoList[j].Unlocknum))
                                continue;

                            // Even a mount that passes the level and material checks is added only
                            // when its id is below 1000.
                            if (HongDianHorseJiHuoList[j].ID < 1000)
                                HongDianJiHuoStateDic.Add(HongDianHorseJiHuoList[j].ID);
                        }
                    }

                    UIEventCenter.Instance.Execute(EventType.HorseJiHuoRed, HongDianJiHuoStateDic);
                    RedDotModule.Instance.SetRedDotActive(RedDotId.HorseJiHuo, HongDianJiHuoStateDic.Count > 0);
                }

                //做觉醒的红点
                if (HaveBaseHorseID.Count > 0 && SystemOpen.IsGongNengOpend(SystemOpenID.ZuoQiJueXing, false, false, false))
                {
                    HongDianJueXingList.Clear();
                    // The awakening id is the base id times 1000 plus 1, so base mount 7 looks up
                    // awakening entry 7001.
                    for (int i = HaveBaseHorseID.Count - 1; i >= 0; i--)
                    {
                        RideAweakeVO data = RideAweakeVO.GetVoById(HaveBaseHorseID[i] * 1000 + 1); //找到第一个幻化id
                        if (data != null)
                        {
                            int maxNum = 0;
                            int ownNum = 0;
                            // MaterialItem entries are separated by '|', and each entry is
                            // "itemId,count". maxNum counts every non-empty entry, so an entry
                            // without exactly two parts can never be satisfied and keeps the dot
                            // off.
                            string[] itemList = data.MaterialItem.Split('|');
                            for (int j = 0; j < itemList.Length; j++)
                            {
                                if (!string.IsNullOrEmpty(itemList[j]))
                                {
                                    maxNum++;
                                    string[] item = itemList[j].Split(',');
                                    if (item.Length == 2)
                                    {
                                        // The count includes items stored in the warehouse. An id
                                        // or count that cannot be parsed falls back to 0 through
                                        // SafeToInt32.
                                        int curNum = GoodsManager.GetTotalGoodsCountByIDIncludeWarehouse(LibExt.SafeToInt32(item[0], 0));
                                        if (curNum >= LibExt.SafeToInt32(item[1], 0))
                                        {
                                            ownNum++;
                                        }
                                    }
                                }
                            }

                            // The dot appears when the base mount is owned, its first awakening is
                            // not, and every material entry is met. Example: base 7, no 7001
                            // owned, entries "301,2|302,1" with 3 and 1 in stock gives ownNum 2
                            // and maxNum 2, so 7 is added.
                            if (IsHaveZuoQi(HaveBaseHorseID[i])
                                && !IsHaveZuoQi(HaveBaseHorseID[i] * 1000 + 1)
                                && ownNum > 0 && maxNum == ownNum)
                            {
                                HongDianJueXingList.Add(HaveBaseHorseID[i]);
                            }
                        }
                    }

                    UIEventCenter.Instance.Execute(EventType.HorseJueXingRedDot, HongDianJueXingList);
                    RedDotModule.Instance.SetRedDotActive(RedDotId.HorseJueXing, HongDianJueXingList.Count > 0);
                }

                //下一个幻化红点
                if (HaveNoBaseHorseID.Count > 0)
                {
                    HongDianJieSuoFashionList.Clear();
                    if (rideData != null && rideData.rideDataList != null)
                    {
                        for (int i = 0; i < HaveNoBaseHorseID.Count; i++)
                        {
                            // The next unlock is the id plus 1, so owning 7001 but not 7002 makes
                            // the code check the materials for 7002.
                            if (IsHaveZuoQi(HaveNoBaseHorseID[i]) && !IsHaveZuoQi(HaveNoBaseHorseID[i] + 1))
                            {
                                RideAweakeVO data = RideAweakeVO.GetVoById(HaveNoBaseHorseID[i] + 1);
                                if (data != null) //配表不确定是否连续的ID
                                {
                                    int maxNum = 0;
                                    int ownNum = 0;
                                    string[] itemList = data.MaterialItem.Split('|');
                                    for (int j = 0; j < itemList.Length; j++)
                                    {
                                        if (!string.IsNullOrEmpty(itemList[j]))
                                        {
                                            maxNum++;
                                            string[] item = itemList[j].Split(',');
                                            if (item.Length == 2)
                                            {
                                                //材料数量不够，不用增加
                                                int curNum = GoodsManager.GetTotalGoodsCountByIDIncludeWarehouse(LibExt.SafeToInt32(item[0], 0));
                                                if (curNum >= LibExt.SafeToInt32(item[1], 0))
                                                {
                                                    ownNum++;
                                                }
                                            }
                                        }
                                    }
                                    // The Contains check stops duplicates from being added when
                                    // several owned ids point to the same next id.
                                    if (ownNum > 0 && maxNum == ownNum && !HongDianJieSuoFashionList.Contains(HaveNoBaseHorseID[i] + 1))
                                    {
                                        HongDianJieSuoFashionList.Add(HaveNoBaseHorseID[i] + 1);
                                    }
                                }
                            }

                            // The event and the dot are refreshed after every id in the loop. The
                            // last iteration leaves them matching the full list.
                            UIEventCenter.Instance.Execute(EventType.HorseNextNewFashionCanUnlock, HongDianJieSuoFashionList);
                            RedDotModule.Instance.SetRedDotActive(RedDotId.HorseJieSuoFashion, HongDianJieSuoFashionList.Count > 0);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        public static void UpdateShouLanRed()
        {
            // Reads roleData without a null check, unlike CheckHongDianForJiHuo, so this must only
            // run after role data exists.
            RideData mRideData = Global.Data.roleData.rideData;
            if (mRideData == null)
                return;
            List<int> stableRideList = mRideData.StableRideList;
            if (stableRideList == null)
                stableRideList = new List<int>();
            int maxZhanLiUnUse = GetMaxZhanLiUnUse(mRideData); //最大战力
            // The slot total is the sum of bought slots and system-opened slots.
            int totalWei = mRideData.CostOpenGridNum + mRideData.SysOpenGridNum; //总位置
            bool redActive = false;
            // The dot lights if any occupied slot holds a mount weaker than the strongest
            // unassigned one, or if a slot is empty and some unassigned mount has positive power.
            // Example: 3 slots, 2 assigned mounts and a best unassigned power of 500 means the
            // empty third slot lights the dot.
            for (int i = 0; i < totalWei; i++)
            {
                if (stableRideList != null && i < stableRideList.Count)
                {
                    int totalZhanLi = GetTotalZhanLi(stableRideList[i]);
                    if (totalZhanLi < maxZhanLiUnUse)
                    {
                        redActive = true;
                        break;
                    }
                }
                else
                {
                    if (maxZhanLiUnUse > 0)
                    {
                        redActive = true;
                        break;
                    }
                }
            }
            RedDotModule.Instance.SetRedDotActive(RedDotId.HorseShuoLan, redActive);
        }

        //获取最大战力
        public static int GetMaxZhanLiUnUse(RideData mRideData)
        {
            // Returns 0 with no data, which UpdateShouLanRed treats as nothing worth placing.
            if (mRideData == null || mRideData.rideDataList == null) return 0;
            List<int> stableRideList = mRideData.StableRideList;
            int maxZhanLiUnUse = 0;
            for (int i = 0; i < mRideData.rideDataList.Count; i++)
            {
                // Only ids below 1000 are candidates, and each one's power includes the awakenings
                // the role owns for it.
                if (mRideData.rideDataList[i].id >= 1000) continue; //已幻化

                if (stableRideList != null && stableRideList.Contains(mRideData.rideDataList[i].id)) continue; //驯养中
                int totalZhanLi = GetTotalZhanLi(mRideData.rideDataList[i].id);
                if (totalZhanLi > maxZhanLiUnUse)
                {
                    maxZhanLiUnUse = totalZhanLi;
                }
            }

            return maxZhanLiUnUse;
        }

        //是否拥有该坐骑
        public static bool IsHaveZuoQi(int horseID)
        {
            if (Global.Data.roleData.rideData != null && Global.Data.roleData.rideData.rideDataList != null)
            {
                foreach (RideItemData ri in Global.Data.roleData.rideData.rideDataList)
                {
                    // Entries with a positive endTick never count as owned. Time-limited mounts
                    // are ignored here even when the id matches.
                    if (ri.endTick > 0) continue;
                    if (ri.id == horseID) return true;
                }
            }
            return false;
        }

        //获取战力
        public static int GetTotalZhanLi(int baseRideID)
        {
            int zhanli = 0;
            // An id above 1000 is reduced to its base by integer division, so 7002 becomes 7.
            // Exactly 1000 is not reduced.
            if (baseRideID > 1000)
                baseRideID = baseRideID / 1000;
            RideRegisterVO rideRegister = ConfigVO<RideRegisterVO>.Instance.GetData(baseRideID);
            if (rideRegister != null)
                zhanli += rideRegister.ActiveZhanLi;
            RideData mRideData = Global.Data.roleData.rideData;
            if (mRideData == null || mRideData.rideDataList == null)
                return zhanli;
            // Adds the configured power of each owned awakening of this base, meaning ids whose
            // quotient by 1000 equals the base and whose remainder is not 0. Base 7 with 7001 and
            // 7002 owned sums ActiveZhanLi plus both awakening powers.
            for (int i = 0; i < mRideData.rideDataList.Count; i++)
            {
                if (mRideData.rideDataList[i].id < 1000) continue;  //未幻化
                if (mRideData.rideDataList[i].id % 1000 == 0) continue;  //基础id
                if ((mRideData.rideDataList[i].id / 1000) == baseRideID)
                {
                    RideAweakeVO rideAweake = ConfigVO<RideAweakeVO>.Instance.GetData(mRideData.rideDataList[i].id);
                    if (rideAweake != null)
                        zhanli += rideAweake.zhanli;
                }
            }

            return zhanli;
        }

        //获取属性
        public static Dictionary<int, double> GetTotalAttribute(int baseRideID)
        {
            // Starts from the base mount's configured attributes and then adds the attribute
            // values of each owned awakening, merging by attribute key. Unlike GetTotalZhanLi, the
            // id is not reduced first, so a base id is expected.
            Dictionary<int, double> dic = new Dictionary<int, double>();
            RideRegisterVO rideRegister = ConfigVO<RideRegisterVO>.Instance.GetData(baseRideID);
            if (rideRegister != null)
            {
                foreach (var i in rideRegister.Attribute) { dic[i.Key] = i.Value; }
            }
            RideData mRideData = Global.Data.roleData.rideData;
            if (mRideData == null || mRideData.rideDataList == null)
                return dic;
            for (int i = 0; i < mRideData.rideDataList.Count; i++)
            {
                if (mRideData.rideDataList[i].id < 1000) continue;  //未幻化
                if (mRideData.rideDataList[i].id % 1000 == 0) continue;  //基础id
                if ((mRideData.rideDataList[i].id / 1000) == baseRideID)
                {
                    RideAweakeVO rideAweake = ConfigVO<RideAweakeVO>.Instance.GetData(mRideData.rideDataList[i].id);
                    if (rideAweake != null)
                    {
                        foreach (var j in rideAweake.AttributeDict)
                        {
                            if (dic.ContainsKey(j.Key))
                                dic[j.Key] += j.Value;
                            else
                                dic[j.Key] = j.Value;
                        }
                    }
                }
            }

            return dic;
        }

        //获取坐骑卡的数量
        public static int GetRideTimeLimitNum(int rideID)
        {
            List<int> lists = RideTimeLimitVO.GetHorseCardsVO(rideID);
            if (lists == null || lists.Count == 0)
                return 0;
            // Returns the count of the first card item in list order that the role holds. Counts
            // from other cards are not added together, and the result is 0 when no card is held or
            // none are configured.
            int multi = 0;
            for (int i = 0; i < lists.Count; i++)
            {
                multi = GoodsManager.GetTotalGoodsCountByID(lists[i]);
                if (multi > 0)
                    return multi;
            }

            return 0;
        }
    }
}
