/*
 * Tracks one throne component's level, star and add (zhuiJia) values and resolves the
 * configuration rows that go with them. UpdateData copies those values from the role's
 * shengQiData. For each of the three tables it then fetches the current row and the next row by id
 * * 100 + value, falling back to the next row when the current one is missing, and rebuilds
 * propertyPairList from the level row. GetMaxJinJieLevel and Initialize dereference
 * throneComponentUpdateVO, so UpdateData must have assigned it first. CanAdvanceThroneComponent
 * combines the camp's prestige level, the level limit table and the material cost of the next row.
 * CalculateZhanLi scales the level row's Ability by the star row's factor.
 */
using AldaRix.GameFramework;
using Server.Data;
using System.Collections.Generic;
namespace AldaRix.GameLogic
{
    /// <summary>
    /// 圣器部件
    /// </summary>
    public class ThroneComponentData
    {
        /// <summary>
        /// IsFullStar compares star against this constant with equality, so a star above 10 does
        /// not count as full.
        /// </summary>
        public const int THRONE_COMPONENT_MAX_LEVEL = 10;
        public int id;
        public int level;
        public int star;
        public int zhuiJia;
        public bool selected;
        public bool isUnlocked;

        //圣器部件配置
        //圣器部件升级信息
        /// <summary>
        /// 圣器升级(等级进阶)
        /// </summary>
        public ThroneComponentUpdateVO throneComponentUpdateVO;
        /// <summary>
        /// 圣器下级(等级进阶)
        /// </summary>
        public ThroneComponentUpdateVO nextThroneComponentUpdateVO;
        /// <summary>
        /// 触发圣器星级等级
        /// </summary>
        public ThroneComponentStarVO throneComponentStarVO;
        /// <summary>
        /// 触发圣器下一星级等级
        /// </summary>
        public ThroneComponentStarVO nextThroneComponentStarVO;
        /// <summary>
        /// 当前圣器追加等级信息
        /// </summary>
        public ThroneComponentAddVO throneComponentAddVO;
        /// <summary>
        /// 下级圣器追加等级信息
        /// </summary>
        public ThroneComponentAddVO nextThroneComponentAddVO;


        /// <summary>
        /// Filled from ComponentAttribute split on '|', with each part parsed into a pair using
        /// ','.
        /// </summary>
        public List<KeyValuePair<int, float>> propertyPairList = new List<KeyValuePair<int, float>>();

        public CampData campData;

        public ThroneData throneData;

        //最大神器进阶等级
        public int mMaxJinJieLevel = 0;


        /// <summary>
        /// 初始化圣器升级数据
        /// </summary>
        public void GetMaxJinJieLevel()
        {
            // Scans every update row in this component's LevelGroup and keeps the highest Level.
            // mMaxJinJieLevel only grows and is never reset, so a later call cannot lower it;
            // until the first call it is 0.
            var allThroneComponentUpdateVo = ThroneComponentUpdateVO.GetDatas(throneComponentUpdateVO.LevelGroup);
            if (allThroneComponentUpdateVo != null)
            {
                for (int i = 0; i < allThroneComponentUpdateVo.Count; i++)
                {
                    if (allThroneComponentUpdateVo[i].Level > mMaxJinJieLevel)
                    {
                        mMaxJinJieLevel = allThroneComponentUpdateVo[i].Level;
                    }
                }
            }

        }

        /// <summary>
        /// While mMaxJinJieLevel is still 0, every level counts as full; because of &gt;=, a level
        /// past the maximum also counts as full.
        /// </summary>
        public bool IsFullLevel { get { return level >= mMaxJinJieLevel; } }

        public bool IsFullStar { get { return star== THRONE_COMPONENT_MAX_LEVEL; } }

        /// <summary>
        /// Compares the add value, using equality, with the level maximum found by
        /// GetMaxJinJieLevel.
        /// </summary>
        public bool IsFullZhuiJia { get { return zhuiJia == mMaxJinJieLevel; } }

        /// <summary>
        /// Rebuilds the pair list from the current level row, then appends one more pair with key
        /// 342 holding that row's Ability; the rebuild in UpdateData does not add this pair.
        /// </summary>
        public void Initialize()
        {
            propertyPairList.Clear();

            GetMaxJinJieLevel();

            string[] attrs = TMTools.ParseStringArray(throneComponentUpdateVO.ComponentAttribute, '|');
            for (int i = 0; i < attrs.Length; i++)
            {
                KeyValuePair<int,float>  pair = TMTools.ParseStringToPropertyPair(attrs[i], ',');
                propertyPairList.Add(pair);
            }

            //Ability添加
            KeyValuePair<int, float> abilityPair = new KeyValuePair<int, float>(342,throneComponentUpdateVO.Ability);
            propertyPairList.Add(abilityPair);
            
        }


