using System.Collections.Generic;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using System;
using Server.Data;
namespace AldaRix.GameLogic
{
    /// <summary>
    /// 装备强化，传承比较共用的类
    /// 可能多个界面调用
    /// </summary>
    public class EquipManager
    {
        #region Properties & Variables
        #region Properties

        /// <summary>
        /// 宠物的强化加成
        /// </summary>
        public static double[] ForgeLevelPet = null;
        /// <summary>
        /// 翅膀强化后物防的加成系数
        /// </summary>
        public static double[] ChiBangForgeLevelAddDefenseRates = null;

        /// <summary>
        /// 翅膀强化后伤害加成的加成系数
        /// </summary>
        public static double[] ChiBangForgeLevelAddShangHaiJiaCheng = null;

        /// <summary>
        /// 翅膀强化后伤害吸收的加成系数
        /// </summary>
        public static double[] ChiBangForgeLevelAddShangHaiXiShou = null;

        /// <summary>
        /// 强化概率，总和=1000
        /// </summary>
        public static double[] ForgeLevelRocksPercent = null;

        /// <summary>
        /// 强化概率 总和=1000
        /// </summary>
        public static int[] EnchanceLevelRocksPercent = null;

        /// <summary>
        /// 强化需要消耗游戏币
        /// </summary>
        public static int[] ForgeLevelNeedYinLiang = null;

        /// <summary>
        /// 附加属性强化界面升级消耗游戏币
        /// </summary>
        public static int[] EnchanceLevelNeedYinLiang = null;

        public static int[] ChuanchengMoney;
        public static int[] ChuanchengYuanbao;
        public static double[] ChuanchengDiaojilv;
        public static int[] ZhuijiaChuanchengMoney;
        public static int[] ZhuijiaChuanchengYuanbao;
        public static double[] ZhuijiaChuanchengDiaojilv;
        public static double[] XilianChuanchengDiaojilv;
        public static int[] XilianChuanchengMoney;
        public static int[] XilianChuanchengYuanbao;

        /// <summary>
        /// 升幸福强化等级配置
        /// </summary>
        public static int[] ShengyoufuQianghuaDengji;

        /// <summary>
        /// 转生装备配置ID
        /// </summary>
        public static int[] ZhuanshengGoodsIDs;

        /// <summary>
        /// 转生经验加成
        /// </summary>
        public static double[] ZhuanshengExpRates;

        /// <summary>
        /// 转生等级需要花费配置
        /// </summary>
        public static int[] ZhuanshengLevelNeedMoney;

        /// <summary>
        /// 转生波力成功率配置
        /// </summary>
        public static double[] ZhuanshengBoliChenggonglvs;

        /// <summary>
        /// 转生波力花费
        /// </summary>
        public static int[] ZhuanshengBoliMoney;

        /// <summary>
        /// 转生波力元宝
        /// </summary>
        public static int[] ZhuanshengBoliYuanbao;

        public static double[] ZhuanshengChenggonglvs;

        /// <summary>
        /// Filled only by SetRoleSkillIdsVo; it stays null until that method runs and keeps the old
        /// occupation's data until it is called again.
        /// </summary>
        public static RoleSkillIDsVO RoleSkillVO = null;

        #endregion
        #region Variables
        
        /// <summary>
        /// GetEquipForgeAddBaseValue gives no bonus for a forge level above this value or at or
        /// below zero, except for pet and mount items, which skip that range check.
        /// </summary>
        public const int MaxForgeLevel = 15;
        public const int MaxAddPropIndex = 10;
        public const int MaxZhuijiaLevel = 80;
        public const int MaxEquipLevel = 15;
        public const int MaxZhuanshengLevel = 10;

        /// <summary>
        /// The four caches below are keyed by equipment grid index, the int value of
        /// EquipGridIndex. The Refresh*ByServer methods overwrite one field in place on the stored
        /// EquipDevelopInfo. The first record stored for a slot is the object handed to Add*, by
        /// reference, so a caller holding that object shares it with the cache.
        /// </summary>
        public static Dictionary<int, EquipDevelopInfo> _QiangHuaInfosServerDic =
            new Dictionary<int, EquipDevelopInfo>();

        /// <summary>
        /// GetAllZhuiJiaProps reads this cache for slot keys 0 through 10 only; entries under other
        /// keys are never summed there.
        /// </summary>
        public static Dictionary<int, EquipDevelopInfo> _ZhuiJiaInfosServerDic =
            new Dictionary<int, EquipDevelopInfo>();

        /// <summary>
        /// Each entry's jewelList is a '|'-separated string that GetJewelArray splits.
        /// </summary>
        public static Dictionary<int, EquipDevelopInfo> _XiangQianInfosServerDic =
           new Dictionary<int, EquipDevelopInfo>();

        /// <summary>
        /// Holds ElementGemList strings per slot; GetElementGemList and GetElementGemArray read it
        /// in the same way the XiangQian cache is read.
        /// </summary>
        public static Dictionary<int, EquipDevelopInfo> m_ElementGemDevelop =
           new Dictionary<int, EquipDevelopInfo>();


        #endregion


        #endregion
        #region Functions
        #region Public

        /// <summary>
        /// 设置角色技能配置数据
        /// </summary>
        public static void SetRoleSkillIdsVo()
        {
            // Reads the occupation from Global.Data.roleData, so role data must be loaded before
            // this call.
            RoleSkillVO = ConfigVO<RoleSkillIDsVO>.Instance.GetData(Global.Data.roleData.Occupation);
        }

        /// <summary>
        /// 强化等级影响下的装备某属性基础值加成
        /// </summary>
        /// <returns>返回强化等级对应属性的加成值</returns>
        /// <param name="goodsData"></param>
        public static double GetEquipForgeAddBaseValue(GoodsData goodsData, int extPropIndex, bool isMySelf = true,
            int qianghuaLevel = 1000)
        {
            // The result depends on the item category. ChiBang items read one of three lazily
            // loaded per-level arrays, chosen by attribute. Pet and mount items multiply a
            // per-attribute factor by the forge level. Every other item reads the CQQiangHuaVO row
            // for its forge level. The level always comes from goodsData.Forge_level.
            int forge_level = 0;
            forge_level = goodsData.Forge_level;

            // Ordinary equipment must have a forge level from 1 to MaxForgeLevel to get a bonus.
            // Pet and mount items pass this check at any level. For them a level of 0 yields 0
            // later through the multiplication, and a level above 15 still scales. Example:
            // Forge_level 16 on ordinary gear returns 0 here, but on a pet it continues.
            if ((forge_level > MaxForgeLevel || forge_level <= 0) &&
                (ItemCategories.Pet != (ItemCategories) GoodVOLogic.GetCategoriyByGoodsID(goodsData.GoodsID) &&
                 ItemCategories.Mount != (ItemCategories) GoodVOLogic.GetCategoriyByGoodsID(goodsData.GoodsID)))
            {
                return 0;
            }

            // The sex check runs only for the local player's own items, and not for mount
            // equipment. The bonus is 0 when ToSex is neither the role's sex nor eTST_DOUBLE. A
            // GoodsID with no GoodVO config also returns 0 on this path.
            if (isMySelf && !IsMountEquip(goodsData))
            {
                GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
                if (goodVO == null) return 0;
                if (Global.Data.roleData.RoleSex != goodVO.ToSex && goodVO.ToSex != (int) ToSexType.eTST_DOUBLE)
                    return 0;
            }

            if ((ItemCategories) GoodVOLogic.GetCategoriyByGoodsID(goodsData.GoodsID) ==
                ItemCategories.ChiBang)
            {
                // wufangzhi and wufangjiacheng share one defense-rate array, indexed directly by
                // forge level. Only levels 1 to MaxForgeLevel reach this point, so level 15 reads
                // index 15 and the config array needs at least MaxForgeLevel + 1 entries.
                if (extPropIndex == (int) (ExtPropIndex.eEPET_wufangzhi) ||
                    extPropIndex == (int) (ExtPropIndex.eEPET_wufangjiacheng))
                {
                    // The array is loaded from the system parameter on first use and then kept for
                    // the rest of the process; ClearYangChengData does not reset it, so a config
                    // change needs the field set back to null.
                    if (ChiBangForgeLevelAddDefenseRates == null)
                        ChiBangForgeLevelAddDefenseRates =
                            ConfigSystemParam.GetSystemParamDoubleArrayByName(
                                "WingForgeLevelAddDefenseRates");
                    return ChiBangForgeLevelAddDefenseRates[forge_level];
                }

                // Same lookup pattern as above, with its own lazily loaded array indexed by forge
                // level.
                if (extPropIndex == (int) (ExtPropIndex.eEPET_shanghaijiacheng))
                {
                    if (ChiBangForgeLevelAddShangHaiJiaCheng == null)
                        ChiBangForgeLevelAddShangHaiJiaCheng =
                            ConfigSystemParam.GetSystemParamDoubleArrayByName(
                                "WingForgeLevelAddShangHaiJiaCheng");
                    return ChiBangForgeLevelAddShangHaiJiaCheng[forge_level];
                }

                // Any other attribute on a ChiBang item falls out of this block to the final
                // return 0.
                if (extPropIndex == (int) (ExtPropIndex.eEPET_shanghaixishou))
                {
                    if (ChiBangForgeLevelAddShangHaiXiShou == null)
                        ChiBangForgeLevelAddShangHaiXiShou =
                            ConfigSystemParam.GetSystemParamDoubleArrayByName(
                                "WingForgeLevelAddShangHaiXiShou");
                    return ChiBangForgeLevelAddShangHaiXiShou[forge_level];
                }
            }
            else
            {
                // Pet and mount items take this branch even at forge level 0, because they skipped
                // the range check above.
                if (ItemCategories.Pet == (ItemCategories) GoodVOLogic.GetCategoriyByGoodsID(goodsData.GoodsID) ||
                    ItemCategories.Mount == (ItemCategories) GoodVOLogic.GetCategoriyByGoodsID(goodsData.GoodsID))
                {
                    if (ForgeLevelPet == null)
                    {
                        // The table has a fixed size of 237. Attribute indexes that
                        // PetQiangHuaProps does not name keep a factor of 0, so those attributes
                        // get no pet bonus.
                        ForgeLevelPet = new double[237];

                        // The parameter is parsed as '|'-separated "attributeIndex,factor" pairs.
                        // Example: "3,1.5|7,2" sets entry 3 to 1.5 and entry 7 to 2. The table is
                        // built once and kept until the field is reset.
                        string petForgeProps = ConfigSystemParam.GetSystemParamByName("PetQiangHuaProps", true);
                        string[] temp = petForgeProps.Split('|');
                        for (int i = 0; i < temp.Length; i++)
                        {
                            string[] temp2 = temp[i].Split(',');
                            ForgeLevelPet[temp2[0].SafeConvertToInt32()] = Convert.ToDouble(temp2[1]);
                        }
                    }

                    // Linear in the forge level. Example: a factor of 1.5 for this attribute at
                    // forge level 4 returns 6.0, and level 0 returns 0 whatever the factor.
                    return ForgeLevelPet[extPropIndex]*forge_level;
                }

                // Ordinary equipment reads the CQQiangHuaVO row keyed by the item's forge level
                // and returns that row's value for the requested attribute index.
                return ConfigVO<CQQiangHuaVO>.Instance.GetData(goodsData.Forge_level).GetPropVal(extPropIndex);
            }

            // Reached only by ChiBang items whose attribute is not one of the four handled above.
            return 0;
        }

