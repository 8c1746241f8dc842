/*
 * Models one camp and its thrones, and answers the questions the UI asks about it: total combat
 * power, whether a donation is possible, and whether any open throne or throne component can
 * advance. CampData owns throneDataList. UpdateData, CalculateTotalThroneZhanLi and the two
 * HasUpgradable checks each walk that list and hand the work to each ThroneData, so the list must
 * be filled and refreshed before their answers mean anything. CanDonate compares the owned count
 * of DONATE_GOLD_GOODSID with experience summed along the PrestigeVO chain that starts at
 * InfluenceUpgradeId. ZongLanData and ZongLanItemData hold the overview list and its selected
 * entry, and ShengQiShaiXuanItemData is a plain filter entry.
 */
using AldaRix.GameFramework;
using System.Collections.Generic;


namespace AldaRix.GameLogic
{
    /// <summary>
    ///   <para>势力数据</para>
    /// </summary>
    public class CampData
    {
        //   <summary>
        //  //功勋捐赠的物品id
        //   </summary>
        public const int DONATE_GOLD_GOODSID = 120000;

        /// <summary>
        /// 势力Id
        /// </summary>
        public int InfluenceId;
        public bool isOpened;
        public bool isUnlocked;
        public int currentExperience;
        /// <summary>
        /// 势力升级Id
        /// </summary>
        public int InfluenceUpgradeId;
        public List<ThroneData> throneDataList = new List<ThroneData>();

        public bool IsFullLevel = false;
        public bool isShowModel;



        /// <summary>
        /// IsFullLevel is taken here from the PrestigeVO row keyed by vInfluenceId. It is true when
        /// that row has no next level (NextLevelId 0 or less) and stays false when the row is
        /// missing.
        /// </summary>
        public CampData(int vInfluenceId)
        {
            InfluenceId = vInfluenceId;
            var prestigeVO = ConfigVO<PrestigeVO>.Instance.GetData(vInfluenceId);
            if (prestigeVO != null)
            {
                IsFullLevel = prestigeVO.NextLevelId <= 0;
            }
        }


        /// <summary>
        /// 更新数据
        /// </summary>
        public void UpdateData()
        {
            // Refreshes the thrones in list order; each entry must be non-null, since it is called
            // without a check.
            for (int i = 0; i < throneDataList.Count; i++)
            {
                throneDataList[i].UpdateData();
            }
        }

        /// <summary>
        /// 计算全部圣器战力
        /// </summary>
        /// <returns></returns>
        public int CalculateTotalThroneZhanLi()
        {
            // Sums CalculateZhanLi over the non-null thrones; an empty list gives 0.
            var zhanLi = 0;
            for (int i = 0; i < throneDataList.Count; i++)
            {
                if (throneDataList[i] != null)
                {
                    zhanLi += throneDataList[i].CalculateZhanLi();
                }
            }

            return zhanLi;
        }

        /// <summary>
        /// 當前威望是否可以捐贈
        /// </summary>
        /// <returns></returns>
        public bool CanDonate()
        {
            // A donation needs the camp unlocked, the upgrade id not at full level and a
            // PrestigeVO row for InfluenceUpgradeId; each failing case returns false.
            if (isUnlocked)
            {
                var donateGoodsCount = GoodsManager.GetTotalGoodsCountByID(DONATE_GOLD_GOODSID, false);
                var data = ConfigVO<PrestigeVO>.Instance.GetData(InfluenceUpgradeId);
                if (PrestigeVO.IsFullLevel(InfluenceUpgradeId))
                {
                    return false;
                }
                if (data != null)
                {
                    
                    // The special parameter sets how many levels the required experience covers.
                    // The loop adds the following rows for j = 1 to i - 1, so a value of 1 or less
                    // counts only the current row's TimesExp.
                    int i = UnifiedConfig.SpecialPara.GetIntData("RedPointShowe_Text3");
                    int NeedNum = data.TimesExp;
                    // Example: with a value of 3 and TimesExp of 100, 150 and 200 along the chain,
                    // NeedNum is 450. The chain stops early at the last level, and a missing row
                    // adds nothing and ends the loop.
                    for (int j = 1; j < i; j++)
                    {
                        if (data.NextLevelId <= 0) break;
                        PrestigeVO NextPrestigeData = ConfigVO<PrestigeVO>.Instance.GetData(data.NextLevelId);
                        if (NextPrestigeData != null) NeedNum += NextPrestigeData.TimesExp;
                        if (NextPrestigeData == null) break;
                        data = NextPrestigeData;
                    }
                    // A donation is possible once the owned goods count reaches the summed
                    // requirement; an equal count is enough.
                    if (donateGoodsCount >= NeedNum)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 圣器是否可以进阶
        /// </summary>
        /// <returns></returns>
        public bool HasUpgradableThrone()
        {
            // Returns true for the first throne that can both advance and is open;
            // CanAdvanceThrone is evaluated before IsThroneOpen for each entry.
            for (int i = 0; i < throneDataList.Count; i++)
            {
                if (throneDataList[i].CanAdvanceThrone() && throneDataList[i].IsThroneOpen)
                {
                    return true;
                }
            }

            return false;
        }



        /// <summary>
        /// 圣器部件是否可以进阶
        /// </summary>
        /// <returns></returns>
        public bool HasUpgradableThroneComponent()
        {
            // A null list is treated like an empty one; both give false.
            if (throneDataList != null)
            {
                for(int i=0;i<throneDataList.Count;i++)
                {
                    if(throneDataList[i].HasUpgradableComponent() && throneDataList[i].IsThroneOpen)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }


    /// <summary>
    /// Holds the overview entries and which one is selected. selectedIndex is not validated here,
    /// but GetZongLanItemData turns an index rejected by CheckListBound into null.
    /// </summary>
    public class ZongLanData
    {
        public int selectedIndex;
        public List<PrestigePropertyData> propertyDataList = new List<PrestigePropertyData>();
        public List<ZongLanItemData> zongLanItemDataList = new List<ZongLanItemData>();
        public ZongLanItemData GetSelectedZongLanItemData()
        {
            return GetZongLanItemData(selectedIndex);
        }

        public ZongLanItemData GetZongLanItemData(int index)
        {
            if (zongLanItemDataList.CheckListBound(index))
            {
                return zongLanItemDataList[index];
            }

            return null;
        }

        /// <summary>
        /// 根据势力Id获取势力配置
        /// </summary>
        /// <param name="campId"></param>
        /// <returns></returns>
        public ZongLanItemData GetZongLanItemDataByCampId(int campId)
        {
            for (int i = 0; i < zongLanItemDataList.Count; i++)
            {
                // Returns the first entry whose camp id matches, skipping null entries and entries
                // with no campData; any later duplicates are never reached. Returns null when
                // nothing matches.
                if (zongLanItemDataList[i] != null && zongLanItemDataList[i].campData!=null && zongLanItemDataList[i].campData.InfluenceId == campId)
                {
                    return zongLanItemDataList[i];
                }
            }

            return null;
        }
    }

    public class ZongLanItemData
    {
        public bool isSelected;
        public bool isUnlockedSpecialProperty;
        public CampData campData;
        public PrestigeCampVO prestigeCampVO;
        public PrestigeVO prestigeVO;
        public List<PrestigePropertyData> propertyDataList = new List<PrestigePropertyData>();
        public string infoDownText;
        public string infoUpText;
    }


    /// <summary>
    /// 神器亲和SelectItem数据
    /// </summary>
    public class ShengQiShaiXuanItemData
    {
        public int campId;
        public string iconPath;
        public string name;
        public int[] throneIdArray;
        public bool selected;
    }
}