        /// <summary>
        /// 更新数据
        /// </summary>
        public void UpdateData()
        {
            // When the role has no entry for this id, the previous level, star and add values are
            // kept.
            var throneComponentItemData = Global.Data.roleData.shengQiData.GetShengQiComponentItemData(id);
            if (throneComponentItemData != null)
            {
                level = throneComponentItemData.level;
                star = throneComponentItemData.star;
                zhuiJia = throneComponentItemData.addto;
            }
            // A component counts as unlocked exactly when its level is above 0.
            if (level > 0)
            {
                isUnlocked = true;
            }
            else
            {
                isUnlocked = false;
            }

            // Row ids pack the component id and the value as id * 100 + value. For example, id 305
            // at level 7 gives row 30507, and the next row is 30508. Values must stay below 100 to
            // remain inside this component's id range.
            int throneComponentUpdateId = GetThroneComponentUpdateId();
            throneComponentUpdateVO = FlatBufferVO<ThroneComponentUpdateVO>.Instance.GetData(throneComponentUpdateId);
            int nextThroneComponentUpdateId = GetThroneComponentUpdateId() + 1;
            nextThroneComponentUpdateVO = FlatBufferVO<ThroneComponentUpdateVO>.Instance.GetData(nextThroneComponentUpdateId);
            // When the current row is missing, the next row is used as the current row too, so
            // both fields refer to the same row.
            if (throneComponentUpdateVO == null)
            {
                throneComponentUpdateVO = nextThroneComponentUpdateVO;
            }


            // The list is rebuilt only when a row was found; otherwise the earlier pairs are kept.
            if (throneComponentUpdateVO != null)
            {
                propertyPairList.Clear();

                string[] attrs = TMTools.ParseStringArray(throneComponentUpdateVO.ComponentAttribute, '|');
                for (int i = 0; i < attrs.Length; i++)
                {
                    KeyValuePair<int, float> pair = TMTools.ParseStringToPropertyPair(attrs[i], ',');
                    propertyPairList.Add(pair);
                }
            }


            // Star and add rows use the same id * 100 + value scheme and the same fallback to the
            // next row.
            int throneComponentStarId = GetThroneComponentStarId();
            throneComponentStarVO = FlatBufferVO<ThroneComponentStarVO>.Instance.GetData(throneComponentStarId);
            int nextThroneComponentStarId = GetThroneComponentStarId() + 1;
            nextThroneComponentStarVO = FlatBufferVO<ThroneComponentStarVO>.Instance.GetData(nextThroneComponentStarId);
            if (throneComponentStarVO == null)
            {
                throneComponentStarVO = nextThroneComponentStarVO;
            }

            int throneComponentAddId = GetThroneComponentAddId();
            throneComponentAddVO = FlatBufferVO<ThroneComponentAddVO>.Instance.GetData(throneComponentAddId);
            int nextThroneComponentAddId = GetThroneComponentAddId() + 1;
            nextThroneComponentAddVO = FlatBufferVO<ThroneComponentAddVO>.Instance.GetData(nextThroneComponentAddId);
            if (throneComponentAddVO == null)
            {
                throneComponentAddVO = nextThroneComponentAddVO;
            }



        }


        /// <summary>
        /// 根据等级获取圣器部件升级Id
        /// </summary>
        /// <returns></returns>
        public int GetThroneComponentUpdateId()
        {
            return id * 100 + level;
        }

        /// <summary>
        /// 根据星级获取圣器部件星级Id
        /// </summary>
        /// <returns></returns>
        public int GetThroneComponentStarId()
        {
            return id * 100 + star;
        }

        /// <summary>
        /// 根据追加等级获取圣器部件追加Id
        /// </summary>
        /// <returns></returns>
        public int GetThroneComponentAddId()
        {
            return id * 100 + zhuiJia;
        }


        /// <summary>
        /// 获取进阶成功后下一等级的属性列表
        /// </summary>
        /// <returns></returns>
         public List<KeyValuePair<int, float>> GetNextLevelPropertyList()
         {
             // Returns a new list built from the row one level up. It is empty when that row does
             // not exist, and no fields are changed.
             int nextThroneComponentUpdateId = GetThroneComponentUpdateId() + 1;
             ThroneComponentUpdateVO nextThroneComponentUpdateVO = FlatBufferVO<ThroneComponentUpdateVO>.Instance.GetData(nextThroneComponentUpdateId);
             List<KeyValuePair<int, float>> properyList = new List<KeyValuePair<int, float>>();
             if (nextThroneComponentUpdateVO != null)
             {
                 //属性列表
                 string[] attrs = TMTools.ParseStringArray(nextThroneComponentUpdateVO.ComponentAttribute, '|');
                 for (int i = 0; i < attrs.Length; i++)
                 {
                     KeyValuePair<int, float> pair = TMTools.ParseStringToPropertyPair(attrs[i], ',');
                     properyList.Add(pair);
                 }
             }
             return properyList;
         }