        /// <summary>
        /// 当前物品具备的属性加成
        /// </summary>
        /// <param name="goodsData"></param>
        public static double GetZhuoYueAddRates(GoodsData goodsData)
        {
            return 0;
        }

        /// <summary>
        /// 卓越属性对攻击属性的加成值
        /// </summary>
        /// <param name="goodsData"></param>
        public static double GetZhuoYueAddAttackRates(GoodsData goodsData)
        {
            return GetZhuoYueAddRates(goodsData);
        }

        /// <summary>
        /// 得到当前物品有几项卓越属性
        /// </summary>
        /// <param name="excellenceInfo"></param>
        /// <returns></returns>
        public static int GetZhuoyueAttributeCount(Dictionary<long, double> excellenceInfo)
        {
            // Counts the entries, not their values. A null dictionary counts as 0, so callers need
            // not null-check first.
            int result = 0;
            if (excellenceInfo != null)
            {
                result = excellenceInfo.Count;
            }
            return result;
        }


        /// <summary>
        /// 判断装备是否为坐骑装备，坐骑装备不享有强化加成
        /// </summary>
        /// <returns><c>true</c>, if mount equip was ised, <c>false</c> otherwise.</returns>
        /// <param name="goodVO">Good VO.</param>
        public static bool IsMountEquip(GoodVO goodVO)
        {
            // A null config counts as not mount equipment. Only the six categories listed below
            // return true, and every other category falls through to false.
            if (goodVO == null) return false;
            switch ((ItemCategories) goodVO.Categoriy)
            {
                case ItemCategories.Collar:
                case ItemCategories.Saddle:
                case ItemCategories.HorseShoe:
                case ItemCategories.HorsePedal:
                case ItemCategories.HorseWhip:
                case ItemCategories.Checkrein:
                    return true;
            }
            return false;
        }


        /// <summary>
        /// 判断物品是否为坐骑装备
        /// </summary>
        public static bool IsMountEquip(GoodsData gd)
        {
            // Resolves the config from GoodsID before delegating. An id with no GoodVO gives null,
            // which the other overload turns into false.
            if (gd == null)
            {
                return false;
            }
            GoodVO go = FlatBufferVO<GoodVO>.Instance.GetData(gd.GoodsID);
            return IsMountEquip(go);
        }

        /// <summary>
        /// 绝学是否可用
        /// </summary>
        public static bool IsCanUseJueXing(GoodsData gd)
        {
            return true;
        }

        /// <summary>
        /// 根据索引获取当前装备栏的物品
        /// </summary>
        /// <returns>装备栏的某个装备</returns>
        /// <param name="index">装备栏索引</param>
        public static GoodsData GetUsingGoodsDataByEquipGridIndex(int index)
        {
            int resultIndex = index;
            GoodsData result = null;

            Dictionary<int, GoodsData> usingGoodsDict = GoodsManager.GetUsingGoodsDataIndexForDic();
            // A slot with nothing worn returns null. TryGetValue leaves result null on a miss, so
            // both return paths give the same value for an empty slot.
            if (usingGoodsDict.TryGetValue(resultIndex, out result))
            {
                return result;
            }

            return result;
        }

        #region 装备养成,包括强化，追加，象牙等


        /// <summary>
        /// 清除养成缓存数据
        /// </summary>
        public static void ClearYangChengData()
        {
            // The gem-inlay cache is cleared here along with the other develop caches.
            _QiangHuaInfosServerDic.Clear();
            // Only the four per-slot caches are emptied; the lazily loaded bonus arrays and the
            // preview state stay. Afterwards GetQiangHuaLevel falls back to GoodsData.Forge_level,
            // because it checks the QiangHua cache count.
            _ZhuiJiaInfosServerDic.Clear();
            _XiangQianInfosServerDic.Clear();
            m_ElementGemDevelop.Clear();
        }

        /// <summary>
        /// 从服务发过来的数据要同步到本地数据
        /// </summary>
        /// <returns>The yang cheng server data.</returns>
        /// <param name="serverDataDict">Server data dict.</param>
        /// <param name="localDataDict">Local data dict.</param>
		public static void SyncYangChengServerData(Dictionary<int, EquipDevelopInfo> serverDataDict,
            Dictionary<int, GoodsData> localDataDict)
        {
            // Copies forge and zhuijia levels from the server map onto the local GoodsData
            // objects, matching the same int key in both dictionaries, so localDataDict must be
            // keyed by equipment grid index as the server map is. A null or empty map on either
            // side changes nothing.
            if (serverDataDict == null || serverDataDict.Count <= 0)
                return;

            if (localDataDict == null || localDataDict.Count <= 0)
                return;

            var e = localDataDict.GetEnumerator();
            while (e.MoveNext())
            {
                int key = e.Current.Key;
                GoodsData value = e.Current.Value;
                // Only items whose Using value is BODY_POSITION_1 or higher are updated; other
                // items keep their own levels. Jewel and element-gem strings are not copied by
                // this method.
                if (value.Using >= (sbyte) UsingTypeEnum.BODY_POSITION_1)
                {
                    EquipDevelopInfo equipDevelopInfo;
                    if (serverDataDict.TryGetValue(key, out equipDevelopInfo))
                    {
                        // The GoodsData objects held in localDataDict are changed in place, so
                        // every other holder of those objects sees the new levels.
                        value.Forge_level = equipDevelopInfo.forgeLevel;
                        value.AppendPropLev = equipDevelopInfo.zhuijiaLevel;
                    }
                }
            }
        }
			

        /// <summary>
        /// 刷新养成缓存的数据(由服务器发过来的)
        /// </summary>
        /// <returns>The yang cheng data.</returns>
        /// <param name="goodsData">Goods data.</param>
        public static void RefreshYangChengData(GoodsData goodsData, string jewelList = "")
        {
            // Writes the resolved levels back onto goodsData itself, so later direct reads of
            // Forge_level and AppendPropLev see the cached server values. A null argument does
            // nothing.
            if (goodsData == null)
                return;
            goodsData.Forge_level = GetQiangHuaLevel(goodsData);
            goodsData.AppendPropLev = GetZhuiJiaLevel(goodsData);
        }

        #region 强化

        /// <summary>
        /// Returns the live cache dictionary itself, so changes made through it affect every reader
        /// of this class.
        /// </summary>
        public static Dictionary<int, EquipDevelopInfo> QiangHuaInfosServerDict
        {
            get { return _QiangHuaInfosServerDic; }
        }

        /// <summary>
        /// 装备强化从物品数据里增加
        /// </summary>
        /// <param name="equipGridIdx">Equip grid index.</param>
        /// <param name="info">Info.</param>
        public static void AddQiangHuaDataFromServerData(int equipGridIdx, EquipDevelopInfo info)
        {
            // For an existing slot only forgeLevel is copied onto the stored object, and the other
            // fields of info are ignored. For a new slot info itself is stored with every field it
            // carries.
            if (_QiangHuaInfosServerDic.ContainsKey(equipGridIdx))
            {
                _QiangHuaInfosServerDic[equipGridIdx].forgeLevel = info.forgeLevel;
            }
            else
            {
                _QiangHuaInfosServerDic.Add(equipGridIdx, info);
            }
        }

        /// <summary>
        /// Refreshs the qiang hua data by server.(由服务器发过来的数据刷新强化数据)
        /// </summary>
        /// <param name="equipGridIdx">Equip grid index.</param>
        /// <param name="forgeLevel">Forge level.</param>
        public static void RefreshQiangHuaDataByServer(int equipGridIdx, int forgeLevel)
        {
            // A missing slot gets a new EquipDevelopInfo with only forgeLevel set. Its
            // equipGridIdx field is not assigned here, so such records are found by dictionary
            // key, not by that field.
            if (_QiangHuaInfosServerDic.ContainsKey(equipGridIdx))
            {
                _QiangHuaInfosServerDic[equipGridIdx].forgeLevel = forgeLevel;
            }
            else
            {
                var info = new EquipDevelopInfo();
                info.forgeLevel = forgeLevel;
                AddQiangHuaDataFromServerData(equipGridIdx, info);
            }
        }

        /// <summary>
        /// 获得强化等级
        /// </summary>
        /// <param name="goodsData"></param>
        /// <returns></returns>
        public static int GetQiangHuaLevel(GoodsData goodsData)
        {
            // A null item has level 0. Every other early exit returns the item's own Forge_level.
            if (goodsData == null)
                return 0;
            // With an empty cache, before any server data arrives or after ClearYangChengData, the
            // level stored on the item is used unchanged.
            if (QiangHuaInfosServerDict == null || QiangHuaInfosServerDict.Count == 0)
                return goodsData.Forge_level;
            if (Global.Data.roleData == null)
                return goodsData.Forge_level;
            // The cache key is the slot that GetEquipPositionMySelf maps this item to.
            EquipGridIndex equipGridIndex = GoodsManager.GetEquipPositionMySelf(goodsData);

            int type = GoodsManager.IsEquip(goodsData.GoodsID) ? 0 : 1029; //坐骑以外的装备只从role上拿数据来比较

            //只有背包外的装备才需要从数据里边获取
            EquipDevelopInfo equipDevelopInfo;
            // All three conditions must hold: the item is worn (Using at or above
            // BODY_POSITION_1), GoodsManager still finds an item with this database id, and the
            // slot has a cache entry. Example: a worn item with Forge_level 3 whose slot entry
            // holds 5 returns 5, while the same item in the bag returns 3.
            if (goodsData.Using >= (sbyte) UsingTypeEnum.BODY_POSITION_1 &&
                GoodsManager.GetGoodsDataByDbID(goodsData.Id, type) != null &&
                QiangHuaInfosServerDict.TryGetValue((int) equipGridIndex, out equipDevelopInfo))
            {
                return equipDevelopInfo.forgeLevel;
            }
            return goodsData.Forge_level;
        }

        /// <summary>
        /// Reads the cache by slot only, without checking what is worn there. A slot with no entry
        /// gives 0 rather than any item fallback.
        /// </summary>
        public static int GetQiangHuaLevel(EquipGridIndex equipGridIndex)
        {
            EquipDevelopInfo equipDevelopInfo;
            if (QiangHuaInfosServerDict.TryGetValue((int) equipGridIndex, out equipDevelopInfo))
            {
                return equipDevelopInfo.forgeLevel;
            }
            return 0;
        }

        /// <summary>
        /// Scans another role's equipDevelopInfos for the first entry whose equipGridIdx matches
        /// the slot. The slot comes from GetEquipPositionMySelf, unlike
        /// GetQiangHuaLevelByRoleData4Selector, which passes a role built from the selector's
        /// occupation.
        /// </summary>
        public static int GetOtherQiangHuaLevel(RoleData otherRoleData, GoodsData goodsData)
        {
            if (goodsData == null)
                return 0;
            EquipGridIndex equipGridIndex = GoodsManager.GetEquipPositionMySelf(goodsData);
            List<EquipDevelopInfo> equipDevelopInfos = otherRoleData.equipDevelopInfos;
            // A missing or empty list gives 0, but a list with no matching entry falls back to
            // goodsData.Forge_level further down, so the two misses return different values.
            if (equipDevelopInfos == null || equipDevelopInfos.Count <= 0)
                return 0;

            for (int i = 0; i < equipDevelopInfos.Count; i++)
            {
                if (equipDevelopInfos[i].equipGridIdx == (int) equipGridIndex)
                {
                    return equipDevelopInfos[i].forgeLevel;
                }
            }
            return goodsData.Forge_level;
        }

