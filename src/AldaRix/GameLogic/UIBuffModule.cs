/*
 * Static helpers that turn a unit's buff list into display groups and icon data, plus a per-role
 * countdown of buff time that the module's Update advances on each frame. GroupingBuff merges
 * buffs by their configured ShowGroupID and keeps three representatives per group: the highest
 * priority, the longest and the shortest remaining. The GetIconPath overloads read those
 * representatives to build an icon, and SortBuff orders the groups for display. Cooling entries
 * are added with AddCooling and removed by RemoveCooling or on expiry, and the display limits are
 * reloaded from config on open.
 */
namespace AldaRix.GameLogic
{
    using AldaRix.GameFramework;
    using Server.Data;
    using System;
    using System.Collections.Generic;
    using ZalbeRia;
    using PELLAREX;

    public class UIBuffModule : LogicModuleBase
    {
        /// <summary>
        /// Prefix joined with each buff's icon name to form the sprite path.
        /// </summary>
        public static string ICON_PATH = "/Game/UI/Atlas/0_20/Buff/Frames/";
        /// <summary>
        /// Defaults that InternalOpen overwrites from the SpecialPara config.
        /// </summary>
        public static int ResFlashTime = 5;
        public static int LeaderBuffMaxCount = 5;
        public static int OtherBuffMaxCount = 4;
        public static int BossBuffMaxCount = 5;
        /// <summary>
        /// Role ID mapped to its tracked buffs, each keyed by buff ID; a role is removed when its
        /// last buff goes.
        /// </summary>
        public static Dictionary<long, Dictionary<int, BuffCooling>> mBuffManager = new Dictionary<long, Dictionary<int, BuffCooling>>();
        /// <summary>
        /// Buffs found expired during Update; they are removed only after the enumeration ends,
        /// because removing them sooner would break the enumerators.
        /// </summary>
        public static List<BuffTimeOut> mTimeOutManager = new List<BuffTimeOut>();

        public static void AddCooling(long roleID, BuffData bData, Action<int> timeOut = null)
        {
            Dictionary<int, BuffCooling> dictionary = null;
            // If the role is new, its map is created with this buff; otherwise the buff is added
            // only when it is not already tracked. An existing entry is never refreshed, and
            // UpdateBuffRemain is the way to change its time.
            if (!mBuffManager.TryGetValue(roleID, out dictionary))
            {
                BuffCooling cooling = new BuffCooling();
                cooling.Data = bData;
                cooling.StartTick = Time.milliseconds;
                cooling.RemainTime = bData.RemainTime;
                cooling.TimeOutAction = timeOut;
                dictionary = new Dictionary<int, BuffCooling>();
                dictionary.Add(bData.BuffID, cooling);
                mBuffManager.Add(roleID, dictionary);
            }
            else
            {
                BuffCooling cooling = null;
                if (!dictionary.TryGetValue(bData.BuffID, out cooling))
                {
                    cooling = new BuffCooling();
                    cooling.Data = bData;
                    cooling.RemainTime = bData.RemainTime;
                    cooling.StartTick = Time.milliseconds;
                    cooling.TimeOutAction = timeOut;
                    dictionary.Add(bData.BuffID, cooling);
                }
            }
        }

