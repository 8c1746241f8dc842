/*
 * Builds lookup maps over the suit tables and answers queries from them. Init must run before any
 * getter, because each getter reads a static map that Init creates. Init groups suit rows by
 * SuitGroupID, then orders each group's level buckets by ascending EquipLv in two index-aligned
 * lists, and separately groups quenching rows by SuitGroupID.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 套装配置帮助类
    /// </summary>
    public class EquipSuitConfigHelper
    {
        /// <summary>
        /// 装备组ID -><装备等级,套装信息>
        /// </summary>
        public static Dictionary<int, List<EquipSuitConfigVO>> SuitConfigMap;

        /// <summary>
        /// 装备组ID -> 装备等级-> 套装效果
        /// </summary>
        public static Dictionary<int, List<List<EquipSuitConfigVO>>> SuitEffectMap;

        /// <summary>
        /// 装备组ID -> X级后可激活崔炼等级
        /// </summary>
        public static Dictionary<int, List<SuitCuiLianVO>> SuitCuiLianMap;


        /// <summary>
        /// Rebuilds every map from scratch, replacing whatever an earlier call produced.
        /// </summary>
        public static void Init()
        {
            SuitEffectMap = new Dictionary<int, List<List<EquipSuitConfigVO>>>();
            SuitConfigMap = new Dictionary<int, List<EquipSuitConfigVO>>();
            // Temporary index: SuitGroupID, then EquipLv, then every row at that level.
            Dictionary<int, Dictionary<int, List<EquipSuitConfigVO>>> _dic = new Dictionary<int, Dictionary<int, List<EquipSuitConfigVO>>>();
            Dictionary<int, EquipSuitConfigVO>.Enumerator iter = FlatBufferVO<EquipSuitConfigVO>.Instance.GetData("").GetEnumerator();
            while (iter.MoveNext())
            {
                EquipSuitConfigVO v = iter.Current.Value;
                Dictionary<int, List<EquipSuitConfigVO>> lvMap;
                if (!_dic.TryGetValue(v.SuitGroupID, out lvMap))
                {
                    lvMap = new Dictionary<int, List<EquipSuitConfigVO>>(20);
                    _dic.Add(v.SuitGroupID, lvMap);
                }
                List<EquipSuitConfigVO> suitList;
                if (!lvMap.TryGetValue(v.EquipLv, out suitList))
                {
                    suitList = new List<EquipSuitConfigVO>(3);
                    lvMap.Add(v.EquipLv, suitList);
                }
                suitList.Add(v);
            }

            // For each group, the level buckets are sorted into two lists that share positions:
            // one holds a single representative row per level, the other holds all rows of that
            // level.
            Dictionary<int, Dictionary<int, List<EquipSuitConfigVO>>>.Enumerator groupIter = _dic.GetEnumerator();
            while (groupIter.MoveNext())
            {
                Dictionary<int, List<EquipSuitConfigVO>> lvMap = groupIter.Current.Value;
                List<EquipSuitConfigVO> sortList = new List<EquipSuitConfigVO>(20);
                List<List<EquipSuitConfigVO>> effSortList = new List<List<EquipSuitConfigVO>>(20);
                Dictionary<int, List<EquipSuitConfigVO>>.Enumerator lvIter = lvMap.GetEnumerator();
                while (lvIter.MoveNext())
                {
                    List<EquipSuitConfigVO> tmp = lvIter.Current.Value;
                    // Each bucket has at least one row, because a bucket is only created when a
                    // row is added to it.
                    EquipSuitConfigVO vv = tmp[0]; //所有对象属性都一样 只需判断[0]
                    int i = 0;
                    // The insertion point is the first entry with a higher EquipLv, which keeps
                    // ascending order; buckets arriving as levels 3, 1, 2 end up as 1, 2, 3.
                    for (; i < sortList.Count; i++)
                    {
                        if (sortList[i].EquipLv > vv.EquipLv)
                        {
                            break;
                        }
                    }
                    sortList.Insert(i, vv);
                    // Inserting at the same index keeps effSortList aligned with sortList.
                    effSortList.Insert(i, tmp);
                }
                SuitEffectMap.Add(groupIter.Current.Key, effSortList);
                SuitConfigMap.Add(groupIter.Current.Key, sortList);
            }

            // Groups the quenching rows by SuitGroupID for GetCuiLianVo.
            SuitCuiLianMap = new Dictionary<int, List<SuitCuiLianVO>>();
            Dictionary<int, SuitCuiLianVO>.Enumerator cuiIter = ConfigVO<SuitCuiLianVO>.Instance.GetEnumerator();
            while (cuiIter.MoveNext())
            {
                SuitCuiLianVO v = cuiIter.Current.Value;
                List<SuitCuiLianVO> vlist;
                if (!SuitCuiLianMap.TryGetValue(v.SuitGroupID, out vlist))
                {
                    vlist = new List<SuitCuiLianVO>();
                    SuitCuiLianMap.Add(v.SuitGroupID, vlist);
                }
                int i = 0;
                for (; i < vlist.Count; i++)
                {
                    if (vlist[i].QuenchingLv > v.QuenchingLv)
                    {
                        break;
                    }
                }
                vlist.Add(v);
            }
        }

        /// <summary>
        /// 获取套装信息
        /// </summary>
        /// <param name="groupId">套装组别ID</param>
        /// <param name="level">装备等级</param>
        public static EquipSuitConfigVO GetSuitConfig(int groupId, int level)
        {
            // level is a position in the ascending list, not an EquipLv value. Null for an unknown
            // group.
            List<EquipSuitConfigVO> sortList;
            if (SuitConfigMap.TryGetValue(groupId, out sortList))
            {
                // A position past the end is clamped to the highest level: with three levels, 5
                // becomes index 2.
                if (level >= sortList.Count) level = sortList.Count - 1; //没找到用最大的等级的
                return sortList[level];
            }
            return null;
        }

        /// <summary>
        /// 获取套装拥有的所有等级属性
        /// </summary>
        /// <param name="groupId">套装组别ID</param>
        /// <param name="level">装备等级</param>
        public static List<EquipSuitConfigVO> GetSuitLevelEffects(int groupId, int level)
        {
            // Unlike GetSuitConfig there is no clamping; a position past the end, or an unknown
            // group, gives null.
            List<List<EquipSuitConfigVO>> effList;
            if (SuitEffectMap.TryGetValue(groupId, out effList))
            {
                if (level < effList.Count)
                    return effList[level];
            }
            return null;
        }

        /// <summary>
        /// Returns the first row of the group whose QuenchingLv equals the requested level, or null
        /// when the group is unknown, empty or has no such level.
        /// </summary>
        public static SuitCuiLianVO GetCuiLianVo(int groupId, int vCuiLianLevel)
        {
            List<SuitCuiLianVO> vlist;
            if (SuitCuiLianMap.TryGetValue(groupId, out vlist))
            {
                if (!UtilityFunctions.IsNullOrEmpty(vlist))
                {
                    SuitCuiLianVO vvo = vlist.Find(delegate(SuitCuiLianVO P)
                    {
                        return P.QuenchingLv == vCuiLianLevel;
                    });
                    return vvo;
                }
            }
            return null;
        }
    }
}