        /// <summary>
        /// 获取其他角色的强化等级
        /// </summary>
        /// <param name="equipDevelopInfos"></param>
        /// <param name="goodsData"></param>
        /// <returns></returns>
        public static int GetOtherQiangHuaLevel(List<EquipDevelopInfo> equipDevelopInfos, GoodsData goodsData)
        {
            // Same scan as the RoleData overload, over a list the caller supplies directly, with
            // the same 0 for no list and Forge_level for no match.
            if (goodsData == null)
                return 0;
            EquipGridIndex equipGridIndex = GoodsManager.GetEquipPositionMySelf(goodsData);

            if (equipDevelopInfos == null || equipDevelopInfos.Count <= 0)
                return 0;
            for (int i = 0; i < equipDevelopInfos.Count; i++)
            {
                if (equipDevelopInfos[i].equipGridIdx == (int) equipGridIndex)
                {
                    return equipDevelopInfos[i].forgeLevel;
                }
            }
            return goodsData.Forge_level;
        }

        /// <summary>
        /// 获取其他角色的强化等级
        /// </summary>
        /// <param name="equipDevelopInfos"></param>
        /// <param name="goodsData"></param>
        /// <returns></returns>
        public static int GetOtherQiangHuaLevel(Dictionary<int, EquipDevelopInfo> equipDevelopInfos, GoodsData goodsData)
        {
            // Same rule as the list overloads, over a dictionary's values: 0 for a null or empty
            // dictionary, and Forge_level when no record matches.
            if (goodsData == null)
                return 0;
            EquipGridIndex equipGridIndex = GoodsManager.GetEquipPositionMySelf(goodsData);
            if (equipDevelopInfos == null || equipDevelopInfos.Count <= 0)
                return 0;
            // This scans the stored entries by value, so the keys need not be consecutive.
            foreach (EquipDevelopInfo info in equipDevelopInfos.Values)
            {
                // Matching compares each record's own equipGridIdx field with the slot and never
                // consults the dictionary key, so a record is found only if that field was filled.
                if (info.equipGridIdx == (int) equipGridIndex)
                {
                    return info.forgeLevel;
                }
            }
            return goodsData.Forge_level;
        }

        public static int GetQiangHuaLevelByRoleData4Selector(RoleData4Selector roleData4Selector, GoodsData goodsData)
        {
            if (goodsData == null)
                return 0;
            // A temporary RoleData carrying only the selector's occupation is built so that
            // GetEquipPosition can map the item to a slot for that occupation instead of the local
            // player's.
            RoleData roleData = new RoleData {OccupationID = roleData4Selector.Occupation};
            EquipGridIndex equipGridIndex = GoodsManager.GetEquipPosition(roleData, goodsData);
            List<EquipDevelopInfo> equipDevelopInfos = roleData4Selector.equipDevelopInfos;

            if (equipDevelopInfos == null || equipDevelopInfos.Count <= 0)
                return 0;
            for (int i = 0; i < equipDevelopInfos.Count; i++)
            {
                if (equipDevelopInfos[i].equipGridIdx == (int) equipGridIndex)
                {
                    return equipDevelopInfos[i].forgeLevel;
                }
            }
            return goodsData.Forge_level;
        }


        public static int GetOtherQiangHuaLevel(List<EquipDevelopInfo> equipDevelopInfos,
            EquipGridIndex equipGridIndex)
        {
            // IsNullOrEmpty is an extension on the list. With no list, or with no entry for the
            // slot, the result is 0, because there is no item to fall back on.
            if (equipDevelopInfos.IsNullOrEmpty())
                return 0;
            for (int i = 0; i < equipDevelopInfos.Count; i++)
            {
                if (equipDevelopInfos[i].equipGridIdx == (int) equipGridIndex)
                {
                    return equipDevelopInfos[i].forgeLevel;
                }
            }
            return 0;
        }

        #endregion

        #region 装备追加

        /// <summary>
        /// Returns the live ZhuiJia cache, not a copy.
        /// </summary>
        public static Dictionary<int, EquipDevelopInfo> ZhuiJiaInfosServerDict
        {
            get { return _ZhuiJiaInfosServerDic; }
        }

        /// <summary>
        /// 装备追加从物品数据里增加
        /// </summary>
        /// <param name="equipGridIdx">Equip grid index.</param>
        /// <param name="info">Info.</param>
        public static void AddZhuiJiaDataFromServerData(int equipGridIdx, EquipDevelopInfo info)
        {
            // For an existing slot only zhuijiaLevel is copied and info.zhuiJiaProps is dropped.
            // RefreshZhuiJiaDataByServer therefore sets the props itself on that path.
            if (_ZhuiJiaInfosServerDic.ContainsKey(equipGridIdx))
            {
                _ZhuiJiaInfosServerDic[equipGridIdx].zhuijiaLevel = info.zhuijiaLevel;
            }
            else
            {
                _ZhuiJiaInfosServerDic.Add(equipGridIdx, info);
            }
        }

        /// <summary>
        /// Refreshs the zhui jia data by server.(由服务器发过来的数据刷新装备追加数据)
        /// </summary>
        /// <param name="equipGridIdx">Equip grid index.</param>
        /// <param name="zhuijiaLevel">Zhuijia level.</param>
        public static void RefreshZhuiJiaDataByServer(int equipGridIdx, int zhuijiaLevel, Dictionary<int, double> zhuiJiaProps)
        {
            // zhuiJiaProps is stored as a reference to the caller's dictionary, so later changes
            // to that dictionary show up in GetAllZhuiJiaProps.
            if (_ZhuiJiaInfosServerDic.ContainsKey(equipGridIdx))
            {
                _ZhuiJiaInfosServerDic[equipGridIdx].zhuijiaLevel = zhuijiaLevel;
                _ZhuiJiaInfosServerDic[equipGridIdx].zhuiJiaProps = zhuiJiaProps;
            }
            else
            {
                var info = new EquipDevelopInfo();
                info.zhuijiaLevel = zhuijiaLevel;
                info.zhuiJiaProps = zhuiJiaProps;
                AddZhuiJiaDataFromServerData(equipGridIdx, info);
            }
        }

        /// <summary>
        /// 获取角色总的追加属性
        /// </summary>
        public static Dictionary<int, double> GetAllZhuiJiaProps()
        {
            // Sums each attribute across slots 0 through 10. A slot with props adds its values. A
            // slot with no entry or with null props adds the attribute keys of its level-0 config
            // at value 0, so every attribute a slot can carry appears in the result. Example: slot
            // 0 {5:10} and slot 1 {5:4, 6:2} give {5:14, 6:2}.
            var props = new Dictionary<int, double>();
            for (int i = 0; i < 11; i++)
            {
                if (_ZhuiJiaInfosServerDic.ContainsKey(i) && _ZhuiJiaInfosServerDic[i].zhuiJiaProps != null)
                {
                    var data = _ZhuiJiaInfosServerDic[i].zhuiJiaProps.GetEnumerator();
                    while (data.MoveNext())
                    {
                        if (props.ContainsKey(data.Current.Key))
                        {
                            props[data.Current.Key] += data.Current.Value;
                        }
                        else
                        {
                            props.Add(data.Current.Key, data.Current.Value);
                        }
                    }
                    data.Dispose();
                }
                else
                {
                    //此装备不存在追加等级，按0级的属性补上属性项
                    var attribute = EquipZhuiJiaVO.GetAttributeByEquipIndexAndLevel(i, 0);
                    // Only the keys of the level-0 attributes are used. A key already present
                    // keeps its summed value instead of being reset to 0.
                    for (int j = 0; j < attribute.Count; j++)
                    {
                        if (!props.ContainsKey(attribute[j].Key)) props.Add(attribute[j].Key, 0);
                    }
                }
            }
            return props;
        }

        /// <summary>
        /// 得到装备追加等级
        /// </summary>
        /// <param name="goodsData"></param>
        /// <returns></returns>
        public static int GetZhuiJiaLevel(GoodsData goodsData)
        {
            if (goodsData == null)
                return 0;
            EquipGridIndex equipGridIndex = GoodsManager.GetEquipPositionMySelf(goodsData);
            EquipDevelopInfo equipDevelopInfo;
            // Same three-part rule as GetQiangHuaLevel: worn, still found by database id, and
            // cached. GetGoodsDataByDbID always gets 0 here, and there is no empty-cache or
            // role-data shortcut. Any miss returns AppendPropLev.
            if (goodsData.Using >= (sbyte) UsingTypeEnum.BODY_POSITION_1 &&
                GoodsManager.GetGoodsDataByDbID(goodsData.Id, 0) != null &&
                ZhuiJiaInfosServerDict.TryGetValue((int) equipGridIndex, out equipDevelopInfo))
            {
                return equipDevelopInfo.zhuijiaLevel;
            }
            return goodsData.AppendPropLev;
        }

        /// <summary>
        /// Looks up by raw slot index; a slot with no entry gives 0.
        /// </summary>
        public static int GetZhuiJiaLevel(int index)
        {
            int level = 0;
            EquipDevelopInfo equipDevelopInfo;
            if (ZhuiJiaInfosServerDict.TryGetValue(index, out equipDevelopInfo))
            {
                level = equipDevelopInfo.zhuijiaLevel;
            }
            return level;
        }

        /// <summary>
        /// 获取其他角色的追加等级
        /// </summary>
        /// <returns>The other zhui jia level.</returns>
        /// <param name="otherRoleData">Other role data.</param>
        /// <param name="index">Index.</param>
        public static int GetOtherZhuiJiaLevel(RoleData otherRoleData, int index)
        {
            // Matches each record's equipGridIdx against the given index. There is no item to fall
            // back on, so a null role, an empty list or a miss all give 0.
            if (otherRoleData == null)
                return 0;
            List<EquipDevelopInfo> equipDevelopInfos = otherRoleData.equipDevelopInfos;

            if (equipDevelopInfos == null || equipDevelopInfos.Count <= 0)
                return 0;

            for (int i = 0; i < equipDevelopInfos.Count; i++)
            {
                if (equipDevelopInfos[i].equipGridIdx == index)
                {
                    return equipDevelopInfos[i].zhuijiaLevel;
                }
            }
            return 0;
        }

        /// <summary>
        /// 获取其他角色的追加等级
        /// </summary>
        /// <returns>The other zhui jia level.</returns>
        /// <param name="otherRoleData">Other role data.</param>
        /// <param name="goodsData">Goods data.</param>
        public static int GetOtherZhuiJiaLevel(RoleData otherRoleData, GoodsData goodsData)
        {
            // Zhuijia counterpart of GetOtherQiangHuaLevel: 0 for a missing or empty list, and
            // AppendPropLev when no entry matches.
            if (goodsData == null)
                return 0;
            EquipGridIndex equipGridIndex = GoodsManager.GetEquipPositionMySelf(goodsData);
            List<EquipDevelopInfo> equipDevelopInfos = otherRoleData.equipDevelopInfos;

            if (equipDevelopInfos == null || equipDevelopInfos.Count <= 0)
                return 0;
            for (int i = 0; i < equipDevelopInfos.Count; i++)
            {
                if (equipDevelopInfos[i].equipGridIdx == (int) equipGridIndex)
                {
                    return equipDevelopInfos[i].zhuijiaLevel;
                }
            }
            return goodsData.AppendPropLev;
        }