        public static bool Contain(int[] arr, int item)
        {
            if ((arr != null) && (arr.Length != 0))
            {
                for (int i = 0; i < arr.Length; i++)
                {
                    if (arr[i] == item)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the index of the first group with this ID, or -1. Group ID 0 never matches, so
        /// every buff with ShowGroupID 0 gets a group of its own.
        /// </summary>
        public static int Contains(List<BuffGroupData> buffGroups, int GroupID)
        {
            if (buffGroups != null)
            {
                for (int i = 0; i < buffGroups.Count; i++)
                {
                    if ((buffGroups[i].GroupID == GroupID) && (GroupID != 0))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        public static float GetBuffRemain(long roleID, int buffID)
        {
            // A buff that is not tracked reports 0 remaining seconds.
            float remainTime = 0f;
            Dictionary<int, BuffCooling> dictionary = null;
            if (mBuffManager.TryGetValue(roleID, out dictionary))
            {
                BuffCooling cooling = null;
                if (dictionary.TryGetValue(buffID, out cooling))
                {
                    Debug.LogWarning("GetBuffRemain : " + roleID + " : " + buffID + " : " + cooling.RemainTime, false);
                    remainTime = cooling.RemainTime;
                }
            }
            return remainTime;
        }

        public static BuffDurType GetBuffDurType(BuffData bData)
        {
            if (bData != null)
            {
                BuffInfoVO bivo = ConfigBuffInfo.GetBuffInfo(bData);
                // A ClearType that includes 1 marks a buff that runs out over time; any other buff
                // is treated as lasting until it is cleared. A null buff counts as timed.
                if (Contain(bivo.ClearType, 1))
                {
                    return BuffDurType.TimeDur;
                }
                return BuffDurType.AllTime;
            }
            return BuffDurType.TimeDur;
        }

        public static void GetIconPath(BuffGroupData bgData, out string path, out int count, out long endTime, out BuffDurType durType)
        {
            path = string.Empty;
            count = 0;
            endTime = 0L;
            durType = BuffDurType.TimeDur;
            if (bgData != null)
            {
                BuffInfoVO buffInfo = ConfigBuffInfo.GetBuffInfo(bgData.PriorityBuffData);
                BuffInfoVO soonestBuffInfo = ConfigBuffInfo.GetBuffInfo(bgData.MinResTimeBuffData);
                // A lone buff shows its own icon and layer count. A group of several shows the
                // icon of the buff that ends soonest and leaves count at 0, while the end time and
                // duration type always come from the buff with the most time left.
                if (bgData.BuffList.Count == 1)
                {
                    count = GetLayerCount(bgData.PriorityBuffData, buffInfo);
                    path = ICON_PATH + buffInfo.GetBuffIcon();
                    endTime = bgData.MaxResTimeBuffData.EndMiliseconds;
                    durType = GetBuffDurType(bgData.MaxResTimeBuffData);
                }
                else
                {
                    endTime = bgData.MaxResTimeBuffData.EndMiliseconds;
                    path = ICON_PATH + soonestBuffInfo.GetBuffIcon();
                    durType = GetBuffDurType(bgData.MaxResTimeBuffData);
                }
            }
        }

        public static BuffIconInfo GetIconPath(BuffGroupData bgData)
        {
            string path;
            int count;
            long endTime;
            BuffDurType durType;
            GetIconPath(bgData, out path, out count, out endTime, out durType);
            BuffIconInfo info = new BuffIconInfo();
            info.path = path;
            info.count = count;
            info.endTime = endTime;
            info.durType = durType;
            return info;
        }

        public static void GetIconPath(BuffData bData, out string path, out int count, out long endTime, out BuffDurType durType)
        {
            path = string.Empty;
            count = 0;
            endTime = 0L;
            durType = BuffDurType.TimeDur;
            BuffInfoVO buffInfo = ConfigBuffInfo.GetBuffInfo(bData);
            if (buffInfo != null)
            {
                // Unlike the group overload, this one reports LayerCnt as it is, without the
                // PileRule 2 recount.
                count = bData.LayerCnt;
                path = ICON_PATH + buffInfo.GetBuffIcon();
                endTime = bData.EndMiliseconds;
                durType = GetBuffDurType(bData);
            }
        }

        public static void GetLeaderBuffGroupList(List<BuffGroupData> bgDataList, out List<BuffGroupData> zengList, out List<BuffGroupData> jianList)
        {
            zengList = new List<BuffGroupData>();
            jianList = new List<BuffGroupData>();
            if (bgDataList != null)
            {
                for (int i = 0; i < bgDataList.Count; i++)
                {
                    BuffInfoVO yvo = ConfigBuffInfo.GetBuffInfo(bgDataList[i].PriorityBuffData);
                    // BuffType 0 or 1 goes to zengList and 2 goes to jianList; any other type
                    // appears in neither list.
                    if ((yvo.BuffType == 1) || (yvo.BuffType == 0))
                    {
                        zengList.Add(bgDataList[i]);
                    }
                    else if (yvo.BuffType == 2)
                    {
                        jianList.Add(bgDataList[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Same split as GetLeaderBuffGroupList, but it flattens every buff of each group instead
        /// of judging a group by its priority buff, and it skips buffs with no config.
        /// </summary>
        public static void GetLeaderBuffList(List<BuffGroupData> bgDataList, out List<BuffData> zengList, out List<BuffData> JianList)
        {
            zengList = new List<BuffData>();
            JianList = new List<BuffData>();
            if (bgDataList != null)
            {
                for (int i = 0; i < bgDataList.Count; i++)
                {
                    List<BuffData> buffList = bgDataList[i].BuffList;
                    for (int j = 0; j < buffList.Count; j++)
                    {
                        BuffInfoVO yvo = ConfigBuffInfo.GetBuffInfo(buffList[j]);
                        if (yvo != null)
                        {
                            if ((yvo.BuffType == 1) || (yvo.BuffType == 0))
                            {
                                zengList.Add(buffList[j]);
                            }
                            else if (yvo.BuffType == 2)
                            {
                                JianList.Add(buffList[j]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A higher ShowPriority wins; on a tie, the buff that started earlier wins, and srcData is
        /// kept when the start times are equal.
        /// </summary>
        public static BuffData GetMaxPriorityData(BuffData srcData, BuffData tarData)
        {
            if (srcData == null)
            {
                return tarData;
            }
            if (tarData == null)
            {
                return srcData;
            }
            BuffInfoVO tarInfo = ConfigBuffInfo.GetBuffInfo(tarData);
            BuffInfoVO srcInfo = ConfigBuffInfo.GetBuffInfo(srcData);
            if (tarInfo.ShowPriority > srcInfo.ShowPriority)
            {
                return tarData;
            }
            if (tarInfo.ShowPriority == srcInfo.ShowPriority)
            {
                return ((tarData.StartTime >= srcData.StartTime) ? srcData : tarData);
            }
            return srcData;
        }

        /// <summary>
        /// A buff that does not run out on time wins outright, checking srcData first. Between two
        /// timed buffs, the one with more RemainTime wins, and ties go to srcData.
        /// </summary>
        public static BuffData GetMaxResTimeData(BuffData srcData, BuffData tarData)
        {
            if (srcData == null)
            {
                return tarData;
            }
            if (tarData == null)
            {
                return srcData;
            }
            BuffInfoVO srcInfo = ConfigBuffInfo.GetBuffInfo(srcData);
            BuffInfoVO tarInfo = ConfigBuffInfo.GetBuffInfo(tarData);
            if (!Contain(srcInfo.ClearType, 1))
            {
                return srcData;
            }
            if (!Contain(tarInfo.ClearType, 1))
            {
                return tarData;
            }
            if (srcData.RemainTime >= tarData.RemainTime)
            {
                return srcData;
            }
            return tarData;
        }

        /// <summary>
        /// Same rules as GetMaxResTimeData, except that between two timed buffs the one with less
        /// RemainTime wins.
        /// </summary>
        public static BuffData GetMinResTimeData(BuffData srcData, BuffData tarData)
        {
            if (srcData == null)
            {
                return tarData;
            }
            if (tarData == null)
            {
                return srcData;
            }
            BuffInfoVO srcInfo = ConfigBuffInfo.GetBuffInfo(srcData);
            BuffInfoVO tarInfo = ConfigBuffInfo.GetBuffInfo(tarData);
            if (!Contain(srcInfo.ClearType, 1))
            {
                return srcData;
            }
            if (!Contain(tarInfo.ClearType, 1))
            {
                return tarData;
            }
            if (srcData.RemainTime <= tarData.RemainTime)
            {
                return srcData;
            }
            return tarData;
        }

        public static int GetLayerCount(BuffData bData, BuffInfoVO bivo)
        {
            int layerCount = 0;
            // With PileRule 2, the layers are worked out from the time left. Duration is divided
            // by 1000 to match RemainTime in seconds: Duration 3000 with RemainTime 7.5 gives 7.5
            // / 3 = 2.5, truncated to 2, plus 1, so 3 layers.
            if (bivo.PileRule == 2)
            {
                layerCount = ((int) (bData.RemainTime / (bivo.Duration / 1000f))) + 1;
                return layerCount;
            }
            return bData.LayerCnt;
        }

        public static List<BuffData> GetShowBuffList(List<BuffData> buffs)
        {
            if (buffs == null)
            {
                return new List<BuffData>();
            }
            List<BuffData> list = new List<BuffData>();
            for (int i = 0; i < buffs.Count; i++)
            {
                BuffData item = buffs[i];
                BuffInfoVO yvo = ConfigBuffInfo.GetBuffInfo(item);
                if (yvo != null)
                {
                    // Only buffs whose config flags include 3 are shown; buffs without config are
                    // dropped.
                    for (int j = 0; j < yvo.flags.Length; j++)
                    {
                        if (yvo.flags[j] == 3)
                        {
                            list.Add(item);
                            break;
                        }
                    }
                }
            }
            return list;
        }

        public static List<BuffGroupData> GroupingBuff(List<BuffData> buffs)
        {
            if (buffs == null)
            {
                return new List<BuffGroupData>();
            }
            List<BuffGroupData> buffGroups = new List<BuffGroupData>();
            for (int i = 0; i < buffs.Count; i++)
            {
                BuffData item = buffs[i];
                BuffInfoVO buffInfo = ConfigBuffInfo.GetBuffInfo(item);
                if (buffInfo != null)
                {
                    // Groups keep the order in which their first buff appears, and each later buff
                    // of the same group updates the three representatives before it is added to
                    // BuffList.
                    int groupIndex = Contains(buffGroups, buffInfo.ShowGroupID);
                    if (groupIndex >= 0)
                    {
                        BuffGroupData group = buffGroups[groupIndex];
                        group.PriorityBuffData = GetMaxPriorityData(group.PriorityBuffData, item);
                        group.MaxResTimeBuffData = GetMaxResTimeData(group.MaxResTimeBuffData, item);
                        group.MinResTimeBuffData = GetMinResTimeData(group.MinResTimeBuffData, item);
                        buffGroups[groupIndex].BuffList.Add(item);
                    }
                    else
                    {
                        BuffGroupData newGroup = new BuffGroupData();
                        newGroup.GroupID = buffInfo.ShowGroupID;
                        newGroup.PriorityBuffData = item;
                        newGroup.MaxResTimeBuffData = item;
                        newGroup.MinResTimeBuffData = item;
                        newGroup.BuffList = new List<BuffData>();
                        newGroup.BuffList.Add(item);
                        buffGroups.Add(newGroup);
                    }
                }
            }
            return buffGroups;
        }

        public static void RemoveCooling(long roleID, int buffID)
        {
            Dictionary<int, BuffCooling> dictionary = null;
            if (mBuffManager.TryGetValue(roleID, out dictionary))
            {
                dictionary.Remove(buffID);
            }
            // Drops the role's map once its last buff is gone, so mBuffManager keeps no empty
            // entries.
            if ((dictionary != null) && (dictionary.Count == 0))
            {
                mBuffManager.Remove(roleID);
            }
        }

        public static void SortBuff(List<BuffGroupData> buffGroups)
        {
            if (buffGroups != null)
            {
                buffGroups.Sort(delegate (BuffGroupData x1, BuffGroupData x2)
                {
                    BuffData data1 = x1.PriorityBuffData;
                    BuffData data2 = x2.PriorityBuffData;
                    BuffInfoVO info1 = ConfigBuffInfo.GetBuffInfo(data1);
                    BuffInfoVO info2 = ConfigBuffInfo.GetBuffInfo(data2);
                    // Sorts by ShowPriority from high to low, then by StartTime from early to
                    // late.
                    if (info1.ShowPriority != info2.ShowPriority)
                    {
                        return info2.ShowPriority - info1.ShowPriority;
                    }
                    return (int) (data1.StartTime - data2.StartTime);
                });
            }
        }

        public static void UpdateBuffEndTime(BuffData bData)
        {
            // Sets the end time only once, when it is unset or non-positive; for example, a
            // RemainTime of 2.5 seconds at 10000 ms gives 12500.
            if ((bData != null) && (bData.EndMiliseconds <= 0L))
            {
                bData.EndMiliseconds = (long) (Time.milliseconds + (bData.RemainTime * 1000f));
            }
        }

        public static void UpdateBuffRemain(long roleID, BuffData bData)
        {
            if (bData != null)
            {
                Dictionary<int, BuffCooling> dictionary = null;
                if (mBuffManager.TryGetValue(roleID, out dictionary))
                {
                    BuffCooling cooling = null;
                    if (dictionary.TryGetValue(bData.BuffID, out cooling))
                    {
                        // Only the remaining time is replaced; StartTick is kept, so the next
                        // Update still subtracts the time elapsed since the last tick.
                        cooling.RemainTime = bData.RemainTime;
                    }
                }
            }
        }

        public override void Update()
        {
            // A single timestamp is used for all buffs, so every cooling entry is advanced by the
            // same frame time.
            int milliseconds = Time.milliseconds;
            using (Dictionary<long, Dictionary<int, BuffCooling>>.Enumerator enumerator = mBuffManager.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    Dictionary<int, BuffCooling> dictionary = enumerator.Current.Value;
                    using (Dictionary<int, BuffCooling>.Enumerator enumerator2 = dictionary.GetEnumerator())
                    {
                        // Every buff in each role's map is advanced on each frame.
                        while (enumerator2.MoveNext())
                        {
                            BuffCooling cooling = enumerator2.Current.Value;
                            // The time elapsed since StartTick is subtracted, and StartTick is then
                            // moved forward to the current frame.
                            cooling.RemainTime -= (milliseconds - cooling.StartTick) / 1000f;
                            cooling.StartTick = milliseconds;
                            if (cooling.RemainTime <= 0f)
                            {
                                BuffTimeOut item = new BuffTimeOut();
                                item.RoleID = enumerator.Current.Key;
                                item.BuffID = enumerator2.Current.Key;
                                mTimeOutManager.Add(item);
                                // The callback gets the buff ID and runs while both enumerators
                                // are still active, before the buff is removed.
                                if (cooling.TimeOutAction != null)
                                {
                                    cooling.TimeOutAction(cooling.Data.BuffID);
                                }
                            }
                        }
                    }
                }
            }
            for (int i = 0; i < mTimeOutManager.Count; i++)
            {
                BuffTimeOut timeOut = mTimeOutManager[i];
                Dictionary<int, BuffCooling> roleBuffs = null;
                if (mBuffManager.TryGetValue(timeOut.RoleID, out roleBuffs))
                {
                    roleBuffs.Remove(timeOut.BuffID);
                }
                if ((roleBuffs != null) && (roleBuffs.Count == 0))
                {
                    mBuffManager.Remove(timeOut.RoleID);
                }
            }
            mTimeOutManager.Clear();
        }

        protected internal override void InternalOpen(params object[] argument)
        {
            // These keys replace the default limits and flash time each time the module opens.
            ResFlashTime = UnifiedConfig.SpecialPara.GetIntData("BuffTwinkleTime");
            LeaderBuffMaxCount = UnifiedConfig.SpecialPara.GetIntData("SelfBuff");
            OtherBuffMaxCount = UnifiedConfig.SpecialPara.GetIntData("PlayerBuff");
            BossBuffMaxCount = UnifiedConfig.SpecialPara.GetIntData("BossBuff");
        }
    }
}