        /// <summary>
        /// 是否可以神器进阶
        /// </summary>
        /// <returns></returns>
         public bool CanAdvanceThroneComponent(bool isUseMoney = false)
         {
             // campData must be set, since it is used here without a check. Only the last three
             // digits of the camp upgrade id are compared; for example, 12034 % 1000 gives 34.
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

             // IsFullLevel depends on GetMaxJinJieLevel having run; before that, every component
             // reports full and this returns false.
             if (IsFullLevel)
             {
                 return false;
             }

             // The limit row is keyed by the target level; a missing row blocks the upgrade.
             var throneComponentlimitVo = FlatBufferVO<ThroneComponentlimitVO>.Instance.GetData(updateLevel);
             if (throneComponentlimitVo == null)
             {
                 return false;
             }

             // Prestige must reach the limit's PrestigeID; an equal value is enough.
             if (campPrestigeLevelId >= throneComponentlimitVo.PrestigeID)
             {
                 if (nextThroneComponentUpdateVO != null)
                 {
                     // A missing next row or a null cost array falls through to the false at the
                     // end.
                     var costGoods = nextThroneComponentUpdateVO.GetCostGoods(Global.Data.roleData.Occupation);//消耗的材料	材料Id，消耗数量
                     if (costGoods != null)
                     {
                         if (costGoods.CheckArrayBound(0))
                         {
                             //材料
                             int[] costInfos = TMTools.ParseStringToIntArray(costGoods[0], ',');
                             // The first material must be fully owned, counting the warehouse; it
                             // cannot be paid for with gold.
                             int goodNum = GoodsManager.GetTotalGoodsCountByIDIncludeWarehouse(costInfos[0], false);
                             if (goodNum < costInfos[1])
                             {
                                 return false;
                             }
                         }

                         if (costGoods.CheckArrayBound(1))
                         {
                             //材料
                             int[] costInfos = TMTools.ParseStringToIntArray(costGoods[1], ',');
                             int goodNum = GoodsManager.GetTotalGoodsCountByIDIncludeWarehouse(costInfos[0], false);

                             // A shortfall of the second material can be paid in gold only when
                             // isUseMoney is set and the store price is positive. The gold must
                             // cover the price of the whole required count, not just the missing
                             // part: needing 5 while owning 3 at price 20 requires 100 gold.
                             if (goodNum < costInfos[1])
                             {
                                 if (isUseMoney)
                                 {
                                     var price = ShiLiHotfixGameInterface.GetStoreMatrialPrice(costInfos[0]);
                                     if(price > 0)
                                     {
                                         var gold = Global.GetMoneyByType (MoneyTypes.JinBi);
                                         if (gold >= price * costInfos[1])
                                             return true;
                                         else
                                             return false;
                                     }
                                     else
                                     {
                                         return false;
                                     }
                                 }
                                 else
                                 {
                                     return false;
                                 }
                              
                             }
                         }
                         // Reached when both checked materials are covered; only the first two
                         // cost entries are examined.
                         return true;
                     }
                 }

             }
             else
             {
                 return false;
             }

             return false;

         }

         /// <summary>
         /// 是否可以星级提升
         /// </summary>
         /// <returns></returns>
         public bool CanStarThroneComponent()
         {
            // Returns false for every component.
            return false;
         }

         /// <summary>
         /// 是否可以追加
         /// </summary>
         /// <returns></returns>
         public bool CanZhuiJiaThroneComponent()
         {
            // Likewise returns false for every component.
            return false;
         }

        /// <summary>
        /// 计算圣器部件战力
        /// </summary>
        /// <returns></returns>
        public int CalculateZhanLi()
        {
            // Power is Ability plus Ability times the star factor parsed from the star row's
            // ComponentAttribute, truncated to int. For example, Ability 200 with a factor of 0.15
            // gives 200 + 30 = 230. At star 0, or with no star row, the factor is 0.
            // throneComponentUpdateVO must be set before this is called.
            float star_x = 0;
            if (star > 0)
            {
                if(throneComponentStarVO!=null)
                    star_x = float.Parse(throneComponentStarVO.ComponentAttribute);
            }

            return throneComponentUpdateVO.Ability + (int)(throneComponentUpdateVO.Ability * star_x);
        }




    }

}