        /// <summary>
        /// Unlike GetQiangHuaLevelByRoleData4Selector, the slot here comes from
        /// GetEquipPositionMySelf, not from the selector's occupation.
        /// </summary>
        public static int GetZhuiJiaLevelByRoleData4Selector(RoleData4Selector roleData4Selector, GoodsData goodsData)
        {
            if (goodsData == null)
                return 0;
            EquipGridIndex equipGridIndex = GoodsManager.GetEquipPositionMySelf(goodsData);
            List<EquipDevelopInfo> equipDevelopInfos = roleData4Selector.equipDevelopInfos;
            if (equipDevelopInfos == null || equipDevelopInfos.Count <= 0)
                return 0;
            for (int i = 0; i < equipDevelopInfos.Count; i++)
            {
                if (equipDevelopInfos[i].equipGridIdx == (int) equipGridIndex)
                {
                    return equipDevelopInfos[i].zhuijiaLevel;
                }
            }
            return goodsData.AppendPropLev;
        }

        #endregion

        #region 装备镶嵌宝石

        /// <summary>
        /// Returns the live XiangQian cache, not a copy.
        /// </summary>
        public static Dictionary<int, EquipDevelopInfo> XiangQianInfosServerDict
        {
            get { return _XiangQianInfosServerDic; }
        }


        /// <summary>
        /// 装备镶嵌从物品数据里增加
        /// </summary>
        /// <param name="equipGridIdx">Equip grid index.</param>
        /// <param name="info">Info.</param>
        public static void AddXiangQianDataFromServerData(int equipGridIdx, EquipDevelopInfo info)
        {
            // For an existing slot only jewelList is replaced; for a new slot info itself is
            // stored.
            if (_XiangQianInfosServerDic.ContainsKey(equipGridIdx))
            {
                _XiangQianInfosServerDic[equipGridIdx].jewelList = info.jewelList;
            }
            else
            {
                _XiangQianInfosServerDic.Add(equipGridIdx, info);
            }
        }

        /// <summary>
        /// Refreshs the xiang qian data by server.(由服务器发过来的数据刷新装备镶嵌数据)
        /// </summary>
        /// <param name="equipGridIdx">Equip grid index.</param>
        /// <param name="jewelList">宝石串|||</param>
        public static void RefreshXiangQianDataByServer(int equipGridIdx, string jewelList)
        {
            // The string is stored as given, empty or null included, and is split on '|' only when
            // GetJewelArray reads it.
            if (_XiangQianInfosServerDic.ContainsKey(equipGridIdx))
            {
                _XiangQianInfosServerDic[equipGridIdx].jewelList = jewelList;
            }
            else
            {
                var info = new EquipDevelopInfo();
                info.jewelList = jewelList;
                AddXiangQianDataFromServerData(equipGridIdx, info);
            }
        }

        /// <summary>
        /// 得到装备镶嵌宝石
        /// </summary>

        public static string GetJewelList(GoodsData goodsData)
        {
            if (goodsData == null)
                return "";
            EquipGridIndex equipGridIndex = GoodsManager.GetEquipPositionMySelf(goodsData);
            EquipDevelopInfo equipDevelopInfo;
            // Same worn, owned and cached rule as GetZhuiJiaLevel. Otherwise the item's own
            // Jewellist is returned.
            if (goodsData.Using >= (sbyte) UsingTypeEnum.BODY_POSITION_1 &&
                GoodsManager.GetGoodsDataByDbID(goodsData.Id, 0) != null &&
                XiangQianInfosServerDict.TryGetValue((int) equipGridIndex, out equipDevelopInfo))
            {
                return equipDevelopInfo.jewelList;
            }
            return goodsData.Jewellist;
        }

        /// 得到装备镶嵌宝石阵列
        public static string[] GetJewelArray(GoodsData goodsData)
        {
            // Splits on '|' and keeps empty pieces, so "a||b" yields three entries with an empty
            // middle one. A null item gives null, and an empty list also gives null after logging
            // an error.
            string[] jewelArray = null;
            if (goodsData == null) return jewelArray;

            string jewelList = GetJewelList(goodsData);  //装备底版镶嵌的宝石

            if (!string.IsNullOrEmpty(jewelList))
            {
                jewelArray = jewelList.Split('|');
            }
            else
            {
                ZalbeRia.Debug.LogError("-------GetJewelArray()----jewelList=NULL----");
            }
            return jewelArray;
        }

        /// <summary>
        /// Reads the cache by slot only. A missing slot or an empty string gives null without
        /// logging.
        /// </summary>
        public static string[] GetJewelArray(int vIndex)
        {
            string[] jewelArray = null;
            string jewelList = string.Empty;
            EquipDevelopInfo equipDevelopInfo;
            if (XiangQianInfosServerDict.TryGetValue(vIndex, out equipDevelopInfo))
            {
                jewelList = equipDevelopInfo.jewelList;
            }
            if (!string.IsNullOrEmpty(jewelList))
            {
                jewelArray = jewelList.Split('|');
            }
            return jewelArray;
        }

        /// <summary>
        /// The slot comes from GetEquipPosition for the given role rather than the local player. No
        /// list gives "", and a list without a match logs an error and returns the item's own
        /// Jewellist.
        /// </summary>
        public static string GetRoleJewelList(RoleData otherRoleData, GoodsData goodsData)
        {
            if (goodsData == null)
                return "";
            EquipGridIndex equipGridIndex = GoodsManager.GetEquipPosition(otherRoleData, goodsData);
            List<EquipDevelopInfo> equipDevelopInfos = otherRoleData.equipDevelopInfos;

            if (equipDevelopInfos == null || equipDevelopInfos.Count <= 0)
                return "";
            for (int i = 0; i < equipDevelopInfos.Count; i++)
            {
                if (equipDevelopInfos[i].equipGridIdx == (int)equipGridIndex)
                {
                    return equipDevelopInfos[i].jewelList;
                }
            }
            ZalbeRia.Debug.LogError("-------GetOtherJewelList()----NULL----");
            return goodsData.Jewellist;
        }

        /// <summary>
        /// Uses GetEquipPositionMySelf for the slot, with the same "", log-then-Jewellist fallbacks
        /// as GetRoleJewelList.
        /// </summary>
        public static string GetJewelListByRoleData4Selector(RoleData4Selector roleData4Selector, GoodsData goodsData)
        {
            if (goodsData == null)
                return "";
            EquipGridIndex equipGridIndex = GoodsManager.GetEquipPositionMySelf(goodsData);
            List<EquipDevelopInfo> equipDevelopInfos = roleData4Selector.equipDevelopInfos;

            if (equipDevelopInfos == null || equipDevelopInfos.Count <= 0)
                return "";
            for (int i = 0; i < equipDevelopInfos.Count; i++)
            {
                if (equipDevelopInfos[i].equipGridIdx == (int)equipGridIndex)
                {
                    return equipDevelopInfos[i].jewelList;
                }
            }
            ZalbeRia.Debug.LogError("-------GetJewelListByRoleData4Selector()----NULL----");
            return goodsData.Jewellist;
        }

        #endregion


        #region 元素镶嵌

        /// <summary>
        /// For an existing slot only ElementGemList is copied onto the stored object; for a new
        /// slot info itself is stored.
        /// </summary>
        public static void AddElementGemFromServerData(int equipGridIdx, EquipDevelopInfo info)
        {
            if (m_ElementGemDevelop.ContainsKey(equipGridIdx))
            {
                m_ElementGemDevelop[equipGridIdx].ElementGemList = info.ElementGemList;
            }
            else
            {
                m_ElementGemDevelop.Add(equipGridIdx, info);
            }
        }

        /// <summary>
        /// Refreshs the element gem data by server.(由服务器发过来的数据刷新装备镶嵌元素宝石数据)
        /// </summary>
        /// <param name="equipGridIdx">Equip grid index.</param>
        /// <param name="jewelList">宝石串|||</param>
        public static void RefreshElementGemByServer(int equipGridIdx, string jewelList)
        {
            // A missing slot gets a new record with only ElementGemList set.
            if (m_ElementGemDevelop.ContainsKey(equipGridIdx))
            {
                m_ElementGemDevelop[equipGridIdx].ElementGemList = jewelList;
            }
            else
            {
                var info = new EquipDevelopInfo();
                info.ElementGemList = jewelList;
                AddElementGemFromServerData(equipGridIdx, info);
            }
        }

        /// <summary>
        /// 得到装备镶嵌宝石Elementgem
        /// </summary>
        public static string GetElementGemList(GoodsData goodsData)
        {
            if (goodsData == null)
                return "";
            EquipGridIndex equipGridIndex = GoodsManager.GetEquipPositionMySelf(goodsData);
            EquipDevelopInfo equipDevelopInfo;
            // Same worn, owned and cached rule as GetJewelList, reading m_ElementGemDevelop;
            // otherwise the item's own ElementGemList is returned.
            if (goodsData.Using >= (sbyte) UsingTypeEnum.BODY_POSITION_1 &&
                GoodsManager.GetGoodsDataByDbID(goodsData.Id, 0) != null &&
                m_ElementGemDevelop.TryGetValue((int) equipGridIndex, out equipDevelopInfo))
            {
                return equipDevelopInfo.ElementGemList;
            }
            return goodsData.ElementGemList;
        }

        /// 得到元素装备镶嵌宝石阵列
        public static string[] GetElementGemArray(GoodsData goodsData)
        {
            // Same splitting and null rules as GetJewelArray, applied to the element-gem string.
            string[] ElementGemArray = null;
            if (goodsData == null) return ElementGemArray;
            string jewelList = GetElementGemList(goodsData);  //装备底版镶嵌的宝石
            if (!string.IsNullOrEmpty(jewelList))
            {
                ElementGemArray = jewelList.Split('|');
            }
            else
            {
                ZalbeRia.Debug.LogError("-------GetJewelArray()----jewelList=NULL----");
            }
            return ElementGemArray;
        }

        /// <summary>
        /// Slot-only cache read; a missing slot or an empty string gives null without logging.
        /// </summary>
        public static string[] GetElementGemArray(int vIndex)
        {
            string[] ElementGemArray = null;
            string jewelList = string.Empty;
            EquipDevelopInfo equipDevelopInfo;
            if (m_ElementGemDevelop.TryGetValue(vIndex, out equipDevelopInfo))
            {
                jewelList = equipDevelopInfo.ElementGemList;
            }
            if (!string.IsNullOrEmpty(jewelList))
            {
                ElementGemArray = jewelList.Split('|');
            }
            return ElementGemArray;
        }

