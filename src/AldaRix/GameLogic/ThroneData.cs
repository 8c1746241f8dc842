/*
 * Represents one throne: its level, its current and next upgrade rows, the maximum level of its
 * upgrade group and its list of components. UpdateData reads the level from the role's
 * shengQiData, looks up the update rows and computes the maximum level, then refreshes every
 * component. CanAdvanceThrone gates advancement on the level, on all components being unlocked, on
 * the camp's prestige level and, through GetAdvanceReason, on every component reaching the row's
 * UpdateLimit. CalculateZhanLi adds the throne's own Ability to that of its unlocked components,
 * and IsThroneOpen checks the opening condition set in ThroneVO.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 圣器数据
    /// </summary>
    public class ThroneData
    {
        //神器进阶等级上限
        public const int THRONE_MAX_LEVEL = 50;

        //圣器Id
        public int id;
        //圣器配置
        public ThroneVO throneVO;
        //圣器升级配置
        public ThroneUpdateVO throneUpdateVO;
        //下一下圣器升级
        public ThroneUpdateVO nextThroneUpdateVO;
        //圣器等级
        public int level;
        public bool isUnlocked;
        //当前圣器除部件外的部件
        public ThroneComponentData currentThroneComponentData;

        public bool selected;
       
        public List<ThroneComponentData> componentDataList = new List<ThroneComponentData>();

        //最大神器进阶等级
        public int mMaxJinJieLevel = 0;

        /// <summary>
        /// Cache of the update rows that share throneUpdateVO's LevelGroup; GetMaxJinJieLevel fills
        /// it only while it is empty.
        /// </summary>
        public List<ThroneUpdateVO> sameThroneUpdateList = new List<ThroneUpdateVO>();

        public CampData campData;

        /// <summary>
        /// 初始化圣器升级数据
        /// </summary>
        public void GetMaxJinJieLevel()
        {
            //全部圣器进阶信息
            if (sameThroneUpdateList.Count <= 0)
            {
                // Runs only while the cache is empty, and needs throneUpdateVO to be set. Once the
                // cache is filled, later calls skip the scan, so a changed LevelGroup is not
                // rescanned.
                var allThroneUpdateVoList = FlatBufferVO<ThroneUpdateVO>.Instance.GetDataList(true);
                if (allThroneUpdateVoList != null && allThroneUpdateVoList.Count > 0)
                {
                    for (int i = 0; i < allThroneUpdateVoList.Count; i++)
                    {
                        if (allThroneUpdateVoList[i].LevelGroup == throneUpdateVO.LevelGroup)
                        {
                            sameThroneUpdateList.Add(allThroneUpdateVoList[i]);
                            if (allThroneUpdateVoList[i].Level > mMaxJinJieLevel)
                            {
                                mMaxJinJieLevel = allThroneUpdateVoList[i].Level;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True only at exactly the group maximum; a level-0 throne reads as full while
        /// mMaxJinJieLevel is still 0.
        /// </summary>
        public bool IsFullLevel { get { return level == mMaxJinJieLevel; } }

        /// <summary>
        /// An empty list counts as all unlocked and a null list as not; the scan stops at the first
        /// locked component.
        /// </summary>
        public bool IsAllComponentUnlock
        {
            get
            {
                bool isAllUnlock = true;
                if (componentDataList != null)
                {
                    for (int i = 0; i < componentDataList.Count; i++)
                    {
                        if (componentDataList[i].isUnlocked == false)
                        {
                            isAllUnlock = false;
                            break;
                        }
                    }
                }
                else
                {
                    isAllUnlock = false;
                }

                return isAllUnlock;
            }
        }





        /// <summary>
        /// 更新数据
        /// </summary>
        public void UpdateData()
        {
            //圣器等级
            var throeneItemData = AldaRix.GameFramework.Global.Data.roleData.shengQiData.GetShengQiItemData(id);
            if (throeneItemData != null)
            {
                level = throeneItemData.level;
            }
            // The throne is unlocked exactly when its level is above 0; without a role entry, the
            // previous level is kept.
            if (level > 0)
            {
                isUnlocked = true;
            }
            else
            {
                isUnlocked = false;
            }

            //圣器升级信息
            var throneUpdateId = GetThroneUpdateId();
            // At level 0 the current row is the level-1 row: id 12 gives 1201, with 1202 as the
            // next row. At level 5 the rows are 1205 and 1206. A missing current row falls back to
            // the next row.
            throneUpdateVO = FlatBufferVO<ThroneUpdateVO>.Instance.GetData(throneUpdateId);
            nextThroneUpdateVO = FlatBufferVO<ThroneUpdateVO>.Instance.GetData(throneUpdateId + 1);
            if (throneUpdateVO == null)
            {
                throneUpdateVO = nextThroneUpdateVO;
            }

            //当前圣器进阶信息
            GetMaxJinJieLevel();

            //当前圣器外部件信息
            for (int i = 0; i < componentDataList.Count; i++)
            {
                componentDataList[i].UpdateData();
            }
        }


        /// <summary>
        /// 根据等级获取圣器升级Id
        /// </summary>
        /// <returns></returns>
        public int GetThroneUpdateId()
        {
            if (level == 0)
            {
                return id * 100 + 1;
            }
            else
            {
                return id * 100 + level;
            }
        }


        /// <summary>
        /// 圣器是否开启
        /// </summary>
        /// <returns></returns>
        public bool IsThroneOpen
        {
            get
            {
                var openType = throneVO.ThroneOpenTyp;
                var openConditionValue = throneVO.ThroneOpenLevel;
                // Opening depends either on the role level or on the completed main task id, each
                // compared with ThroneOpenLevel (at least that value opens the throne); any other
                // open type reads as closed. throneVO must be set.
                if (openType == (int)ThroneOpenCondition.PeoplelevelReached)
                {
                    var openLevel = openConditionValue;
                    var roleLevel = Global.Data.roleData.Level;
                    if (roleLevel >= openLevel)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (openType == (int)ThroneOpenCondition.CompleteTheTask)
                {
                    var taskId = openConditionValue;
                    var completedMainTaskId = Global.Data.roleData.CompletedMainTaskID;
                    if (taskId <= completedMainTaskId)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// 是否可以神器进阶
        /// </summary>
        /// <returns></returns>
        public bool CanAdvanceThrone()
        {
            // Without a camp nothing can advance. With one, the last three digits of its upgrade
            // id give the prestige level; for example, 12034 gives 34.
            if (campData == null)
                return false;
            var campPrestigeLevelId = campData.InfluenceUpgradeId % 1000;

            //当前要升级的等级
            int updateLevel = level;
            if (updateLevel == 0)
            {
                updateLevel = 1;
            }
            else
            {
                updateLevel++;
            }

            if (IsFullLevel)
            {
                return false;
            }

            // Every component must be unlocked before the throne itself can advance.
            if (IsAllComponentUnlock == false)
            {
                return false;
            }


            var throneComponentlimitVo = FlatBufferVO<ThroneComponentlimitVO>.Instance.GetData(updateLevel);
            if (throneComponentlimitVo == null)
            {
                return false;
            }

            if (campPrestigeLevelId >= throneComponentlimitVo.PrestigeID)
            {
                List<int> needComponentIndex;
                // A locked throne checks its current row, which at level 0 is the level-1 row; an
                // unlocked throne checks the next row.
                if (isUnlocked)
                {
                    if (nextThroneUpdateVO != null)
                    {
                        if (GetAdvanceReason(nextThroneUpdateVO.ID, out needComponentIndex))
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    if (throneUpdateVO != null)
                    {
                        if (GetAdvanceReason(throneUpdateVO.ID, out needComponentIndex))
                        {
                            return true;
                        }
                    }
                }


            }

            return false;

        }

        /// <summary>
        /// 检查进阶原因
        /// </summary>
        public bool GetAdvanceReason(int updataID, out List<int> needComponentIndex)
        {
            // Collects the indices of components whose level is below the row's UpdateLimit. It
            // succeeds only if no component falls short and prestige reaches the limit row for the
            // row's Level. For example, UpdateLimit 5 with component levels 6, 4 and 5 yields [1]
            // and false. The out list is always a new list, and a limit row must exist for that
            // Level.
            var campPrestigeLevelId = campData.InfluenceUpgradeId % 1000;
            needComponentIndex = new List<int>();
            var currentAdvanceVO = FlatBufferVO<ThroneUpdateVO>.Instance.GetData(updataID);
            if (currentAdvanceVO == null)
                return false;
            var throneComponentlimitVo = FlatBufferVO<ThroneComponentlimitVO>.Instance.GetData(currentAdvanceVO.Level);
            if (campPrestigeLevelId >= throneComponentlimitVo.PrestigeID)
            {
                for (int i = 0; i < componentDataList.Count; i++)
                {
                    if (componentDataList[i].level < currentAdvanceVO.UpdateLimit)
                    {
                        needComponentIndex.Add(i);
                    }
                }

                if (needComponentIndex.Count > 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 是否有可进阶的部件
        /// </summary>
        /// <returns></returns>
        public bool HasUpgradableComponent(bool isUseMoney = false)
        {
            // Returns true as soon as any component can advance; isUseMoney lets a shortfall of
            // the second material be paid in gold.
            if (componentDataList == null) return false;
            for (int i = 0; i < componentDataList.Count; i++)
            {
                if (componentDataList[i].CanAdvanceThroneComponent(isUseMoney))
                {
                    return true;
                }
            }

            return false;
        }

        public bool IsDisplayThrone()
        {
            // True when this throne's id matches the role's shengQiData.ShengQiID.
            if (Global.Data.roleData.shengQiData.ShengQiID == id)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 圣器战力（进阶和部件）
        /// </summary>
        /// <returns></returns>
        public int CalculateZhanLi()
            {
                // The throne's own Ability counts only when it is unlocked, and locked components
                // add nothing. For example, Ability 500 with unlocked components worth 230 and 120
                // gives 850. throneUpdateVO must be set whenever the throne is unlocked.
                var zhanLi = 0;
                if (isUnlocked)
                {
                    //部件基础属性
                    zhanLi += throneUpdateVO.Ability;
                }
                
                for (int i = 0; i < componentDataList.Count; i++)
                {
                    if (componentDataList[i].isUnlocked)
                    {
                        //加上部件属性
                        zhanLi += componentDataList[i].CalculateZhanLi();
                    }
                }

                return zhanLi;
            }




    }
}