        /// <summary>
        /// Element-gem counterpart of GetRoleJewelList, but the slot comes from
        /// GetEquipPositionMySelf.
        /// </summary>
        public static string GetOtherElementGemList(RoleData otherRoleData, GoodsData goodsData)
        {
            if (goodsData == null)
                return "";
            EquipGridIndex equipGridIndex = GoodsManager.GetEquipPositionMySelf(goodsData);
            List<EquipDevelopInfo> equipDevelopInfos = otherRoleData.equipDevelopInfos;

            if (equipDevelopInfos == null || equipDevelopInfos.Count <= 0)
                return "";
            for (int i = 0; i < equipDevelopInfos.Count; i++)
            {
                if (equipDevelopInfos[i].equipGridIdx == (int)equipGridIndex)
                {
                    return equipDevelopInfos[i].ElementGemList;
                }
            }
            ZalbeRia.Debug.LogError("-------GetOtherJewelList()----NULL----");
            return goodsData.ElementGemList;
        }

        /// <summary>
        /// Same scan over the selector's list, returning ElementGemList, with the item's own string
        /// as the fallback.
        /// </summary>
        public static string GetElementGemListByRoleData4Selector(RoleData4Selector roleData4Selector, GoodsData goodsData)
        {
            if (goodsData == null)
                return "";
            EquipGridIndex equipGridIndex = GoodsManager.GetEquipPositionMySelf(goodsData);
            List<EquipDevelopInfo> equipDevelopInfos = roleData4Selector.equipDevelopInfos;

            if (equipDevelopInfos == null || equipDevelopInfos.Count <= 0)
                return "";
            for (int i = 0; i < equipDevelopInfos.Count; i++)
            {
                if (equipDevelopInfos[i].equipGridIdx == (int)equipGridIndex)
                {
                    return equipDevelopInfos[i].ElementGemList;
                }
            }
            ZalbeRia.Debug.LogError("-------GetJewelListByRoleData4Selector()----NULL----");
            return goodsData.ElementGemList;
        }
        #endregion

        /// <summary>
        /// Fans one server record out to all four caches under info.equipGridIdx. Each Refresh call
        /// builds its own new EquipDevelopInfo for a missing slot, so on this path info itself is
        /// stored in none of the caches.
        /// </summary>
        public static void RefreshAllYangChengData(EquipDevelopInfo info)
        {
            if (info == null)
                return;
            RefreshQiangHuaDataByServer(info.equipGridIdx, info.forgeLevel);
            RefreshZhuiJiaDataByServer(info.equipGridIdx, info.zhuijiaLevel, info.zhuiJiaProps);
            RefreshXiangQianDataByServer(info.equipGridIdx, info.jewelList);
            RefreshElementGemByServer(info.equipGridIdx, info.ElementGemList);
        }
        #endregion

        #region 强化，追加等UI共用
        /// <summary>
        /// Rebuilds vBox from scratch. It adds one row per front attribute, paired with the back
        /// attribute of the same id when there is one, and then one row for each back attribute
        /// with no front match. Rows are striped only when vSetLineBg is true: NoImage counts rows
        /// and PerAttributeItem shows the background on odd counts. With striping off the count
        /// stays 0, which is even, so no backgrounds show.
        /// </summary>
        public static void CreateAttributeItemUI(PELLAREX.BasePanel vBox, Dictionary<int, AttributeDataForUIShow> vFrontAttributes,
    Dictionary<int, AttributeDataForUIShow> vBackAttributes = null, bool vSetLineBg = true, string vPrefabPath = "",
    bool vPlayAttriEffect = false, string vSpecialColor = "", string vFrontSpecialColor = "", bool vIsShowFrontZero = false)
        {
            if (vBox == null) return;
            vBox.ClearChildren();
            int NoImage = 0;
            string Path = vPrefabPath;
            // An empty prefab path falls back to the default attribute row prefab.
            if (string.IsNullOrEmpty(Path))
            {
                Path = "/Game/UI/Equip/ZhuiJiaShuXing";
            }
            if (!vFrontAttributes.IsNullOrEmpty())
            {
                var e = vFrontAttributes.GetEnumerator();
                while (e.MoveNext())
                {
                    PELLAREX.PrefabWidget tAttributeItem = PELLAREX.PrefabWidget.LoadUI(Path);
                    AttributeDataForUIShow vBackAttributeValue = null;
                    if (vBackAttributes != null)
                    {
                        // Removing the matched back entry is what keeps the second loop to
                        // back-only attributes. It also changes the caller's dictionary, which
                        // loses every entry that had a front match.
                        vBackAttributes.TryGetValue(e.Current.Key, out vBackAttributeValue);
                        vBackAttributes.Remove(e.Current.Key);
                    }
                    // Incremented before the row is filled, so the first row gets 1, which is odd,
                    // and shows its background.
                    if (vSetLineBg) NoImage++;

                    PerAttributeItem(tAttributeItem, e.Current.Value, vBackAttributeValue, NoImage, vSpecialColor, false, vFrontSpecialColor);
                    // The highlight animation plays once per row when requested, and only if the
                    // prefab has a widget by that name.
                    if (vPlayAttriEffect)
                    {
                        PELLAREX.PrefabWidget EffectWidget = tAttributeItem.GetWidgetByName("ZhuiJiaEffect") as PELLAREX.PrefabWidget;
                        if (EffectWidget != null)
                        {
                            EffectWidget.PlayUMGAnimationByName("ZhuiJiaAnim_Huang", 0f, 1, 0, 1f, false);
                        }
                    }

                    vBox.AddChild(tAttributeItem);
                }

                e.Dispose();
            }
            // Whatever is left at this point are attributes that exist only on the back side.
            if (vBackAttributes != null && vBackAttributes.Count > 0)
            {
                var e = vBackAttributes.GetEnumerator();
                while (e.MoveNext())
                {
                    if (vSetLineBg) NoImage++;
                    PELLAREX.PrefabWidget tAttributeItem = PELLAREX.PrefabWidget.LoadUI(Path);
                    // With vIsShowFrontZero, a back-only attribute is shown as a change from a
                    // zeroed copy of its own metadata to its value, so the row reads zero, arrow,
                    // value. Otherwise it is drawn alone in the front column, with no arrow.
                    if (vIsShowFrontZero)
                    {
                        AttributeDataForUIShow _AttributeData = new AttributeDataForUIShow();
                        _AttributeData.AttributeId = e.Current.Value.AttributeId;
                        _AttributeData.ShowAttributeName = e.Current.Value.ShowAttributeName;
                        _AttributeData.IsRange = e.Current.Value.IsRange;
                        _AttributeData.IsPercent = e.Current.Value.IsPercent;
                        _AttributeData.PrimitiveValue = 0;
                        _AttributeData.SingleValue = 0;
                        _AttributeData.RangeValue = 0;

                        PerAttributeItem(tAttributeItem, _AttributeData, e.Current.Value, NoImage, vSpecialColor, false, vFrontSpecialColor);
                    }
                    else
                    {
                        PerAttributeItem(tAttributeItem, e.Current.Value, null, NoImage, vSpecialColor, false, vFrontSpecialColor);
                    }
                    if (vPlayAttriEffect)
                    {
                        PELLAREX.PrefabWidget EffectWidget = tAttributeItem.GetWidgetByName("ZhuiJiaEffect") as PELLAREX.PrefabWidget;
                        if (EffectWidget != null)
                        {
                            EffectWidget.PlayUMGAnimationByName("ZhuiJiaAnim_Huang", 0f, 1, 0, 1f, false);
                        }
                    }

                    vBox.AddChild(tAttributeItem);
                }
            }
        }
        /// <summary>
        /// Fills one row: the name, the front value and, when tBackAttributeData is given, the back
        /// value and the arrow. An odd vLineNum shows the background image.
        /// </summary>
        public static void PerAttributeItem(PELLAREX.PrefabWidget tAttributeItem, AttributeDataForUIShow tFrontAttributeData,
AttributeDataForUIShow tBackAttributeData, int vLineNum, string vSpecialColor = "", bool bForceShowArrow = false, string vFrontSpecialColor = "")
        {
            // A missing row or missing front data leaves the widget untouched.
            if (tAttributeItem == null || tFrontAttributeData == null) return;
            PELLAREX.TMTextBlock SProName = tAttributeItem.GetWidgetByName("attName") as PELLAREX.TMTextBlock;
            PELLAREX.TMTextBlock SFrontProValue = tAttributeItem.GetWidgetByName("frontValue") as PELLAREX.TMTextBlock;
            PELLAREX.TMTextBlock SBackProValue = tAttributeItem.GetWidgetByName("backValue") as PELLAREX.TMTextBlock;
            PELLAREX.CanvasPanel ArrowCanvas = tAttributeItem.GetWidgetByName("AttIcon_Canvas") as PELLAREX.CanvasPanel;
            PELLAREX.TMImage BackGrountimg = tAttributeItem.GetWidgetByName("TMImage_105") as PELLAREX.TMImage;
            if (BackGrountimg != null) BackGrountimg.SetVisibility(vLineNum % 2 == 1);
            // The arrow and the back value are shown exactly when back data exists; on the normal
            // path bForceShowArrow can turn the arrow back on at the end.
            if (tBackAttributeData == null)
            {
                ArrowCanvas.SetVisibility(false);
                if (SBackProValue != null) SBackProValue.SetVisibility(false);
            }
            else
            {
                ArrowCanvas.SetVisibility(true);
                if (SBackProValue != null) SBackProValue.SetVisibility(true);
            }
            // Attribute ids 248 through 256 take the skill path. The skill id comes from
            // RoleSkillIDsVO, and the name from the skill's MagicInfoVO FixSkillName, put into the
            // GemSkillForm text. If SkillActVO has no data, the name and front texts keep whatever
            // the prefab had.
            if (tFrontAttributeData.AttributeId >= 248 && tFrontAttributeData.AttributeId <= 256)
            {
                int SkillId = RoleSkillIDsVO.GetSkillIdByAttributeId(tFrontAttributeData.AttributeId);
                SkillActVO SkillData = ConfigVO<SkillActVO>.Instance.GetData(SkillId);
                if (SkillData != null)
                {
                    string strColor = string.Empty;
                    MagicInfoVO MagicData = MagicInfoVO.GetMagicInfoVO(SkillId);
                    if (MagicData != null) strColor = MagicData.FixSkillName;

                    SProName.text =
                        string.Format(UnifiedConfig.SpecialPara.GetStringData("GemSkillForm"),
                            strColor) + "：";
                    SFrontProValue.text =
                        string.Format(UnifiedConfig.SpecialPara.GetStringData("GemSkillFormNum"),
                            Global.ToString_Region(tFrontAttributeData.SingleValue));

                    // Skill rows take vSpecialColor without the empty-string check used on the
                    // normal path. vFrontSpecialColor and bForceShowArrow are not applied on this
                    // path.
                    SProName.SetColor(vSpecialColor);
                    SFrontProValue.SetColor(vSpecialColor);

                }
                if (tBackAttributeData != null)
                {
                    if (SBackProValue != null)
                        SBackProValue.text =
                            string.Format(UnifiedConfig.SpecialPara.GetStringData("GemSkillFormNum"),
                                Global.ToString_Region(tBackAttributeData.SingleValue));
                }
                else
                {
                    ArrowCanvas.SetVisibility(false);
                    if (SBackProValue != null) SBackProValue.SetVisibility(false);
                }
            }
            else
            {
                SProName.text = tFrontAttributeData.ShowAttributeName + "：";
                // Range values show as "min~max", and percent values put '%' after both ends.
                // Example: SingleValue 5, RangeValue 8 and IsPercent give "5%~8%", and without
                // IsPercent "5~8".
                if (tFrontAttributeData.IsRange)
                {
                    if (tFrontAttributeData.IsPercent)
                    {
                        SFrontProValue.text = string.Format("{0}%~{1}%",
                            Global.ToString_Region(tFrontAttributeData.SingleValue),
                            Global.ToString_Region(tFrontAttributeData.RangeValue));
                        if (tBackAttributeData != null)
                        {
                            SBackProValue.text = string.Format("{0}%~{1}%",
                                Global.ToString_Region(tBackAttributeData.SingleValue),
                                Global.ToString_Region(tBackAttributeData.RangeValue));
                        }
                    }
                    else
                    {
                        SFrontProValue.text = string.Format("{0}~{1}",
                            Global.ToString_Region(tFrontAttributeData.SingleValue),
                            Global.ToString_Region(tFrontAttributeData.RangeValue));
                        if (tBackAttributeData != null)
                        {
                            SBackProValue.text = string.Format("{0}~{1}",
                                Global.ToString_Region(tBackAttributeData.SingleValue),
                                Global.ToString_Region(tBackAttributeData.RangeValue));
                        }
                    }
                }
                else
                {
                    // Single values show as one number, with '%' appended for percent attributes.
                    // Example: 12.5 shows as "12.5%".
                    if (tFrontAttributeData.IsPercent)
                    {
                        SFrontProValue.text = string.Format("{0}%",
                            Global.ToString_Region(tFrontAttributeData.SingleValue));
                        if (tBackAttributeData != null)
                        {
                            if (SBackProValue != null)
                                SBackProValue.text = string.Format("{0}%",
                                    Global.ToString_Region(tBackAttributeData.SingleValue));
                        }
                    }
                    else
                    {
                        SFrontProValue.text = Global.ToString_Region(tFrontAttributeData.SingleValue);
                        if (tBackAttributeData != null)
                        {
                            if (SBackProValue != null)
                                SBackProValue.text = Global.ToString_Region(tBackAttributeData.SingleValue);
                        }
                    }
                }
                // vSpecialColor colors the whole row first, then vFrontSpecialColor overrides only
                // the front value, so the two can be combined.
                if (!string.IsNullOrEmpty(vSpecialColor))
                {
                    SProName.SetColor(vSpecialColor);
                    SFrontProValue.SetColor(vSpecialColor);
                    if (SBackProValue != null) SBackProValue.SetColor(vSpecialColor);
                }
                if (!string.IsNullOrEmpty(vFrontSpecialColor))
                {
                    SFrontProValue.SetColor(vFrontSpecialColor);
                }
                // Can force the arrow on even without back data; passing false never hides it
                // here.
                if (bForceShowArrow) ArrowCanvas.SetVisibility(bForceShowArrow);

            }
        }
        #endregion

        #region 装备基础属性获取以及转换

        public static Dictionary<int, AttributeDataForUIShow> GetEquipmentBaseAttributes(GoodsData goodsData, int jieshu, int vSchoolUpId = 0, bool vPrevious = false)
        {
            // jieshu is capped at the highest EquipeAdvanceNewVO ID.
            EquipeAdvanceNewVO vo = EquipeAdvanceNewVO.GetMaxVo();
            if (vo != null && jieshu > vo.ID)
            {
                jieshu = vo.ID;
            }

            var goodsId = goodsData.GoodsID;
            var returnValue = new Dictionary<int, AttributeDataForUIShow>();
            // attValue is indexed by attribute id: position i is looked up as RoleTipVO id i.
            var attValue = GoodVOLogic.GetGoodsEquipPropsDoubleList(goodsId);
            
            if (attValue != null && attValue.Length > 0)
            {
                for (int i = 0; i < attValue.Length; i++)
                {
                    var tips = ConfigVO<RoleTipVO>.Instance.GetData(i);
                    // Skips an id with no tip row, a tip whose IsShowTips is non-zero, a value of
                    // zero or less, and any tip that IsShowThisAttrByDamageType rejects.
                    if (tips == null || tips.IsShowTips != 0 || attValue[i] <= 0) continue;
                    if (!tips.IsShowThisAttrByDamageType()) continue;
                    //神装转换百分比
                    var angleNum = 1f;
                    // For goods accepted by IsArchangelEquipments, when vSchoolUpId is positive,
                    // the value is scaled by 1 plus the angel base percent for the item's StarLv.
                    // The percent comes from the given school-up row, or from its parent row when
                    // vPrevious is set. Example: a percent of 0.2 gives a multiplier of 1.2. A
                    // missing row leaves the multiplier at 1.
                    if (GoodsManager.IsArchangelEquipments(goodsId))
                    {
                        if (vSchoolUpId > 0)
                        {
                            var vo2= SchoolupVO.GetSchoolupVOById(vSchoolUpId);
                            var vo3 = ConfigVO<AngelsWeaponVO>.Instance.GetData(goodsId);
                            if (vo2 != null && vo3 != null)
                            {
                                if (!vPrevious)
                                {
                                    angleNum *= 1 + vo2.GetAngelBasePercent(vo3.StarLv);
                                }
                                else
                                {
                                    var vo4 = SchoolupVO.GetSchoolupVOById(vo2.ParentSchoolId);
                                    if (vo4 != null)
                                    {
                                        angleNum *= 1 + vo4.GetAngelBasePercent(vo3.StarLv);
                                    }
                                }
                            }
                        }
                    }
                    // Percent attributes are stored as fractions and shown multiplied by 100, so
                    // 0.125 becomes 12.5.
                    var showData = new AttributeDataForUIShow()
                    {
                        AttributeId = tips.ID,
                        IsRange = tips.IsRange,
                        IsPercent = tips.IsPercent,
                        SingleValue = tips.IsPercent ? (float)attValue[i] * 100 : (float)attValue[i],
                    };
                    showData.SingleValue = showData.SingleValue * angleNum;
                    // After scaling, a percent value goes through CalcuateDouble(value, 1, false),
                    // while a flat value is cut toward zero by the int cast. Example: 99.9 becomes
                    // 99.
                    if (tips.IsPercent)
                    {
                        showData.SingleValue = (float)Global.CalcuateDouble(showData.SingleValue, 1, false);
                    }
                    else
                    {
                        showData.SingleValue = (int)showData.SingleValue;
                    }
                    // A range attribute takes two consecutive positions: i holds the minimum and i
                    // + 1 the maximum. The same scaling applies to both, and i++ skips the maximum
                    // so it is not read as its own attribute. The row is named with SectionName
                    // instead of Name.
                    if (tips.IsRange)
                    {
                        showData.ShowAttributeName = tips.SectionName;
                        showData.RangeValue = tips.IsPercent ? attValue[i + 1] * 100 : attValue[i + 1];
                        showData.RangeValue = showData.RangeValue * angleNum;
                        if (tips.IsPercent)
                        {
                            showData.RangeValue = Global.CalcuateDouble(showData.RangeValue, 1, false);
                        }
                        else
                        {
                            showData.RangeValue = (int)showData.RangeValue;
                        }
                        i++;
                        // Results are keyed by tip id, so a later entry with the same id replaces
                        // an earlier one.
                        returnValue[tips.ID] = showData;
                    }
                    else
                    {
                        showData.ShowAttributeName = tips.Name;

                        returnValue[tips.ID] = showData;
                    }
                }
            }

            return returnValue;
        }
        #endregion

        #region 试穿模型
        //锻造师模型
        private static ZalbeRia.ChildActorComponent mIronsmithModel = null;
        //锻造师台子
        private static ZalbeRia.StaticMeshComponent mIronsmithTable = null;
        //角色部分数据
        private static List<ZalbeRia.Transform> mDicForEquipmentTransform = new List<ZalbeRia.Transform>();
        /// <summary>
        /// Keyed by GoodsData.Id. Holds each loaded model's starting local rotation so
        /// ResetObjectAngel can restore it.
        /// </summary>
        private static Dictionary<long, ZalbeRia.Vector3> mDicForEquipmentAngles = new Dictionary<long, ZalbeRia.Vector3>();

        private static ZalbeRia.GameObject mBlueprintObject = null;
        private static ZalbeRia.Camera mCurCamera = null;
        private static GestureDetector gesture = null;
        /// <summary>
        /// The object that OnRotate turns and OnPosition floats each frame; LoadWearEquip sets it
        /// to the new ShowObject.
        /// </summary>
        private static ZalbeRia.GameObject mCurPreviewObj = null;
        /// <summary>
        /// Set from the item's slot config in SetIronsmithVisibleState; while false, OnRotate does
        /// nothing.
        /// </summary>
        private static bool mCurPreviewObjCanRotate = true;
        /// <summary>
        /// The accumulated rotation angle along mRotateAxis, written as the object's only non-zero
        /// Euler component. ResetObjectAngel and ResetEquipManagerData set it back to 0.
        /// </summary>
        private static float calPrev = 0;
        private static float mCount = 0;
        /// <summary>
        /// Rotation factor from EquipModleConfigVO for the item's hang point. Its sign sets the
        /// turn direction, and 0 stops rotation.
        /// </summary>
        private static int mRotateParam = 0;
        private static int mRotateAxis = 0;
        /// <summary>
        /// When true, the loaders skip every item whose JinJieType is not 1.
        /// </summary>
        private static bool m_IsGradeUp = false;


        /// <summary>
        /// The single preview model built by LoadWearEquip; the previous one is destroyed each time
        /// a new one is loaded.
        /// </summary>
        public static ZalbeRia.GameObject ShowObject = null;


        //单位加速度(重力系数，以地面往上加速为正方向)
        public static float aUp = 150.0f;
        //单位加速度(重力系数，手指松开落回地面时的加速度)
        public static float aDown = -250.0f;
        /// <summary>
        /// Base height offset along z that the float adds on top of OldPosition.
        /// </summary>
        public static float ChangeZ = 0;

        /// 从松开时间开始计时(手指松开开始升高计时)
        public static long BeginTime = 0;
        /// 记时间秒
        public static long BeginTimeT = 0;
        /// 初始上升速度
        public static float Vo = -50.0f;
        /// 下落时的速度
        public static float Vt = 0.0f;
        /// <summary>
        /// World position captured at the start of each float cycle; all float offsets are measured
        /// from it.
        /// </summary>
        public static ZalbeRia.Vector3 OldPosition = new ZalbeRia.Vector3(0, 0, 0);

        /// <summary>
        /// Time of the last OnPosition frame. A gap of more than 1000 ms between frames restarts
        /// the cycle.
        /// </summary>
        public static float preTime = 0;

        /// <summary>
        /// Stores the blueprint that supplies the attach points and the grade-up filter, hides the
        /// smith model and table, and reloads the float parameters. It must run before
        /// LoadWearEquip so that attach points can be found.
        /// </summary>
        public static void LoadAllEquipmentModel(ZalbeRia.GameObject vBluePrintObject, bool vIsGradeUp = false)
        {
            if (vBluePrintObject == null) return;
            m_IsGradeUp = vIsGradeUp;
            mBlueprintObject = vBluePrintObject;
            SetAllTransInvisible();
            
            InitPosition();
        }

        /// <summary>
        /// A null item shows the smith and table and returns true. Otherwise the item's preview
        /// model is loaded. The result is true when the GoodVO is missing, or when it has no UI
        /// resource name for the role's sex, in which case the smith is shown. It is false when a
        /// model name exists.
        /// </summary>
        public static bool SetIronsmithVisibleState(GoodsData vGoodsData)
        {
            bool vParseSuccessState = false;
                if (vGoodsData == null)
                {
                    if (mIronsmithModel != null) mIronsmithModel.SetVisible(true);
                    if (mIronsmithTable != null) mIronsmithTable.SetVisible(true);
                    return true;
                }
                LoadWearEquip(vGoodsData);
                GoodVO vGoodVO = FlatBufferVO<GoodVO>.Instance.GetData(vGoodsData.GoodsID);
                if (vGoodVO == null)
                {
                    vParseSuccessState = true;
                    return true;
                }
                //没有展示模型时显示锻造师
                if (string.IsNullOrEmpty(vGoodVO.GetEquipUIResName(Global.Data.roleData.RoleSex)))
                {
                    if (mIronsmithModel != null) mIronsmithModel.SetVisible(true);
                    if (mIronsmithTable != null) mIronsmithTable.SetVisible(true);
                    vParseSuccessState = true;
                }
                // The rotate permission is looked up by the item's slot index, and the rotation
                // axis and factor by its UI hang point.
                mCurPreviewObjCanRotate = ExtsionSuipSuitAddConfigVo.IsRotate((int)GoodsManager.GetEquipPositionMySelf(vGoodsData));
                GetAllEquipmentRotationData(vGoodVO.GetEquipUIPointName(Global.Data.roleData.RoleSex));
                gesture = CameraManager.Instance.GestureDetector;
                // Turns gesture detection on and clears AvoidJoyMode; UnLoadWearEquipments
                // reverses both.
                CameraManager.Instance.GestureDetector.SetActive(true);
                CameraManager.Instance.GestureDetector.AvoidJoyMode = false;

            return vParseSuccessState;
        }

        public static void SetGameObjectActive(ZalbeRia.GameObject gameObject,bool active) {
            // Shows or hides the object by setting its scale to one or to zero rather than by
            // deactivating it.
            if (active)
                gameObject.cachedTransform.localScale = ZalbeRia.Vector3.one;
            else
                gameObject.cachedTransform.localScale = ZalbeRia.Vector3.zero;
        }

        /// <summary>
        /// 重置角度
        /// </summary>
        /// <param name="vGoodsData">V goods data.</param>
        public static void ResetObjectAngel(GoodsData vGoodsData)
        {
            // Restores the rotation saved for this item id when it was loaded and clears the
            // accumulated angle. The float restarts whether or not a saved angle was found.
            if (vGoodsData == null) return;
            ZalbeRia.GameObject baseobj = ShowObject;
            if (baseobj != null)
            {
                ZalbeRia.Vector3 tRotation;
                if (mDicForEquipmentAngles.TryGetValue(vGoodsData.Id, out tRotation))
                {
                    baseobj.cachedTransform.localEulerAngles = tRotation;
                    calPrev = 0;
                }
            }
            //重置动画
            InitPosition();
        }

        public static void UnLoadWearEquipments()
        {
            // Destroys the model but leaves ShowObject and mCurPreviewObj pointing at it;
            // ResetEquipManagerData sets them to null.
            if (ShowObject != null) ShowObject.Destroy();
            mDicForEquipmentAngles.Clear();
            CameraManager.Instance.GestureDetector.SetActive(false);
            CameraManager.Instance.GestureDetector.AvoidJoyMode = true;
        }

        private static void GetAllEquipmentTrans()
        {
        }

        private static void GetAllEquipmentRotationData(string vHangPointName)
        {
            // The rotation factor is returned, and the axis is written through the ref argument.
            mRotateParam = EquipModleConfigVO.GetRotationParam(vHangPointName, ref mRotateAxis);
        }

        /// <summary>
        /// 从角色加载当前已穿戴装备
        /// </summary>
        public static void LoadWearEquipments()
        {
            // Builds a model for every worn item, attaches it at the blueprint point named by its
            // UI point, adds particles for the listed slots and sets materials from the forge
            // level, recording each model's starting rotation. These models are not stored in
            // ShowObject, so ResetObjectAngel and the per-frame update act only on the model from
            // LoadWearEquip.
            mDicForEquipmentAngles.Clear();
            UnLoadWearEquipments();
            Dictionary<int,GoodsData> usingGoodsDict = GoodsManager.GetUsingGoodsDataIndexForDic();
            if (usingGoodsDict == null || usingGoodsDict.Count == 0)
                return;    //玩家没有穿戴装备
            var e = usingGoodsDict.GetEnumerator();
            while(e.MoveNext())
            {
                GoodsData goodsData = e.Current.Value;
                GoodVO vGoodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
                if (vGoodVO != null)
                {
                    // Grade-up mode loads only items whose JinJieType is 1.
                    if (m_IsGradeUp && vGoodVO.JinJieType != 1)
                    {
                        continue;
                    }
                    WeaponObject baseobj = new WeaponObject();
                    ZalbeRia.StaticMeshComponent tMeshComponent = baseobj.AddComponent<ZalbeRia.StaticMeshComponent>();
                    //装备是显示模型
                    tMeshComponent.SetMesh(vGoodVO.GetEquipUIResName(Global.Data.roleData.RoleSex));
                    int vIndex = (int)GoodsManager.GetEquipPositionMySelf(goodsData);
                    string vUIPointName = vGoodVO.GetEquipUIPointName(Global.Data.roleData.RoleSex);
                    ZalbeRia.Transform tTargetPoint = null;
                    if (mBlueprintObject != null)
                    {
                        tTargetPoint = mBlueprintObject.GetComponentByName<ZalbeRia.Transform>(vUIPointName);
                    }
                    // If the blueprint is missing or has no point by that name, the model is left
                    // unattached at its default transform.
                    if (tTargetPoint != null)
                    {
                        baseobj.cachedTransform.AttachTo(tTargetPoint, ZalbeRia.EAttachMethod.SnapToTarget);
                    }
                    #region 挂发光武器
                    // Only the eEGTY_WUQI, eEGTY_CHIBANG, eEGTY_SHENGJIA, eEGTY_HUFU and
                    // eEGTY_HUFU_LEFT slots get particle effects. GetWeaponEffect picks between
                    // the refine set and the normal set.
                    if (vIndex == (int)EquipGridIndex.eEGTY_WUQI || (int)EquipGridIndex.eEGTY_CHIBANG == vIndex
                        || vIndex == (int)EquipGridIndex.eEGTY_SHENGJIA || vIndex == (int)EquipGridIndex.eEGTY_HUFU
                        || vIndex == (int)EquipGridIndex.eEGTY_HUFU_LEFT)
                    {
                        WeaponEffectInfo[] tWeapon =
                            GetWeaponEffect(goodsData, vGoodVO);
                        baseobj.InitWeaponParticles(tWeapon, tMeshComponent);
                    }
                    #endregion 挂发光武器

                    // The material id comes from the cached forge level, so server develop data
                    // must be in place before loading for the material to match the current level.
                    int _qianghuaLevel = GetQiangHuaLevel(goodsData);
                    int shaderValue = vGoodVO.GetNewShaderValueId(_qianghuaLevel);
                    SkeletonUtil.SetMaterials(tMeshComponent, shaderValue);                

                    mDicForEquipmentAngles[goodsData.Id] = baseobj.cachedTransform.localEulerAngles;
                }
            }
            e.Dispose();
        }

        /// <summary>
        /// 穿装备
        /// </summary>
        /// <param name="goodsData">Goods data.</param>
        public static void LoadWearEquip(GoodsData goodsData)
        {
            // Replaces the single preview model. It destroys the previous ShowObject, builds a new
            // mesh for this item, attaches it, adds effects, sets materials by forge level, and
            // makes it both ShowObject and the object the per-frame update moves.
            if (goodsData == null) return;
            GoodVO vGoodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
            if (vGoodVO != null)
            {

                // In grade-up mode an item with JinJieType other than 1 returns here, before the
                // old model is destroyed, so the previous preview stays on screen.
                if (m_IsGradeUp&&vGoodVO.JinJieType !=1)
                {
                    return;
                }
                if (ShowObject != null) ShowObject.Destroy();
                WeaponObject baseobj = new WeaponObject();
                ZalbeRia.StaticMeshComponent tMeshComponent = baseobj.AddComponent<ZalbeRia.StaticMeshComponent>();
                //装备是显示模型
                tMeshComponent.SetMesh(vGoodVO.GetEquipUIResName(Global.Data.roleData.RoleSex));
                int vIndex = (int)GoodsManager.GetEquipPositionMySelf(goodsData);
                string vUIPointName = vGoodVO.GetEquipUIPointName(Global.Data.roleData.RoleSex);
                ZalbeRia.Transform tTargetPoint = null;
                if (mBlueprintObject != null)
                {
                    tTargetPoint = mBlueprintObject.GetComponentByName<ZalbeRia.Transform>(vUIPointName);
                }
                if (tTargetPoint != null)
                {
                    baseobj.cachedTransform.AttachTo(tTargetPoint, ZalbeRia.EAttachMethod.SnapToTarget);
                }
                #region 挂发光武器
                if (vIndex == (int)EquipGridIndex.eEGTY_WUQI || (int)EquipGridIndex.eEGTY_CHIBANG == vIndex
                    || vIndex == (int)EquipGridIndex.eEGTY_SHENGJIA || vIndex == (int)EquipGridIndex.eEGTY_HUFU
                    || vIndex == (int)EquipGridIndex.eEGTY_HUFU_LEFT)
                {
                    WeaponEffectInfo[] tWeapon =
                        GetWeaponEffect(goodsData, vGoodVO);
                    baseobj.InitWeaponParticles(tWeapon, tMeshComponent);
                }
                #endregion 挂发光武器

                int _qianghuaLevel = GetQiangHuaLevel(goodsData);
                int shaderValue = vGoodVO.GetNewShaderValueId(_qianghuaLevel);
                // Materials are applied here whatever shaderValue is, while SetEquipmentShader
                // restores the default materials when the id is zero or less.
                SkeletonUtil.SetMaterials(tMeshComponent, shaderValue);

                ShowObject = baseobj;
                mCurPreviewObj = ShowObject;
                // Saved so that ResetObjectAngel can put this model back to its starting rotation.
                mDicForEquipmentAngles[goodsData.Id] = baseobj.cachedTransform.localEulerAngles;
            }
        }

        /// <summary>
        /// 更换武器特效
        /// </summary>
        /// <param name="goodsData">Goods data.</param>
        public static void ChangeWeaponEffect(GoodsData goodsData)
        {
            // Effects are attached only while a model is being built, so changing them rebuilds
            // the whole preview model.
            LoadWearEquip(goodsData);
        }

        /// <summary>
        /// Updates the materials on the current ShowObject in place, whichever item it was built
        /// from. A positive shader id applies those materials; zero or less restores the defaults.
        /// </summary>
        public static void SetEquipmentShader(GoodsData vGoodsData)
        {
            if (vGoodsData == null) return;
            GoodVO vGoodVO = FlatBufferVO<GoodVO>.Instance.GetData(vGoodsData.GoodsID);
            if (vGoodVO == null) return;
            ZalbeRia.GameObject baseobj = ShowObject;
            if (baseobj != null)
            {
                int _qianghuaLevel = GetQiangHuaLevel(vGoodsData);
                int shaderValue = vGoodVO.GetNewShaderValueId(_qianghuaLevel);
                ZalbeRia.StaticMeshComponent tMeshComponent = baseobj.GetComponent<ZalbeRia.StaticMeshComponent>();
                if (shaderValue > 0)
                {
                    SkeletonUtil.SetMaterials(tMeshComponent, shaderValue);
                }
                else
                {
                    SkeletonUtil.ResetMaterials(tMeshComponent);
                }
            }
        }


        public static void SetAllTransInvisible()
        {
            //锻造装备为铁匠模型和台子，不设置装备透明度
            if (mIronsmithModel != null) mIronsmithModel.SetVisible(false);
            if (mIronsmithTable != null) mIronsmithTable.SetVisible(false);
        }

        /// <summary>
        /// Clears references and counters. m_IsGradeUp, mRotateAxis, gesture and the float
        /// parameters keep their values until the next LoadAllEquipmentModel or
        /// SetIronsmithVisibleState.
        /// </summary>
        public static void ResetEquipManagerData()
        {
            mIronsmithModel = null;
            mIronsmithTable = null;
            mBlueprintObject = null;
            mDicForEquipmentTransform.Clear();
            // Runs before ShowObject is set to null so that it can still destroy that model.
            UnLoadWearEquipments();
            mBlueprintObject = null;
            mCurCamera = null;
            mCurPreviewObj = null;
            ShowObject = null;
            calPrev = 0;
            mCount = 0;
            mRotateParam = 0;
        }

        #region 更改模型

        /// <summary>
        /// 每帧判断旋转操作
        /// </summary>
        public static void OnUpdateEquipmentModelRotate()
        {
            // Call this every frame while the preview is open. Rotation runs only when the gesture
            // detector reports a rotate, and the float runs whenever a preview object exists.
            if (gesture != null && gesture.DetectRotate)
                OnRotate();
            if (mCurPreviewObj != null)
            {
                OnPosition();
            }
        }

        private static void OnRotate()
        {
            // Uses horizontal drag only. delta.x is halved, multiplied by mRotateParam and added
            // to calPrev, which becomes the only non-zero Euler angle on the configured axis.
            // Example: a drag of 10 with a factor of 2 adds 10 degrees. The Z axis subtracts
            // instead, and an axis outside X, Y and Z leaves the object unchanged.
            if (mCurPreviewObj == null||!mCurPreviewObjCanRotate)
                return;

            ZalbeRia.Vector2 delta = gesture.DeltaPos;
            switch ((RotateAxisXYZ)mRotateAxis)
            {
                case RotateAxisXYZ.X:
                    ZalbeRia.Vector3 tRotationX = mCurPreviewObj.cachedTransform.localEulerAngles;
                    calPrev += delta.x / 2 * mRotateParam;
                    tRotationX.x = calPrev;
                    tRotationX.z = 0;
                    tRotationX.y = 0;
                    mCurPreviewObj.cachedTransform.localEulerAngles = tRotationX;
                    break;
                case RotateAxisXYZ.Y:
                    ZalbeRia.Vector3 tRotationY = mCurPreviewObj.cachedTransform.localEulerAngles;
                    calPrev += delta.x / 2 * mRotateParam;
                    tRotationY.x = 0;
                    tRotationY.z = 0;
                    tRotationY.y = calPrev;
                    mCurPreviewObj.cachedTransform.localEulerAngles = tRotationY;
                    break;
                case RotateAxisXYZ.Z:
                    ZalbeRia.Vector3 tRotationZ = mCurPreviewObj.cachedTransform.localEulerAngles;
                    calPrev -= delta.x / 2 * mRotateParam;
                    tRotationZ.x = 0;
                    tRotationZ.z = calPrev;
                    tRotationZ.y = 0;
                    mCurPreviewObj.cachedTransform.localEulerAngles = tRotationZ;
                    break;
                default:
                    break;
            }
        }

        private static void OnZoom()
        {
            // Moves the camera along its forward vector by half the zoom delta, then clamps each
            // component with the CameraConst preview limits, but only when both limits are
            // non-zero vectors.
            float delta = gesture.DeltaZoom;
            if (mCurCamera == null)
                return;
            delta /= 2f;

            ZalbeRia.Vector3 tCameraPosition = mCurCamera.position;
            mCount += delta;


            ZalbeRia.Vector3 tMinDelta = CameraConst.PreviewEquipMinDelta;
            ZalbeRia.Vector3 tMaxDelta = CameraConst.PreviewEquipMaxDelta;
            ZalbeRia.Vector3 tCameraForwud = mCurCamera.forward;
            ZalbeRia.Vector3 tNewCameraPosition = tCameraPosition + tCameraForwud * delta;

            if (tMinDelta != ZalbeRia.Vector3.zero && tMaxDelta != ZalbeRia.Vector3.zero)
            {
                tNewCameraPosition.x = ZalbeRia.Mathf.Clamp(tNewCameraPosition.x, tMaxDelta.x, tMinDelta.x);
                tNewCameraPosition.y = ZalbeRia.Mathf.Clamp(tNewCameraPosition.y, tMinDelta.y, tMaxDelta.y);
                tNewCameraPosition.z = ZalbeRia.Mathf.Clamp(tNewCameraPosition.z, tMinDelta.z, tMaxDelta.z);
            }


            mCurCamera.position = tNewCameraPosition;
        }


        /// <summary>
        /// 初始化飘动参数
        /// </summary>
        private static void InitPosition()
        {
            // Reloads the float parameters from config and sets BeginTime to 0, which makes the
            // next OnPosition start a new cycle from the base height.
            aUp =UnifiedConfig.SpecialPara.GetFloatData("aUp");

            aDown =UnifiedConfig.SpecialPara.GetFloatData("aDown");

            Vo =UnifiedConfig.SpecialPara.GetFloatData("Vo");

            BeginTime = 0;

        }

        /// <summary>
        /// 位置上下飘动
        /// </summary>
        static private void OnPosition()
        {
            
            // A BeginTime of 0 starts a cycle. The local position is reset, OldPosition is
            // captured, and the object is placed just below ChangeZ so that the next frame takes
            // the rising branch.
            if (BeginTime==0)
            {
                //角色向上飘
                mCurPreviewObj.cachedTransform.localPosition = new ZalbeRia.Vector3(0, 0, 0);
                OldPosition = mCurPreviewObj.cachedTransform.position;
                mCurPreviewObj.cachedTransform.position = OldPosition + new ZalbeRia.Vector3(0, 0, ChangeZ - 0.01f);
                BeginTime = ZalbeRia.Time.milliseconds;
                preTime = ZalbeRia.Time.milliseconds;
            }
            else if(ZalbeRia.Time.milliseconds  - preTime >1000) {
                InitPosition();
            }
            else
            {
                preTime = ZalbeRia.Time.milliseconds;
                float t_PlayerZ = mCurPreviewObj.cachedTransform.position.z;

                // The object rises while its height above OldPosition is at most ChangeZ, and
                // falls once it goes above.
                if (t_PlayerZ - OldPosition.z <= ChangeZ)
                {
                    float t_Playeroffset = 0;

                    // 计算时间(秒) 
                    float t = (ZalbeRia.Time.milliseconds - BeginTime) / 1000.0f;
                    // Rise offset is Vo·t + ½·aUp·t². With the initial field values Vo = -50 and
                    // aUp = 150, the offset dips below zero first and turns positive after about
                    // 0.67 s. At t = 1 s it is -50 + 75 = 25.
                    t_Playeroffset = Vo * t + 0.5f * aUp * t * t;

                    mCurPreviewObj.cachedTransform.position = OldPosition + new ZalbeRia.Vector3(0, 0, t_Playeroffset + ChangeZ);
                    // 记录最终速度
                    Vt = aUp * t;
                    // Refreshed on every rising frame, so the fall's clock starts from the last
                    // rising frame.
                    BeginTimeT = ZalbeRia.Time.milliseconds;
                }
                else
                {
                    // 计算时间(秒) 
                    float t = (ZalbeRia.Time.milliseconds - BeginTimeT) / 1000.0f;
                    // Fall offset is Vt·t + ½·aDown·t², starting from Vt = aUp·t at the last
                    // rising frame. Once it reaches zero or below, the object snaps back just
                    // under ChangeZ, which puts the next frame into the rising branch.
                    float t_Playeroffset = Vt * t + 0.5f * aDown * t * t;
                    if (t_Playeroffset + ChangeZ <= ChangeZ)
                    {
                        mCurPreviewObj.cachedTransform.position = OldPosition + new ZalbeRia.Vector3(0, 0, ChangeZ - 0.01f);
                    }
                    else {
                        mCurPreviewObj.cachedTransform.position = OldPosition + new ZalbeRia.Vector3(0, 0, t_Playeroffset + ChangeZ);
                    }
                    // Refreshed on every falling frame, so when the rise resumes its time t starts
                    // near 0.
                    BeginTime = ZalbeRia.Time.milliseconds;
                }
            }
        }
        #endregion

        /// <summary>
        /// 根据装备是否显示橙色满级选择武器特效
        /// </summary>
        /// <param name="vGoodsData"></param>
        /// <param name="vGoodVo"></param>
        /// <returns></returns>
        public static WeaponEffectInfo[] GetWeaponEffect(GoodsData vGoodsData, GoodVO vGoodVo)
        {
            // A null item or config gives null. Otherwise the refine effects are returned when
            // AdvanceModule.WhetherShowOrangeMax reports the item as orange max, and the normal
            // effects when it does not.
            if (vGoodsData == null || vGoodVo == null) return null;
            if (AdvanceModule.WhetherShowOrangeMax(vGoodsData, vGoodVo))
            {
                return vGoodVo.WeaponRefineEffectInfos;
            }
            else
            {
                return vGoodVo.WeaponEffectInfos;
            }
        }

        #endregion

        #region 卓越属性（朵数）总和计算

        /// <summary>
        /// 已经穿戴装备卓越属性朵数
        /// </summary>
        /// <returns></returns>
        public static int GetEquipExcellentLevelSum()
        {
            // Adds AdvanceModule's excellent-attribute level over the sorted list of worn
            // equipment; no worn items gives 0.
            List<GoodsData> tDataList = BagUtil.GetSortedUsingEquipGoodsDataList();
            if (tDataList == null || tDataList.Count == 0) return 0;
            int result = 0;
            for (int i = 0; i < tDataList.Count; i++)
            {
                result += AdvanceModule.Instance.GetEquipExcellentAttributeLevel(tDataList[i]);
            }
            return result;
        }

        /// <summary>
        /// 穿戴装备基本属性评分总和
        /// </summary>
        /// <returns></returns>
        public static double GetEquipBaseScoreSum()
        {
            // Adds CombatforceCtr's combat force for each worn item that has a GoodVO config; an
            // item without config adds nothing.
            List<GoodsData> tDataList = BagUtil.GetSortedUsingEquipGoodsDataList();
            if (tDataList == null || tDataList.Count == 0) return 0;
            double result = 0;
            for (int i = 0; i < tDataList.Count; i++)
            {
                GoodsData goodsData = tDataList[i];
                GoodVO _goodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
                if (_goodVO != null)
                {
                    result += CombatforceCtr.GetGoodsDataCombatForce(goodsData, true);
                }
            }
            return result;
        }
        #endregion

        #endregion

        #endregion
    }

}
