/*
 * Runs the client side of equipment advancement: refining material equipment into a main item,
 * excellence washing, grade-up, normal star rising, archangel star-up and rebirth, refine
 * inheritance and quick purchase. Each request method builds a protocol message and passes it to
 * SendData. The static NetworkCallback handlers decode the server reply, patch the matching local
 * GoodsData, then notify views through UIEventCenter events and the instance's Action fields,
 * often recomputing red dots afterwards. Shared state sits in static fields (swap source and
 * target, forge-tip data, config-loaded delays) and in the instance's AdvanceData. The Instance
 * getter runs InitStaticData before returning the module, so config values are in place before any
 * code that goes through it.
 */
namespace AldaRix.GameLogic
{
    using Server.Data;
    using System;
    using System.Collections.Generic;
    using AldaRix.GameCore;
    using AldaRix.GameFramework;
    using AldaRix.Network;
    using ZalbeRia;

    /// <summary>
    /// Registered with ModuleManager and reached through the static Instance property. Most network
    /// handlers are static and route back to this object through Instance to reach its delegates
    /// and module data.
    /// </summary>
    public class AdvanceModule : LogicModuleBase
    {
        /// <summary>
        /// Static selection that OnResetData sets back to null on a return to login.
        /// </summary>
        public static GoodsData ForgeSelectedGoodsData;
        /// <summary>
        /// Holds the main item's ExcellenceDic reference as it was when RequestAdvance sent its
        /// request. The success path of OnAdvanceResponse assigns the item a new dictionary, so
        /// this field keeps the pre-refine object. It is set back to null at the end of
        /// OnAdvanceResponse.
        /// </summary>
        public Dictionary<long, double> OldExcellenceDic;

        /// <summary>
        /// The module's data object, reached statically through the AdvanceData property. It holds
        /// mainGoodsData, subGoodsData0 and the sorted equipment lists that DetectionRefineRedPoint
        /// rebuilds. OnResetData clears it.
        /// </summary>
        public AdvanceData mAdvanceData = new AdvanceData();
        /// <summary>
        /// Set by GetCurrentExcellentVuffVo: first to the suit config whose id is one above the
        /// active excellent suit, then to the top tier when the total excellence level reaches it.
        /// </summary>
        public ExcellentSuitVO ExcellentSuitVo = null;
        /// <summary>
        /// Written only by GetCurrentExcellentVuffVo, which resets it to false before deciding.
        /// </summary>
        public bool mBuffIsFullLevel = false;                //Buff是否已达满级
        /// <summary>
        /// Sum of GetEquipExcellentAttributeLevel over all worn equipment.
        /// GetCurrentExcellentVuffVo recomputes it from zero on each call.
        /// </summary>
        public int mBuffAchieveGoalsCount = 0;               //总卓越属性等级
        public int GradeUpTabIndex = -1;

        /// <summary>
        /// Set to true by WearEquip_DownMsg when a quick-wear swap unloads an item.
        /// WhetherCanInheritance and WhetherCanRefine act only while it is true. ClearReplaceData
        /// resets it together with the three fields below.
        /// </summary>
        public static bool WhetherEquipReplace = false;
        /// <summary>
        /// The item taken off during a quick-wear swap: the first unloaded dbid, looked up in bag
        /// 0.
        /// </summary>
        public static GoodsData SourceGoodsData = null;
        /// <summary>
        /// The item just put on during a quick-wear swap, copied from QuickWearGoodsData.
        /// </summary>
        public static GoodsData TargetGoodsData = null;
        /// <summary>
        /// Compared with the load_dbid of each equip-change reply to detect the swap that this
        /// module follows.
        /// </summary>
        public static GoodsData QuickWearGoodsData = null;
        /// <summary>
        /// One shared tips object. Handlers overwrite its item, star-animation flag and title
        /// before passing it to OpenForgeLevelUpTips. Nothing in this class creates it.
        /// </summary>
        public static ForgeTipsData m_ForgeTipsData = null;           //铸造提示数据

        public static MoneyTypes ADV_COST_MONEY = MoneyTypes.BindJinBi;
        /// <summary>
        /// Maps a zero-based segment index of the EquipJingLianCoin config to that segment's
        /// integer list. InitStaticData fills it lazily. OnResetData clears it, so the next
        /// Instance access reloads it.
        /// </summary>
        public static Dictionary<int, List<int>> RefineCostMoneyPairDic = new Dictionary<int, List<int>>();
        ///// <summary>
        ///// 装备普通提升材料特效延时
        ///// </summary>
        public static float NormalRisingStarMaterialDelay = -1;
        /// <summary>
        /// Seconds. Like the other -1 fields here, -1 means not yet loaded. InitStaticData replaces
        /// any value of zero or less, first from config and then from a built-in default.
        /// </summary>
        public static float NormalLevelupDelay = -1;                // 普通提升成功耗时
        public static float ArchangelLevelupDelay = -1;             //天使升星成功延时
        public static float LevelUpStarDelay = -1;                  //普通提升星光延时
        /// <summary>
        /// Loaded only inside InitStaticData's empty-dictionary branch, so it is read again
        /// whenever the cost dictionary is reloaded.
        /// </summary>
        public static int RefineConsumeMoneyType = -1;              //精炼转移消耗的货币类型
        /// <summary>
        /// Quality threshold used by GetEquipGradeUpBtnVisibility. An unworn item at or above it
        /// hides the grade-up button.
        /// </summary>
        public static int m_ShowJinJieBtnLimitQuality = -1;
        public static int GuidGroupId = -1;                  //精炼引导组Id
        public static int GuidLevelLimit = -1;                 //引导中装备等级
        /// <summary>
        /// Invoked with the target dbid ArchangelLevelupDelay + 0.2 seconds after a successful
        /// archangel star-up reply.
        /// </summary>
        public Action<long> ArchangelUpgradeStarResult_Dgt; // 天使升星结果
        /// <summary>
        /// Invoked with the item's dbid after a successful rebirth reply, once the local item has
        /// its new goods id and star 1.
        /// </summary>
        public Action<long> ArchangelRelifeResult_Dgt;      //天使重生结果
        /// <summary>
        /// Invoked on failure paths: undecoded or error replies, and cancelled confirmation boxes.
        /// It lets the view restore its button state.
        /// </summary>
        public Action ResetChangeEquipBtn_Dgt;          //需要重置切换按钮状态Action
        /// <summary>
        /// Invoked with every decoded inheritance reply, whether it succeeded or failed.
        /// </summary>
        public Action<SCEquipJingLianInherit> InheritanceResult_Dgt;       //传承结果Action
        /// <summary>
        /// Arguments are dbid, star before and star after, taken from the star-up reply.
        /// </summary>
        public Action<long, int, int> NormalEquipRisingStarSuccess_Dgt;    //装备普通提升成功Action
        /// <summary>
        /// Invoked only for quick-buy replies whose request type is DiamondExpend or CoinExpend.
        /// </summary>
        public Action<QuickBuyTradeRsp> AutomaticPurchaseResult_Dgt;      //自动购买结果Action
        /// <summary>
        /// True only when the config switch Zbjl_Redpot_Open reads exactly 1. It chooses between
        /// the suit red dot and the refine scan in CheckNormalJinJieIsHaveRedPoint.
        /// </summary>
        public static bool ShowRefineRedDot = false;

        /// <summary>
        /// Each access calls InitStaticData, then fetches the registered module from ModuleManager.
        /// After the first load, most of that work is skipped by the &lt;= 0 checks, but the
        /// red-dot switch is read again every time.
        /// </summary>
        public static AdvanceModule Instance
        {
            get
            {
                AdvanceModule.InitStaticData();
                return ModuleManager.Instance.GetUILogic<AdvanceModule>();
            }
        }

        /// <summary>
        /// Each setting is loaded from SpecialPara only while its field is zero or less, and falls
        /// back to a fixed default if config also gives zero or less. For example, if
        /// NormalStarFlyTime yields 0, NormalRisingStarMaterialDelay becomes 0.7. Values that are
        /// already positive are never read again.
        /// </summary>
        public static void InitStaticData()
        {
            // An empty dictionary is the reload trigger, which is how OnResetData's Clear leads to
            // a fresh load on the next access.
            if (AdvanceModule.RefineCostMoneyPairDic == null || AdvanceModule.RefineCostMoneyPairDic.Count == 0)
            {
                AdvanceModule.InitRefineCostMoneyPairDic();
                AdvanceModule.RefineConsumeMoneyType = UnifiedConfig.SpecialPara.GetIntData("EquipJingLian_CoinType");
                // A non-positive coin type from config is replaced with the built-in one.
                if (AdvanceModule.RefineConsumeMoneyType <= 0)
                    AdvanceModule.RefineConsumeMoneyType = 151;
            }

            if (AdvanceModule.NormalRisingStarMaterialDelay <= 0)
                AdvanceModule.NormalRisingStarMaterialDelay = UnifiedConfig.SpecialPara.GetFloatData("NormalStarFlyTime");
            if (AdvanceModule.NormalRisingStarMaterialDelay <= 0)
                AdvanceModule.NormalRisingStarMaterialDelay = 0.7f;

            if (AdvanceModule.NormalLevelupDelay <= 0)
                AdvanceModule.NormalLevelupDelay = UnifiedConfig.SpecialPara.GetFloatData("NormalStarUpSuccessTime");
            if (AdvanceModule.NormalLevelupDelay <= 0)
                AdvanceModule.NormalLevelupDelay = 0.8f;

            if (AdvanceModule.ArchangelLevelupDelay <= 0)
                AdvanceModule.ArchangelLevelupDelay = UnifiedConfig.SpecialPara.GetFloatData("AngelStarUpSuccessTime");
            if (AdvanceModule.ArchangelLevelupDelay <= 0)
                AdvanceModule.ArchangelLevelupDelay = 0.2f;

            if (AdvanceModule.LevelUpStarDelay <= 0)
                AdvanceModule.LevelUpStarDelay = UnifiedConfig.SpecialPara.GetFloatData("StarLightTime");
            if (AdvanceModule.LevelUpStarDelay <= 0)
                AdvanceModule.LevelUpStarDelay = 0.35f;

            if (AdvanceModule.m_ShowJinJieBtnLimitQuality <= 0)
                AdvanceModule.m_ShowJinJieBtnLimitQuality = UnifiedConfig.SpecialPara.GetIntData("EquipJinJieButtonPar1");
            if (AdvanceModule.m_ShowJinJieBtnLimitQuality <= 0)
                AdvanceModule.m_ShowJinJieBtnLimitQuality = 4;

            if (AdvanceModule.GuidGroupId <= 0)
                AdvanceModule.GuidGroupId = UnifiedConfig.SpecialPara.GetIntData("Guide_JinJieGroupID");
            if (AdvanceModule.GuidGroupId <= 0)
                AdvanceModule.GuidGroupId = 126;

            if (AdvanceModule.GuidLevelLimit <= 0)
                AdvanceModule.GuidLevelLimit = UnifiedConfig.SpecialPara.GetIntData("Guide_JinJieTarget");
            if (AdvanceModule.GuidLevelLimit <= 0)
                AdvanceModule.GuidLevelLimit = 3;

            // Read on every call with no cached value, so a config change takes effect on the next
            // Instance access.
            int redPswitchState = -1;
            redPswitchState = UnifiedConfig.SpecialPara.GetIntData("Zbjl_Redpot_Open");
            // Negative results count as 0. Only the value 1 turns on ShowRefineRedDot; any other
            // value, such as 2, leaves it off.
            if (redPswitchState < 0)
                redPswitchState = 0;
            ShowRefineRedDot = redPswitchState == 1;
        }

        /// <summary>
        /// Runs when the player goes back to login. It empties the cost dictionary, clears the
        /// forge selection and the swap state, and clears the module data. The delay fields keep
        /// their positive values, so they are not reloaded.
        /// </summary>
        public override void OnResetData(BackLoginEvent backEvent)
        {
            RefineCostMoneyPairDic.Clear();
            ForgeSelectedGoodsData = null;
            AdvanceModule.ClearReplaceData();
            if (mAdvanceData != null)
            {
                mAdvanceData.Clear();
            }
        }

        /// <summary>
        /// Splits the config string on '|', dropping empty segments, and stores each segment's
        /// integer list under its position. For example, "X||Y" gives keys 0 and 1, because the
        /// empty middle segment is removed before indexing. A null or empty config leaves the
        /// dictionary empty, so InitStaticData will try again on the next call.
        /// </summary>
        public static void InitRefineCostMoneyPairDic()
        {
            RefineCostMoneyPairDic.Clear();
            string configStr = UnifiedConfig.SpecialPara.GetStringData("EquipJingLianCoin");
            if (!string.IsNullOrEmpty(configStr))
            {
                string[] resolutionStr = configStr.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                if (resolutionStr != null && resolutionStr.Length > 0)
                {
                    for (int i = 0; i < resolutionStr.Length; i++)
                    {
                        List<int> paris = UtilityFunctions.ConvertStringToIntList(resolutionStr[i]);
                        RefineCostMoneyPairDic[i] = paris;
                    }
                }
            }
        }

        /// <summary>
        /// vQuality selects the dictionary entry. vSuitId is a 1-based index into that entry's
        /// list, and it is clamped to the last element when it runs past the end. With list [10,
        /// 20, 30], vSuitId 2 returns 20 and vSuitId 5 returns 30. An empty dictionary or a missing
        /// quality returns 0.
        /// </summary>
        public static int GetRefineCostMoneyPairDic(int vQuality, int vSuitId)
        {
            if (RefineCostMoneyPairDic == null || RefineCostMoneyPairDic.Count == 0)
                return 0;
            System.Collections.Generic.List<int> tempList = null;
            if (RefineCostMoneyPairDic.TryGetValue(vQuality, out tempList))
            {
                if (tempList != null && tempList.Count >= vSuitId)
                {
                    return tempList[vSuitId - 1];
                }
                else
                {
                    return tempList[tempList.Count - 1];
                }
            }
            return 0;
        }

        /// <summary>
        /// Ends a tracked quick-wear swap by resetting the flag and all three item references.
        /// </summary>
        public static void ClearReplaceData()
        {
            WhetherEquipReplace = false;
            SourceGoodsData = null;
            TargetGoodsData = null;
            QuickWearGoodsData = null;
        }

        public AdvanceData GetModuleData()
        {
            return mAdvanceData;
        }

        /// <summary>
        /// Goes through Instance, so every read also runs InitStaticData.
        /// </summary>
        public static AdvanceData AdvanceData
        {
            get
            {
                return AdvanceModule.Instance.GetModuleData();
            }
        }

        /// <summary>
        /// Forwards to mAdvanceData.mainGoodsData. The wash reply sets it. onSort,
        /// GetRefineCompareGoodsData and NormalEquipRisingStar_UpMsg read it.
        /// </summary>
        public static GoodsData MainGoodsData
        {
            get
            {
                return AdvanceData.mainGoodsData;
            }
            set 
            {
                AdvanceData.mainGoodsData = value; 
            }
        }

        public static GoodsData SubGoodsData0
        {
            get
            {
                return AdvanceData.subGoodsData0;
            }
            set
            {
                AdvanceData.subGoodsData0 = value;
            }
        }

        /// <summary>
        /// Looks in bag 0 first, then in the EQUIPWARE bag, then in the MOUNTSTAND bag. The first
        /// hit is returned, so an id found in bag 0 never reaches the other two. Returns null if no
        /// bag has it.
        /// </summary>
        public static GoodsData GetGoodsDataById(long main_dbid)
        {
            GoodsData goodsData = GoodsManager.GetGoodsDataByDbID(main_dbid, 0);
            if (goodsData == null)
            {
                goodsData = GoodsManager.GetGoodsDataByDbID(main_dbid, (int)BagType.EQUIPWARE);
            }
            if (goodsData == null)
            {
                goodsData = GoodsManager.GetGoodsDataByDbID(main_dbid, (int)BagType.MOUNTSTAND);
            }
            return goodsData;
        }

        #region NewAdvanceLogic

        /// <summary>
        /// Lists bag-0 items that can serve as refine material for mainGoodId. An item qualifies
        /// when it is not in use, its GoodsID is in the main item's JinJie cost list, and the
        /// player's occupation can use it. Returns null when the cost list is empty, but an empty
        /// list when nothing in the bag qualifies. The result is ordered by onSort.
        /// </summary>
        public List<GoodsData> GetCaiLiaoBagGoodsDataList(int mainGoodId)
        {
            GoodVO goodsVo = FlatBufferVO<GoodVO>.Instance.GetData(mainGoodId);
            List<int> NewEquipmentArray = new List<int>(goodsVo.GetJinJieCostEquipArray());
            if (NewEquipmentArray == null || NewEquipmentArray.Count <= 0)
            {
                return null;
            }
            List<GoodsData> allGoodsDataList = BagCangKuManager.GetGoodsDataListByBagType(0);
            int playerLevel = Global.Data.roleData.Level;
            List<GoodsData> allNewEquipmentList = new List<GoodsData>();
            GoodVO newGoodsVo;
            for (int i = 0; i < allGoodsDataList.Count; i++)
            {
                GoodsData itemData = allGoodsDataList[i];
                // A positive Using value marks an item that is worn or otherwise in use, and it
                // cannot be consumed.
                if (itemData.Using > 0)
                {
                    continue;
                }

                if (!NewEquipmentArray.Contains(itemData.GoodsID))
                {
                    continue;
                }

                newGoodsVo = FlatBufferVO<GoodVO>.Instance.GetData(itemData.GoodsID);
                if (newGoodsVo == null || !newGoodsVo.OccupationIdIsContain(Global.Data.roleData.OccupationID))
                    continue;

                // An unidentified item counts only if the player could identify it now. With
                // IdentifyLv 50 and player level 45 it is left out; at level 50 it is included.
                if (itemData.nIdentified == 0)
                {
                    if (newGoodsVo.IdentifyLv <= playerLevel)
                    {
                        allNewEquipmentList.Add(itemData);
                    }
                }
                else
                {
                    allNewEquipmentList.Add(itemData);
                }
            }

            allNewEquipmentList.Sort(onSort);
            return allNewEquipmentList;
        }

        /// <summary>
        /// Comparer for material lists. Identified items come before unidentified ones. Among
        /// identified items, those for which CantRefineShowRedMadk is true (the main item already
        /// covers them) sort after the rest. Ties are broken by zhuoyue combat force, highest
        /// first, and then by GoodsID ascending. Unidentified items are ordered by GoodsID alone.
        /// </summary>
        public int onSort(GoodsData a, GoodsData b)
        {
            if (a.Id == b.Id)
            {
                return 0;
            }

            if (a.nIdentified != b.nIdentified)
            {
                // A larger nIdentified sorts first. For example, a = 1 and b = 0 gives -1, so a
                // goes ahead of b.
                return b.nIdentified - a.nIdentified;
            }

            // Both flags are equal here, so a's flag stands for the pair.
            bool aIdentified = a.nIdentified == 1;

            if (aIdentified)
            {
                // Both checks compare against the module's current main item, so the order depends
                // on which item the advance view has selected.
                bool aIsShowRefineIcon = AdvanceModule.CantRefineShowRedMadk(AdvanceData.mainGoodsData, a); //能否精炼
                bool bIsShowRefineIcon = AdvanceModule.CantRefineShowRedMadk(AdvanceData.mainGoodsData, b); //能否精炼
                // Any negative return puts a ahead of b, so an item not covered by the main item
                // comes before one that is.
                if (aIsShowRefineIcon && !bIsShowRefineIcon)
                    return 1;
                else if(!aIsShowRefineIcon && bIsShowRefineIcon)
                    return -11;
                else
                {
                    double CombatforceA = CombatforceCtr.GetZhuoYueCombatForce(a);
                    double CombatforceB = CombatforceCtr.GetZhuoYueCombatForce(b);
                    // Both forces are cast to float before the approximate comparison. Near-equal
                    // forces fall back to GoodsID order.
                    if (Mathf.Approximately((float)CombatforceA, (float)CombatforceB))
                    {
                        return a.GoodsID - b.GoodsID;
                    }
                    else
                    {

                        // The double difference is truncated to int. For example, B = 100.6 and A
                        // = 100.0 gives (int)0.6 = 0, which the sort treats as equal.
                        return (int)(CombatforceB - CombatforceA);
                    }
                }
            }
            else
            {
                return a.GoodsID - b.GoodsID;
            }         
        }  
        #endregion

        /// <summary>
        /// Returns false while the EquipJinJie system is closed. With ShowRefineRedDot off, the
        /// answer comes from the suit red dot for the Excellent tab. With it on, the answer comes
        /// from the refine scan, which ignores the suit check.
        /// </summary>
        public bool CheckNormalJinJieIsHaveRedPoint()
        {
            if (!SystemOpen.IsGongNengOpend(SystemOpenID.EquipJinJie))
                return false;

            if (!ShowRefineRedDot)
            {                
                return EquipSuitModule.DetectionSuitRedDot((int)AdvancePageTabIndex.Excellent);
            }
            //精炼入口不受低阶和精炼引导组红点屏蔽的影响
            else
            {
                return DetectionRefineRedPoint();
            }

        }

        /// <summary>
        /// Rebuilds mAdvanceData's sorted refine-and-grade-up equipment list and its item-data
        /// list, then returns true at the first entry whose per-item refine check passes. Because
        /// it rebuilds those lists, calling it also changes what the module data holds.
        /// </summary>
        public bool DetectionRefineRedPoint()
        {
            mAdvanceData.CollectSortedEquipList(JinJieType.EquipRefineAndGradeUp, EquipComeType.EquipAdvanceUIViewOpen);
            mAdvanceData.CollectAdvanceEquipItemDataList();

            if (!UtilityFunctions.IsNullOrEmpty<AdvanceEquipItemData>(mAdvanceData.advanceEquipItemDataList))
            {
                for (int i = 0; i < mAdvanceData.advanceEquipItemDataList.Count; i++)
                {
                    if (Instance.CheckNormalJinJieIsHaveRedPoint(mAdvanceData.advanceEquipItemDataList[i].goodsData))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Per-item refine red dot. Pending wash results make it true at once, even for items that
        /// would otherwise be skipped. Items that are out of effect give false. Otherwise the
        /// candidate materials are scanned in onSort order. The first candidate that is not higher
        /// for wardrobe conversion and whose combat-power compare state is at most 0 decides the
        /// result through IsShowRefineIcon.
        /// </summary>
        public bool CheckNormalJinJieIsHaveRedPoint(GoodsData goodsData)
        {
            if (goodsData == null)
            {
                return false;
            }

            //出红点条件
            GoodVO goodVo = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
            // Pending wash entries mean the player still has to choose replacements, so the dot
            // shows before any other test.
            if (goodsData.ExcellenceDic_Wash != null && goodsData.ExcellenceDic_Wash.Count > 0)
            {
                return true;
            }

            //是否下阶
            if (GoodsManager.EquipIsOutEffect(goodsData.GoodsID))
            {
                return false;
            }
            List<GoodsData> goodsDataList = GetCaiLiaoBagGoodsDataList(goodsData.GoodsID);
            if (goodsDataList != null && goodsDataList.Count > 0)
            {
                for (int i = 0; i < goodsDataList.Count; i++)
                {
                    bool isShowRefineIcon = IsShowRefineIcon(goodsData, goodsDataList[i]);
                    double equipZhanLiCompareState = GoodsManager.GetEquipZhanLiCompareState(goodsDataList[i], true);
                    if (!WardrobeModule.IsCombatForceHigher(goodsDataList[i], false) && equipZhanLiCompareState <=0) //没开启转换战力功能或者自己战力比高
                    {
                        // Returns on the first qualifying candidate, so later candidates are never
                        // tried even when this one gives false. Candidates failing the condition
                        // above are skipped.
                        return isShowRefineIcon;
                    }                   
                }              
            }
            return false;
        }

        /// <summary>
        /// Predicts whether the selected materials lift the main item at least one refine level.
        /// Returns false for a null main item, no materials, an item already at or above the
        /// highest EquipeAdvanceNewVO ID, or a missing cost table.
        /// </summary>
        public static bool WhetherRefineLevelUp(GoodsData vMainGoodsData, List<GoodsData> vSecondaryList)
        {
            if (vMainGoodsData == null)
                return false;
            if (vSecondaryList == null || vSecondaryList.Count == 0)
                return false;

            int maxjinglianID = EquipeAdvanceNewVO.GetMaxVo().ID;
            //是否已满级
            if (vMainGoodsData.JieShu >= maxjinglianID)
                return false;
            GoodVO tempGoodVo = FlatBufferVO<GoodVO>.Instance.GetData(vMainGoodsData.GoodsID);
            if (tempGoodVo == null)
                return false;

            int[] levelUpCostExp = tempGoodVo.NewGetJingLianLvUpCostExpArray();
            if (levelUpCostExp == null || levelUpCostExp.Length == 0)
                return false;
            // Walks the per-level cost array, taking away each level the current exp already pays
            // for. The first level it cannot pay becomes the target. With costs [100, 200, 300]
            // and Forge_Exp 150, level one takes 100, 50 is left, and the target cost is 200. If
            // exp covers every entry, the target stays 0.
            int currentExp = (int)vMainGoodsData.Forge_Exp;
            int currentLevelUpCostExp = 0;
            for (int i = 0; i < levelUpCostExp.Length; i++)
            {
                if (currentExp >= levelUpCostExp[i])
                {
                    currentExp -= levelUpCostExp[i];
                }
                else
                {
                    currentLevelUpCostExp = levelUpCostExp[i];
                    break;
                }
            }

            // Each material adds its own Forge_Exp plus its config JingLianExp. The method returns
            // true as soon as the running total reaches the target cost, which is compared without
            // the leftover exp from above. Continuing the example, materials worth 120 and 90
            // reach 210 on the second and return true.
            long currentAddExp = 0;
            for (int i = 0; i < vSecondaryList.Count; i++)
            {
                currentAddExp += vSecondaryList[i].Forge_Exp;
                GoodVO tempSecondaryGoodVo = FlatBufferVO<GoodVO>.Instance.GetData(vSecondaryList[i].GoodsID);
                if (tempSecondaryGoodVo != null)
                {
                    currentAddExp += tempSecondaryGoodVo.JingLianExp;
                }
                if (currentAddExp >= currentLevelUpCostExp)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 判断 装备精炼
        /// 先判断转属性
        /// 提升属性：大于将当前属性
        /// 1小于最高上限
        /// 2物品根本无卓越属性
        /// </summary>
        public static bool WhetherShowRefineIcon(GoodsData vMainGoodsData, GoodsData vSecondaryGoodsData)
        {
            // Both maps are built with the main item as the valuation item, so material attributes
            // are priced as they would be on the main item. An empty material map gives false. An
            // empty main map with a non-empty material map gives true.
            Dictionary<double, double> mainEquipCombatPowerDic = AdvanceModule.GetEquipExcellenceCombatPower(vMainGoodsData, vMainGoodsData.ExcellenceDic);
            Dictionary<double, double> secondaryEquipCombatPowerDic = AdvanceModule.GetEquipExcellenceCombatPower(vMainGoodsData, vSecondaryGoodsData.ExcellenceDic);
            if (secondaryEquipCombatPowerDic.Count==0) return false;
            if (mainEquipCombatPowerDic.Count==0 && secondaryEquipCombatPowerDic.Count>0) return true;

            Dictionary<double, double>.Enumerator enumeratorMainEquipDic = mainEquipCombatPowerDic.GetEnumerator();
            Dictionary<double, double>.Enumerator enumeratorSecondaryEquipDic = secondaryEquipCombatPowerDic.GetEnumerator();
            //基础属性对比
            bool vIsContainMainTransBase = false;
            bool vIsEqual = false;
            while (enumeratorSecondaryEquipDic.MoveNext())
            {
                while (enumeratorMainEquipDic.MoveNext())
                {
                    if (vIsContainMainTransBase == false)
                    {
                        // Negative keys are the empty-slot padding added by
                        // GetEquipExcellenceCombatPower, so this records that the main item still
                        // has a free attribute slot.
                        vIsContainMainTransBase = enumeratorMainEquipDic.Current.Key < 0;
                    }
                    if (vIsEqual == false)
                    {
                        vIsEqual = enumeratorSecondaryEquipDic.Current.Key == enumeratorMainEquipDic.Current.Key;
                    }
                    // 追加属性列表 右边的值 大于 对应属性的左边值
                    if (enumeratorSecondaryEquipDic.Current.Value > enumeratorMainEquipDic.Current.Value)
                    {
                        enumeratorMainEquipDic.Dispose();
                        enumeratorSecondaryEquipDic.Dispose();
                        return true;
                    }
                }
            }
            enumeratorSecondaryEquipDic.Dispose();
            enumeratorMainEquipDic.Dispose();

            // With no larger value found, a free slot on the main item still gives true, unless a
            // material key matched one of the main item's keys.
            if (vIsContainMainTransBase && !vIsEqual)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 计算装备战力值
        /// </summary>
        public static Dictionary<double, double> GetEquipExcellenceCombatPower(GoodsData vGoodsData, System.Collections.Generic.Dictionary<long, double> vExcellenceAttribute)
        {
            // Turns an excellence dictionary into a map from attribute id (after GetIDByStoreKey)
            // to combat power, valued on vGoodsData's suit and ExcellenceInfo. Entries with no
            // ExcellentPropVO are skipped. The map is then padded with zero-valued keys -1, -2,
            // and so on, up to MaxExcellentAttrNum for the item's suit and star. For example, a
            // maximum of 4 with two recognised attributes gives {idA, idB, -1, -2}.
            Dictionary<double, double> dic = new Dictionary<double, double>();
            //属性条数
            int currentAttributeNums = 0;
            GoodsData tempGoodData = vGoodsData;
            if (tempGoodData != null && !UtilityFunctions.IsNullOrEmpty<long, double>(vExcellenceAttribute))
            {
                GoodVO tempGoodVO = FlatBufferVO<GoodVO>.Instance.GetData(tempGoodData.GoodsID);
                // A missing GoodVO returns an empty map with no padding. A null item or an empty
                // dictionary skips this block and leaves currentAttributeNums at 0, so it also
                // returns unpadded.
                if (tempGoodVO == null) return new Dictionary<double, double>();
                // Mount equipment reads the upgrade table with its suit id plus 1000. The
                // ExcellentPropTable lookups below use the unshifted NewSuitID.
                int tempSuitid = EquipManager.IsMountEquip(tempGoodVO) ? tempGoodVO.NewSuitID + 1000 : tempGoodVO.NewSuitID;

                EquipUpgradeVO tempEquipUpgradeVo = EquipUpgradeVO.GetVOBySuitId(tempSuitid, tempGoodData.Forge_Star);
                currentAttributeNums = tempEquipUpgradeVo != null ? tempEquipUpgradeVo.MaxExcellentAttrNum : 0;

                Dictionary<long, double>.Enumerator etorExcellenceAttribute = vExcellenceAttribute.GetEnumerator();
                while (etorExcellenceAttribute.MoveNext())
                {
                    ExcellentPropVO tempExcellentPropVo = ExcellentPropTable.GetExcellentPropVO(tempGoodVO.NewSuitID, GoodsManager.GetIDByStoreKey(etorExcellenceAttribute.Current.Key), tempGoodData.ExcellenceInfo);
                    if (tempExcellentPropVo != null)
                    {
                        int combatPower = ExcellentAttrLvVO.GetCombatPowerByAttributeTypeAndKey(tempExcellentPropVo.ExcellentPropKey, tempExcellentPropVo.AttrType, etorExcellenceAttribute.Current.Value);
                        // Two store keys that map to the same attribute id share one map entry,
                        // and the later one wins.
                        dic[GoodsManager.GetIDByStoreKey(etorExcellenceAttribute.Current.Key)] = combatPower;
                    }
                }
                etorExcellenceAttribute.Dispose();
            }

            // Padding counts from -1 downward, so the keys never collide with real attribute ids
            // in the shown comparisons, which skip negative keys or treat them as free slots.
            if (dic.Count < currentAttributeNums)
            {
                int value1 = (currentAttributeNums - dic.Count);
                for (int i = 1; i <= value1; i++)
                {
                    dic[i * -1] = 0;
                }
            }
            return dic;
        }
        /// <summary>
        /// 判断是否有新的卓越属性，用于卓越横幅特效
        /// </summary>
        public static bool IsUp(Dictionary<long, double> dictOld, Dictionary<long, double> dictNew)
        {
            // Decides whether the new excellence set beats the old one. An empty new set gives
            // false, and an empty old set gives true. With equal sizes, any key whose new value
            // exceeds the old gives true; a key missing from the old set reads as 0 through
            // TryGetValue. With different sizes, only a larger new set gives true. For example,
            // old {k:5} and new {k:7} gives true, while old {a:1,b:2} and new {a:3} gives false.
            if (dictNew == null || dictNew.Count == 0)
            {
                return false;
            }
            if (dictOld == null || dictOld.Count == 0)
            {
                return true;
            }

            if (dictNew.Count == dictOld.Count)
            {						
                Dictionary<long, double>.Enumerator ator = dictNew.GetEnumerator();
                while (ator.MoveNext())
                {
                    long key = ator.Current.Key;
                    double value1 = ator.Current.Value;

                    double valueOld;
                    dictOld.TryGetValue(key, out valueOld);

                    if (valueOld < value1)
                    {
                        return true;
                    }
                }
                return false;
            }
            else
            {
               return dictNew.Count > dictOld.Count;
            }
        }

        /// <summary>
        /// Saves the main item's current excellence dictionary in OldExcellenceDic before sending,
        /// so the state before the refine can be read until the reply arrives. vIsKeeyMain becomes
        /// keepMainZhuanShu, meaning keep the main item's exclusive when both items have one.
        /// OnAdvanceResponse handles the reply.
        /// </summary>
        public void RequestAdvance(long mainDbId, List<long> subDbId,bool vIsKeeyMain = false)
        {
            GoodsData goodsData = GetGoodsDataById(mainDbId);
            if (goodsData != null)
            {
                Instance.OldExcellenceDic = goodsData.ExcellenceDic;
            }
            else
            {
                Instance.OldExcellenceDic = null;
            }

            CSEquipAdvance msg = new CSEquipAdvance();
            msg.main_dbid = mainDbId;
            msg.sub_dbids = subDbId;
            msg.keepMainZhuanShu = vIsKeeyMain;

            byte[] data = DataHelperEx.ObjectToBytes<CSEquipAdvance>(msg);
            SendData(data, TCPGameServerCmds.CMD_SPR_EQUIP_ADVANCE);
        }

        //卓越洗练
        public void RequestEquipExcellenceWash(long dbid, int mainIndex, long subKey)
        {
            // subKey is a key in the item's ExcellenceDic_Wash, and mainIndex names the main slot
            // it should replace. On success, the reply handler overwrites ExcellenceDic and
            // removes subKey from the pending set.
            CSEquipExcellenceWash msg = new CSEquipExcellenceWash();
            msg.dbid = dbid;
            msg.mainIndex = mainIndex;
            msg.subKey = subKey;

            byte[] data = DataHelperEx.ObjectToBytes<CSEquipExcellenceWash>(msg);
            SendData(data, TCPGameServerCmds.CMD_EQUIP_DEVELOP_EXCELLENCE_WASH);
        }

        //卓越洗练完成
        public void RequestEquipExcellenceWashFinish(long dbid)
        {
            // Closes the wash session. On success, the reply handler sets the item's pending
            // ExcellenceDic_Wash to null.
            CSEquipExcellenceWashFinish msg = new CSEquipExcellenceWashFinish();
            msg.dbid = dbid;

            byte[] data = DataHelperEx.ObjectToBytes<CSEquipExcellenceWashFinish>(msg);
            SendData(data, TCPGameServerCmds.CMD_EQUIP_DEVELOP_EXCELLENCE_WASH_FINISH);
        }

        //精炼结果
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_EQUIP_ADVANCE)]
        public static void OnAdvanceResponse(SocketConnectEventArgs e)
        {
            // On success, copies level, excellence, pending wash and exp from the reply onto the
            // main item. It then rebuilds the leader's skeleton, weapon and weapon effect,
            // recomputes the excellent suit buff, strips the consumed materials, and raises
            // EquipAdvanceResult. An error code shows a hint instead. OldExcellenceDic is cleared
            // in both cases, but only when the reply decoded.
            SCEquipAdvance msg = DataHelperEx.BytesToObject<SCEquipAdvance>(e.bytesData, 0, e.bytesData.Length);
            if (msg != null)
            {
                if (msg.errorCode == 0)
                {
                    GoodsData goodsData = GetGoodsDataById(msg.main_dbid);
                    if (goodsData != null)
                    {
                        goodsData.JieShu = msg.JieShu;
                        // The item receives the reply's dictionary objects, which is why
                        // OldExcellenceDic still holds the earlier dictionary.
                        goodsData.ExcellenceDic = msg.ExcellenceDic;
                        goodsData.ExcellenceDic_Wash = msg.ExcellenceDic_Wash;
                        goodsData.Forge_Exp = msg.Exp;
                    }
                    SkeletonUtil.AssembleSkeletonAsyncShouldNotUse(GameInstance.Game.GameScene.Leader);
                    GameInstance.Game.GameScene.Leader.LoadWeapon();
                    EquipManager.ChangeWeaponEffect(goodsData);
                    // The refine changed the item's excellence levels, so the total used for the
                    // suit buff has to be summed again.
                    Instance.GetCurrentExcellentVuffVo();
                    if (!UtilityFunctions.IsNullOrEmpty<long>(msg.sub_dbids))
                    {
                        for (int i = 0; i < msg.sub_dbids.Count; i++)
                        {
                            GoodsData subGoodsData = GetGoodsDataById(msg.sub_dbids[i]);
                            if (subGoodsData != null)
                            {
                                // Consumed materials keep their local GoodsData but lose their
                                // excellence attributes and exclusive id, so later refine checks
                                // see them as empty.
                                if (!UtilityFunctions.IsNullOrEmpty<long, double>(subGoodsData.ExcellenceDic))
                                {
                                    subGoodsData.ExcellenceDic.Clear();
                                }
                                subGoodsData.ZhuanShuID = 0;
                            }
                        }
                    }
                    UIEventCenter.Instance.Execute((int)ModuleEventID.EquipAdvanceResult, msg);
                }
                else
                {
                    Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_EQUIP_ADVANCE, msg.errorCode);
                }
                Instance.OldExcellenceDic = null;
            }
        }

        //卓越洗练
        [NetworkCallback(TCPGameServerCmds.CMD_EQUIP_DEVELOP_EXCELLENCE_WASH)]
        public static void CMD_EQUIP_DEVELOP_EXCELLENCE_WASH(SocketConnectEventArgs e)
        {
            // On success, replaces the item's excellence dictionary, drops the applied key from
            // the pending set, reloads the leader's weapon, and shows a hint. It also makes the
            // item the module's main item, refreshes the refine red dot, raises the
            // after-excellence and wash-effect events, and recomputes the suit buff.
            SCEquipExcellenceWash msg = DataHelperEx.BytesToObject<SCEquipExcellenceWash>(e.bytesData, 0, e.bytesData.Length);
            if (msg != null)
            {
                if (msg.errorCode == 0)
                {
                    GoodsData goodsData = GetGoodsDataById(msg.dbid);
                    if (goodsData != null)
                    {
                        goodsData.ExcellenceDic = msg.ExcellenceDic;
                        goodsData.ExcellenceDic_Wash.Remove(msg.subKey);
                    }
                    GameInstance.Game.GameScene.Leader.LoadWeapon();
                    EquipManager.ChangeWeaponEffect(goodsData);
                    Super.HintMainText("EquipJinJieTiHuan_Text4");
                    // Setting the main item here also affects onSort and
                    // GetRefineCompareGoodsData, which read it.
                    AdvanceModule.MainGoodsData = goodsData;
                    // Must follow the dictionary update, because pending wash entries by
                    // themselves keep the per-item refine dot lit.
                    RedDotModule.Instance.SetRedDotActive(RedDotId.EquipmnetMenu_NormalJinJie, AdvanceModule.Instance.CheckNormalJinJieIsHaveRedPoint());
                    UIEventCenter.Instance.Execute((int)ModuleEventID.ShowAfterExcellence, msg);
                    UIEventCenter.Instance.Execute((int)ModuleEventID.ExcellentAttributeWashFX, msg.dbid);
                    Instance.GetCurrentExcellentVuffVo();
                }
                else
                {
                    Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_EQUIP_DEVELOP_EXCELLENCE_WASH, msg.errorCode);
                }
            }
        }


        //卓越洗练完成
        [NetworkCallback(TCPGameServerCmds.CMD_EQUIP_DEVELOP_EXCELLENCE_WASH_FINISH)]
        public static void CMD_EQUIP_DEVELOP_EXCELLENCE_WASH_FINISH(SocketConnectEventArgs e)
        {
            // On success, the item's pending wash set becomes null. Since
            // CheckNormalJinJieIsHaveRedPoint shows the dot for any pending entries, the dot is
            // then recomputed before the finish event is raised.
            SCEquipExcellenceWashFinish msg = DataHelperEx.BytesToObject<SCEquipExcellenceWashFinish>(e.bytesData, 0, e.bytesData.Length);
            if (msg != null)
            {
                if (msg.errorCode == 0)
                {
                    GoodsData goodsData = GetGoodsDataById(msg.dbid);
                    if (goodsData != null)
                    {
                        goodsData.ExcellenceDic_Wash = null;
                    }
                    RedDotModule.Instance.SetRedDotActive(RedDotId.EquipmnetMenu_NormalJinJie, AdvanceModule.Instance.CheckNormalJinJieIsHaveRedPoint());
                    UIEventCenter.Instance.Execute((int)ModuleEventID.EquipWashFinish, msg);
                }
                else
                {
                    Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_EQUIP_DEVELOP_EXCELLENCE_WASH_FINISH, msg.errorCode);
                }
            }
        }

        /// <summary>
        /// Asks the server to grade up the equipment with this dbid. EquipLevelUp_DownMsg handles
        /// the reply.
        /// </summary>
        public void EquipLevelUp_UpMsg(long vEquipDBId)
        {
            CSEquipLevelUp msg = new CSEquipLevelUp();
            msg.dbid = vEquipDBId;

            byte[] data = DataHelperEx.ObjectToBytes<CSEquipLevelUp>(msg);
            SendData(data, TCPGameServerCmds.CMD_EQUIP_DEVELOP_LEVELUP);
        }

        /// <summary>
        /// On success, the target item is looked up in the EQUIPWARE bag, then among worn
        /// equipment, then among bag equipment. The first hit fills m_ForgeTipsData and opens the
        /// level-up tips. The success event fires after NormalLevelupDelay + 0.2 seconds. An error
        /// or undecoded reply restores the button. Red dots are recomputed in every case.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_EQUIP_DEVELOP_LEVELUP)]
        public static void EquipLevelUp_DownMsg(SocketConnectEventArgs e)
        {
            SCEquipLevelUp equipLevelUp = DataHelperEx.BytesToObject<SCEquipLevelUp>(e.bytesData, 0, e.bytesData.Length);

            if (equipLevelUp != null)
            {
                if (equipLevelUp.errorCode == 0)
                {
                    GoodsData goodsData = null;
                    goodsData = GoodsManager.GetGoodsDataByDbID(equipLevelUp.target_dbid, (int)BagType.EQUIPWARE);
                    if (goodsData != null)
                    {
                        m_ForgeTipsData.EquipGoodsData = goodsData;
                        m_ForgeTipsData.IsShowStarAnimation = false;
                        m_ForgeTipsData.TitleContent = Global.GetLang("JinJieSuccesssText");
                        EquipForgeHotfixGameInterface.OpenForgeLevelUpTips(m_ForgeTipsData);
                    }
                    else
                    {
                        List<GoodsData> tempList = BagUtil.GetSortedUsingEquipGoodsDataList();
                        if(tempList != null && tempList.Count > 0)
                        {
							goodsData = tempList.Find(P=>P.Id == equipLevelUp.target_dbid);
							if (goodsData != null)
							{
								m_ForgeTipsData.EquipGoodsData = goodsData;
								m_ForgeTipsData.IsShowStarAnimation = false;
								m_ForgeTipsData.TitleContent = Global.GetLang("JinJieSuccesssText");
								EquipForgeHotfixGameInterface.OpenForgeLevelUpTips(m_ForgeTipsData);
							}							
                        }
                        // Reached only when the worn list did not contain the item, or was empty.
                        if(goodsData == null)
                        {
                            List<GoodsData> bagList = BagUtil.GetBagEquipGoodsDataList();
                            if (bagList != null && bagList.Count > 0)
                            {
                                goodsData = bagList.Find(P => P.Id == equipLevelUp.target_dbid);
                                if (goodsData != null)
                                {
                                    m_ForgeTipsData.EquipGoodsData = goodsData;
                                    m_ForgeTipsData.IsShowStarAnimation = false;
                                    m_ForgeTipsData.TitleContent = Global.GetLang("JinJieSuccesssText");
                                    EquipForgeHotfixGameInterface.OpenForgeLevelUpTips(m_ForgeTipsData);
                                }
                            }
                        }
                    }

                    // With the default 0.8-second delay, the event fires 1.0 second after the
                    // reply. This leaves the tips animation time to play first.
                    UIHelper.DelayInvoke(AdvanceModule.NormalLevelupDelay + 0.2f, (object sender, EventArgs args) =>
                    {
                        UIEventCenter.Instance.Execute((int)ModuleEventID.E_EQUIP_GRADEUP_SUCCESS, equipLevelUp);
                    });
                }
                else
                {
                    Instance.ResetChangeEquipBtn_Dgt?.Invoke();
                    Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_EQUIP_DEVELOP_LEVELUP, equipLevelUp.errorCode);
                }

            }
            else
            {
                Instance.ResetChangeEquipBtn_Dgt?.Invoke();
            }
            Instance.DetectionRedPoint();
        }

        //判断红点装备提升是否有红点
        public static bool DetectionEquipLevelUpRedDot()
        {
            // Returns false while grade-up is closed. Otherwise it passes the worn equipment to
            // AdvanceData.FilterCanLevelUselessEquipGoodsData, then returns true at the first item
            // for which DetectedRisingStarAndAdvanceRedDot is true.
            if (!SystemOpen.IsGongNengOpend(SystemOpenID.EquipGradeUp, false))
                return false;

            List<GoodsData> goodsDataList = BagUtil.GetSortedUsingEquipGoodsDataList();
            AdvanceData.FilterCanLevelUselessEquipGoodsData(goodsDataList);

            if (goodsDataList == null || goodsDataList.Count == 0)
                return false;

            for (int i = 0; i < goodsDataList.Count; i++)
            {
                GoodsData goodsData = goodsDataList[i];
                bool hasRedPoint = Instance.DetectedRisingStarAndAdvanceRedDot(goodsData);
                if (hasRedPoint)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// 精炼 暂时：传蓝色装备
        /// </summary>
        public void RequestAdvance(long mainDbId, long subDbId1, long subDbId2)
        {
            // Three-material refine sent with MsgEquipAdvanceReq on the same command as the list
            // form. All three dbids are looked up only in bag 0. If any of them is currently worn
            // (EQUIPTED_LOC) and bag 0 has no free slot, a hint is shown and nothing is sent.
            GoodsData tempEquipGoodsData = GoodsManager.GetGoodsDataByDbID(mainDbId, 0);
            GoodsData tempEquipGoodsData1 = GoodsManager.GetGoodsDataByDbID(subDbId1, 0);
            GoodsData tempEquipGoodsData2 = GoodsManager.GetGoodsDataByDbID(subDbId2, 0);
            bool isTakeWearEquip = false;
            if (tempEquipGoodsData != null && tempEquipGoodsData.Using == (int)EquipUsedType.EQUIPTED_LOC)
            {
                isTakeWearEquip = true;
            }
            if (tempEquipGoodsData1 != null && tempEquipGoodsData1.Using == (int)EquipUsedType.EQUIPTED_LOC)
            {
                isTakeWearEquip = true;
            }
            if (tempEquipGoodsData2 != null && tempEquipGoodsData2.Using == (int)EquipUsedType.EQUIPTED_LOC)
            {
                isTakeWearEquip = true;
            }
            if (isTakeWearEquip && BagCangKuManager.LastBagCount(0) < 1)
            {
                Super.ShowTextTipMessage(Global.GetLang("EquipAdvanceNoBag"));
                return;
            }
            MsgEquipAdvanceReq msg = new MsgEquipAdvanceReq();
            msg.main_dbid = mainDbId;
            msg.sub_dbid1 = subDbId1;
            msg.sub_dbid2 = subDbId2;

            byte[] data = DataHelperEx.ObjectToBytes<MsgEquipAdvanceReq>(msg);
            SendData(data, TCPGameServerCmds.CMD_SPR_EQUIP_ADVANCE);
            Debug.LogError(string.Format("RequestAdvance: {0}, {1}, {2}", mainDbId, subDbId1, subDbId2));
        }

        /// <summary>
        /// Refreshes three menu red dots, forcing each off while its system is closed. The normal
        /// refine dot is allowed if either equipment refine or mount refine is open, and combines
        /// this module's check with the horse module's. The level-up dot combines
        /// DetectionEquipLevelUpRedDot with the horse grade-up check. The archangel dot uses
        /// RedDotDetection_ArchangeUpgradeStar.
        /// </summary>
        public void DetectionRedPoint()
        {
            if (!SystemOpen.IsGongNengOpend(SystemOpenID.EquipJinJie) && !SystemOpen.IsGongNengOpend(SystemOpenID.MountEquip_JingLian))
            {
                RedDotModule.Instance.SetRedDotActive(RedDotId.EquipmnetMenu_NormalJinJie, false);
            }
            else
            {
                // The horse module is called by name through InvokeModuleMethod, and the cast
                // requires its result to be a boxed bool.
                bool isHaveHorseRedPoint = (bool)HotfixGameInterface.InvokeModuleMethod("HorseEquipModule", "CheckHorseJingLianRedDot");
                RedDotModule.Instance.SetRedDotActive(RedDotId.EquipmnetMenu_NormalJinJie, CheckNormalJinJieIsHaveRedPoint() || isHaveHorseRedPoint);
            }

            if (!SystemOpen.IsGongNengOpend(SystemOpenID.EquipGradeUp))
            {
                RedDotModule.Instance.SetRedDotActive(RedDotId.EquipmnetMenu_LevelUp, false);
            }
            else
            {
                bool isHaveHorseRedPoint = (bool)HotfixGameInterface.InvokeModuleMethod("HorseEquipModule", "CheckHorseJinJieRedDot");
                RedDotModule.Instance.SetRedDotActive(RedDotId.EquipmnetMenu_LevelUp, DetectionEquipLevelUpRedDot() || isHaveHorseRedPoint);
            }

            if (!SystemOpen.IsGongNengOpend(SystemOpenID.ArchangelStar))
            {
                RedDotModule.Instance.SetRedDotActive(RedDotId.EquipmnetMenu_ArchangelRisingStar, false);
            }
            else
            {
                RedDotModule.Instance.SetRedDotActive(RedDotId.EquipmnetMenu_ArchangelRisingStar, RedDotDetection_ArchangeUpgradeStar());
            }
        }

        /// <summary>
        /// The grade-up button shows only when both arguments exist, grade-up is open, the item is
        /// of the EquipRefine JinJie type, the player's occupation can use it, and NewJinJie is
        /// positive. Even then, an unworn item at or above the quality threshold hides it. With the
        /// default threshold 4, an unworn quality-4 item is hidden, while a worn one, or an unworn
        /// quality-3 one, shows.
        /// </summary>
        public static bool GetEquipGradeUpBtnVisibility(GoodVO vGoodVo, GoodsData vGoodsData)
        {
            if (vGoodsData == null
                || vGoodVo == null
                || !SystemOpen.IsGongNengOpend(SystemOpenID.EquipGradeUp))
            {
                return false;
            }
                
            if (vGoodVo.JinJieType != (int)JinJieType.EquipRefine || !vGoodVo.OccupationIdIsContain(Global.Data.roleData.OccupationID))
                return false;

            if (vGoodVo.NewJinJie <= 0)
            {
                return false;
            }

            if (vGoodsData.Using == (int)EquipUsedType.EQUIPTED_NONE && vGoodVo.GoodsQuality >= m_ShowJinJieBtnLimitQuality)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Counts excellence entries whose value reaches the config ShowGoodValue. Returns true
        /// when that count reaches MaxExcellentAttrNum and the item has a hanging effect name in
        /// JingLianGuaDianTeXiao. The maximum comes from the suit entry read by id alone, not by
        /// star as in the other helpers. For example, a maximum of 3 with two entries at the
        /// threshold gives false.
        /// </summary>
        public static bool WhetherShowOrangeMax(GoodsData vGoodsData, GoodVO vGoodVo)
        {
            if (!(vGoodsData != null && vGoodsData.ExcellenceDic != null) || vGoodsData.ExcellenceDic.Count == 0)
                return false;
            int tempMaxEquipProNum = 0;
            int tempHaveEquipNum = 0;
            if (vGoodVo == null)
                return false;
            int tempSuitId = EquipManager.IsMountEquip(vGoodVo) ? vGoodVo.NewSuitID + 1000 : vGoodVo.NewSuitID;
            EquipUpgradeVO tempUpGradeVO = ConfigVO<EquipUpgradeVO>.Instance.GetData(tempSuitId);
            if (tempUpGradeVO != null)
                tempMaxEquipProNum = tempUpGradeVO.MaxExcellentAttrNum;
            if (tempMaxEquipProNum == 0)
                return false;
            Dictionary<long, double>.Enumerator enumeratorExclDic = vGoodsData.ExcellenceDic.GetEnumerator();
            while (enumeratorExclDic.MoveNext())
            {
                ExcellentPropVO tempExcellentPropVo = ExcellentPropTable.GetExcellentPropVO(vGoodVo.NewSuitID, GoodsManager.GetIDByStoreKey(enumeratorExclDic.Current.Key), vGoodsData.ExcellenceInfo);
                if (tempExcellentPropVo != null)
                {
                    //根据属性影响代表的 “最高特效展示属性值”
                    if (enumeratorExclDic.Current.Value >= tempExcellentPropVo.ShowGoodValue)
                        tempHaveEquipNum++;
                }
            }
            enumeratorExclDic.Dispose();
            return tempHaveEquipNum >= tempMaxEquipProNum && !string.IsNullOrEmpty(vGoodVo.JingLianGuaDianTeXiao);
        }

        /// <summary>
        /// Sets ExcellentSuitVo to the next suit tier, the config id one above the active excellent
        /// suit. It then totals excellence levels over worn equipment into mBuffAchieveGoalsCount.
        /// If the total reaches the highest tier's AllExcellentLv, it uses that tier and sets
        /// mBuffIsFullLevel.
        /// </summary>
        public void GetCurrentExcellentVuffVo()
        {
            if (EquipSuitModule.EquipSuitData != null)
            {
                ExcellentSuitVo = ConfigVO<ExcellentSuitVO>.Instance.GetData(EquipSuitModule.EquipSuitData.ExcellentActivedSuitID + 1);
            }
            mBuffIsFullLevel = false;
            mBuffAchieveGoalsCount = 0;
            List<GoodsData> sortedUsingEquipGoodsDataList = BagUtil.GetSortedUsingEquipGoodsDataList();
            // With nothing worn, it returns with the flags reset and ExcellentSuitVo left as the
            // next-tier value set above.
            if (sortedUsingEquipGoodsDataList == null || sortedUsingEquipGoodsDataList.Count == 0) return;
            for (int i = 0; i < sortedUsingEquipGoodsDataList.Count; i++)
            {
                mBuffAchieveGoalsCount += GetEquipExcellentAttributeLevel(sortedUsingEquipGoodsDataList[i]);
            }
            ExcellentSuitVO buffMaxVo = ExcellentSuitVO.GetMaxSuitVo();
            if (buffMaxVo != null && mBuffAchieveGoalsCount >= buffMaxVo.AllExcellentLv)
            {
                ExcellentSuitVo = buffMaxVo;
                mBuffIsFullLevel = true;
            }

            if (!mBuffIsFullLevel)
            {
                Dictionary<int, ExcellentSuitVO> data = ConfigVO<ExcellentSuitVO>.Instance.GetData();
                Dictionary<int, ExcellentSuitVO>.Enumerator enumeratorDicSuit = data.GetEnumerator();
                while (enumeratorDicSuit.MoveNext())
                {
                    if (mBuffAchieveGoalsCount < enumeratorDicSuit.Current.Value.AllExcellentLv)
                    {
                        break;
                    }
                }
                enumeratorDicSuit.Dispose();
            }
        }

        /// <summary>
        /// Returns through the ref arguments the current and next suit tiers for the summed
        /// excellence level of worn equipment. They are reset first, so nothing worn gives null,
        /// null and 0. The config entries are walked in the order the dictionary yields them.
        /// </summary>
        public void GetCurrentAndNextBuffVo(ref ExcellentSuitVO vCurrentVo, ref ExcellentSuitVO vNextVo, ref int buffacieveCount)
        {
            vCurrentVo = null;
            vNextVo = null;
            buffacieveCount = 0;

            List<GoodsData> sortedUsingEquipGoodsDataList = BagUtil.GetSortedUsingEquipGoodsDataList();
            if (sortedUsingEquipGoodsDataList == null || sortedUsingEquipGoodsDataList.Count == 0) return;
            for (int i = 0; i < sortedUsingEquipGoodsDataList.Count; i++)
            {
                buffacieveCount += GetEquipExcellentAttributeLevel(sortedUsingEquipGoodsDataList[i]);
            }

            ExcellentSuitVO buffMaxVo = ExcellentSuitVO.GetMaxSuitVo();
            Dictionary<int, ExcellentSuitVO> data = ConfigVO<ExcellentSuitVO>.Instance.GetData();
            int currentNumber = 0;
            Dictionary<int, ExcellentSuitVO>.Enumerator etorSuitVo = data.GetEnumerator();
            // Trace with tiers 1, 2, 3 at thresholds 10, 20, 30, where 3 is the maximum. A total
            // of 5 gives current null, next tier 1. A total of 25 passes tiers 1 and 2, stops at
            // tier 3, and gives current tier 2, next tier 3. A total of 30 meets the maximum on
            // the first pass and gives current tier 3, next null.
            while (etorSuitVo.MoveNext())
            {
                if(currentNumber==0)
                {
                    if(buffacieveCount < etorSuitVo.Current.Value.AllExcellentLv)
                    {
                        vCurrentVo = null;
                        vNextVo = etorSuitVo.Current.Value;
                    }
                }
                if (buffMaxVo != null && buffacieveCount >= buffMaxVo.AllExcellentLv)
                {
                    vCurrentVo = buffMaxVo;
                    vNextVo = null;
                    break;
                }
                ++currentNumber;
                if (buffacieveCount >= etorSuitVo.Current.Value.AllExcellentLv)
                {
                    vCurrentVo = etorSuitVo.Current.Value;
                    // The next tier is looked up by the current key plus one, so tier ids have to
                    // be consecutive for this to find it.
                    vNextVo = ExcellentSuitVO.GetDataByID(etorSuitVo.Current.Key + 1);
                }
                if(buffacieveCount < etorSuitVo.Current.Value.AllExcellentLv)
                {
                    break;
                }
            }
            etorSuitVo.Dispose();
        }

        //计算单个装备的卓越属性总等级
        public int GetEquipExcellentAttributeLevel(GoodsData vGoodsData)
        {
            // Totals the level of each excellence entry using ExcellentAttrLvVO, keyed by the prop
            // config's key, the attribute type and the stored value. Entries without a prop config
            // add nothing. A null item, an empty dictionary or a missing GoodVO gives 0.
            if (!(vGoodsData != null && vGoodsData.ExcellenceDic != null) || vGoodsData.ExcellenceDic.Count == 0)
                return 0;
            GoodVO tempGoodVO = FlatBufferVO<GoodVO>.Instance.GetData(vGoodsData.GoodsID);
            if (tempGoodVO == null)
                return 0;
            int attributeLevel = 0;
            System.Collections.Generic.Dictionary<long, double>.Enumerator etorVuffDic = vGoodsData.ExcellenceDic.GetEnumerator();
            while (etorVuffDic.MoveNext())
            {
                KeyValuePair<long, double> currentKey = etorVuffDic.Current;
                var tempProperty = ExcellentPropTable.GetExcellentPropVO(tempGoodVO.NewSuitID, GoodsManager.GetIDByStoreKey(currentKey.Key), vGoodsData.ExcellenceInfo);
                if (tempProperty != null)
                {
                    //的出该卓越属性等级
                    int number = ExcellentAttrLvVO.GetLvnumByAttributeTypeAndKey(tempProperty.ExcellentPropKey, tempProperty.AttrType, currentKey.Value);
                    attributeLevel += number;
                }
            }
            etorVuffDic.Dispose();
            return attributeLevel;
        }

        /// <summary>
        /// After a tracked swap, offers to open the normal-refine tab for the unloaded item. This
        /// happens when the new item has forge exp, the unloaded item exists, and its JinJie type
        /// is refine or refine-and-grade-up. Cancel clears the swap state. Confirm opens the view
        /// and leaves the state as it is. Every other case clears it.
        /// </summary>
        public static void WhetherCanRefine()
        {
            if (!WhetherEquipReplace)
                return;
            if (TargetGoodsData != null && TargetGoodsData.Forge_Exp > 0)
            {
                if (SourceGoodsData == null)
                {
                    ClearReplaceData();
                    return;
                }

                GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(SourceGoodsData.GoodsID);
                if (goodVO != null)
                {
                    if (goodVO.JinJieType == (int)JinJieType.EquipRefine || goodVO.JinJieType == (int)JinJieType.EquipRefineAndGradeUp)
                    {
                        MessageBoxView.ShowMessageBox(Global.GetLang("Quick_JingLianMessage"), Global.GetLang("STR_101243"), (messageBoxView) =>
                        {
                            ClearReplaceData();
                            messageBoxView.CloseWindow();
                        }, Global.GetLang("Quick_JingLianButton"), (messageBoxView) =>
                        {
                            messageBoxView.CloseWindow();
                            Global.ShowUI(UIViewID.Advance, false, null, (int)AdvancePageTabIndex.NormalRefine, SourceGoodsData);
                        }, true, -1 );
                    }
                    else
                    {
                        ClearReplaceData();
                    }
                }
            }
            else
            {
                ClearReplaceData();
            }
        }

        // 卓越属性精炼处理
        public static bool IsShowRefineIcon(GoodsData vMainEquip, GoodsData vSecondEquip)
        {
            // Decides whether the material is worth refining into the main item. Tests run in this
            // order: material present, the matching system open (mount or normal), material
            // neither needing identification nor an archangel item, and the exclusive check. An
            // exclusive on the material returns true before any attribute comparison. After that
            // come type and cost-list checks, then the attribute comparison.
            if (vSecondEquip == null) return false;
            if (EquipManager.IsMountEquip(vMainEquip))
            {
                if (!SystemOpen.IsGongNengOpend(SystemOpenID.MountEquip_JingLian))
                {
                    return false;
                }
            }
            else
            {
                if (!SystemOpen.IsGongNengOpend(SystemOpenID.EquipJinJie))
                {
                    return false;
                }
            }

            if (GoodsManager.IsNeedJianDing(vSecondEquip) || GoodsManager.IsArchangelEquipments(vSecondEquip.GoodsID))
                return false;

            //反馈需求，双方出现转卓越属性时转属性装备提示可精炼
            int isExclusiveAttribute = IsExclusiveAttribute(vMainEquip, vSecondEquip);
            if (isExclusiveAttribute == (int)ExclusiveAttEquipIsCanRefineType.IsBoth)
                return true;
            else if (isExclusiveAttribute == (int)ExclusiveAttEquipIsCanRefineType.NoBoth)
                return false;

            if (vMainEquip == null || vSecondEquip == null) return false;
            GoodVO tempSecondEquipGoodVO = FlatBufferVO<GoodVO>.Instance.GetData(vSecondEquip.GoodsID);
            if (tempSecondEquipGoodVO != null && tempSecondEquipGoodVO.JinJieType == (int)JinJieType.EquipGradeUp)
                return false;
            Dictionary<long, double> vMainEquipVuffDic = vMainEquip.ExcellenceDic;
            GoodVO vCurrentGoodVo = FlatBufferVO<GoodVO>.Instance.GetData(vMainEquip.GoodsID);
            if (vCurrentGoodVo == null)
                return false;
            List<int> NewEquipmentArray = new List<int>(vCurrentGoodVo.GetJinJieCostEquipArray());
            if (!(NewEquipmentArray != null && NewEquipmentArray.Count > 0) || !NewEquipmentArray.Contains(tempSecondEquipGoodVO.ID))
                return false;

            // A main item whose type is grade-up only, or None, cannot be refined at all.
            if (vCurrentGoodVo.JinJieType == (int)JinJieType.EquipGradeUp || vCurrentGoodVo.JinJieType == (int)JinJieType.None)
                return false;

            int currentEquipmentMaxNumber = 0;
            int tempNewSuitID = EquipManager.IsMountEquip(vCurrentGoodVo) ? vCurrentGoodVo.NewSuitID + 1000 : vCurrentGoodVo.NewSuitID;
            EquipUpgradeVO currentEquipUpgradeVo = EquipUpgradeVO.GetVOBySuitId(tempNewSuitID, vMainEquip.Forge_Star);
            if (currentEquipUpgradeVo != null)
            {
                currentEquipmentMaxNumber = currentEquipUpgradeVo.MaxExcellentAttrNum;
            }

            int mainEquipNumber = UtilityFunctions.IsNullOrEmpty(vMainEquipVuffDic) ? 0 : vMainEquipVuffDic.Count;
            //没达到上限
            bool bIsLimit = mainEquipNumber < currentEquipmentMaxNumber;
            // vLeftData is the material's map and rightNodel is the main item's, both valued on
            // the main item. The main item's map carries the negative padding for free slots.
            Dictionary<double, double> vLeftData = GetEquipExcellenceCombatPower(vMainEquip, vSecondEquip.ExcellenceDic);
            Dictionary<double, double> rightNodel = GetEquipExcellenceCombatPower(vMainEquip, vMainEquip.ExcellenceDic);
            //左边所有属性都包含右边所有属性由比右边属性都大关系           
            bool isExists = WhetherLeftAllIncludeRightAndMoreThan(rightNodel,vLeftData);
            if (isExists)
            {
                return false;
            }

            Dictionary<double, double>.Enumerator enumeratorSecondaryEquipDic = vLeftData.GetEnumerator();
            while (enumeratorSecondaryEquipDic.MoveNext())
            {
                ExcellentPropVO tempExcellentPropVo = ExcellentPropTable.GetExcellentPropVO(vCurrentGoodVo.NewSuitID, (int)enumeratorSecondaryEquipDic.Current.Key, vMainEquip.ExcellenceInfo);
                if(tempExcellentPropVo == null )
                {
                    continue;
                }
                bool IsIncludeLeft = false;
                bool isMoreThan = false;
                // For each material attribute: if the main item lacks it, the icon shows when a
                // slot is free or when the value beats any main entry, including a 0 padding
                // entry. If the main item has it, the icon shows only when the material's value is
                // larger. For example, material {A:300} against main {A:200, B:500} gives true.
                IsIncludeLeft = WhetherIncludeLeft(rightNodel, (long)enumeratorSecondaryEquipDic.Current.Key, enumeratorSecondaryEquipDic.Current.Value, out isMoreThan);               
                if (!IsIncludeLeft)
                {
                    if (bIsLimit)
                        return true;
                    if (isMoreThan)
                        return true;
                }
                else
                {
                    if (isMoreThan)
                        return true;
                }
            }
            enumeratorSecondaryEquipDic.Dispose();
            return false;            
        }

        //转属性相关处理
        public static int IsExclusiveAttribute(GoodsData vMainEquip, GoodsData vSecondEquip)
        {
            // Looks up both items' exclusive config by ZhuanShuID. Returns IsBoth whenever the
            // material has one, with or without one on the main item. In every other case,
            // including null arguments, it returns DontHaveExclusiveAtt.
            if (vMainEquip == null || vSecondEquip == null) return (int)ExclusiveAttEquipIsCanRefineType.DontHaveExclusiveAtt;
            ExclusiveEquipVO mainExclusiveEquipVO = ConfigVO<ExclusiveEquipVO>.Instance.GetData(vMainEquip.ZhuanShuID);
            ExclusiveEquipVO secondExclusiveEquipVO = ConfigVO<ExclusiveEquipVO>.Instance.GetData(vSecondEquip.ZhuanShuID);
            if (mainExclusiveEquipVO == null && secondExclusiveEquipVO == null)
                return (int)ExclusiveAttEquipIsCanRefineType.DontHaveExclusiveAtt;
            if (mainExclusiveEquipVO != null&& secondExclusiveEquipVO!=null) return (int)ExclusiveAttEquipIsCanRefineType.IsBoth;         
            if (mainExclusiveEquipVO == null && secondExclusiveEquipVO != null)
                return (int)ExclusiveAttEquipIsCanRefineType.IsBoth;
            return (int)ExclusiveAttEquipIsCanRefineType.DontHaveExclusiveAtt;
        }

       
        //红点的标记 ，红点消失的条件
        public static bool CantRefineShowRedMadk(GoodsData vMainEquip, GoodsData vSecondEquip)
        {
            // Opposite sense to IsShowRefineIcon: true means the material is covered by the main
            // item, so no mark is shown. Materials needing identification and archangel items give
            // false, and so does a material with an exclusive. A null main item or a material with
            // no excellence gives true. A missing main GoodVO gives false. Otherwise the result is
            // the full-coverage test of main against material.
            if (GoodsManager.IsNeedJianDing(vSecondEquip) || GoodsManager.IsArchangelEquipments(vSecondEquip.GoodsID))
                return false;
            //反馈需求：双方出现转卓越属性时转属性装备提示可精炼
            int isExclusiveAttribute = IsExclusiveAttribute(vMainEquip, vSecondEquip);

            //主卓激活
            if (isExclusiveAttribute == (int)ExclusiveAttEquipIsCanRefineType.IsBoth)
                return false;
            //主卓不激活  材料卓越激活
            else if (isExclusiveAttribute == (int)ExclusiveAttEquipIsCanRefineType.NoBoth)
                return true;

            if (!(vMainEquip != null && vSecondEquip != null) || UtilityFunctions.IsNullOrEmpty<long, double>(vSecondEquip.ExcellenceDic))
            {
                return true;
            }           
            Dictionary<long, double> vMainEquipVuffDic = vMainEquip.ExcellenceDic;
            GoodVO vCurrentGoodVo = FlatBufferVO<GoodVO>.Instance.GetData(vMainEquip.GoodsID);
            if (vCurrentGoodVo == null)
                return false;

            int currentEquipmentMaxNumber = 0;
            // Mount items use the suit id plus 1000 for the upgrade-table lookup, as elsewhere in
            // this class.
            int tempSuitId = EquipManager.IsMountEquip(vCurrentGoodVo) ? vCurrentGoodVo.NewSuitID + 1000 : vCurrentGoodVo.NewSuitID;
            EquipUpgradeVO currentEquipUpgradeVo = EquipUpgradeVO.GetVOBySuitId(tempSuitId, vMainEquip.Forge_Star);
            if (currentEquipUpgradeVo != null)
            {
                currentEquipmentMaxNumber = currentEquipUpgradeVo.MaxExcellentAttrNum;
            }

            int mainEquipNumber = UtilityFunctions.IsNullOrEmpty(vMainEquipVuffDic) ? 0 : vMainEquipVuffDic.Count;
            //没达到上限
            bool bIsLimit = mainEquipNumber < currentEquipmentMaxNumber;          
            Dictionary<double, double> vLeftData = GetEquipExcellenceCombatPower(vMainEquip, vSecondEquip.ExcellenceDic);
            Dictionary<double, double> rightNodel = GetEquipExcellenceCombatPower(vMainEquip, vMainEquip.ExcellenceDic);  
            //左边所有属性都包含右边所有属性，且比右边属性都大关系)           
            bool isExists = WhetherLeftAllIncludeRightAndMoreThan(rightNodel, vLeftData);
            return isExists;
        }

        //左边所有属性都包含右边所有属性，且比右边属性都大关系
        public static bool WhetherLeftAllIncludeRightAndMoreThan(Dictionary<double, double> mainEquipCombatPowerDic, Dictionary<double, double> vRightDic)
        {
            // True only when the right map has at least one entry with non-negative key and value,
            // and each such entry exists in the left map with a value no larger. Padding entries
            // are skipped, so a right map that is only padding gives false. With left {A:200,
            // -1:0}, right {A:150} gives true, right {A:250} gives false, and right {A:150, B:10}
            // gives false because B is absent.
            bool isExists = false;
            if (vRightDic == null || vRightDic.Count == 0) return false;
            if (mainEquipCombatPowerDic == null || mainEquipCombatPowerDic.Count == 0) return false;
            //左边所有属性都包含右边所有属性由比右边属性都大关系
            foreach (var item in vRightDic)
            {
                if (item.Key < 0 || item.Value < 0)
                {
                    continue;
                }
                bool isIncludeLeft = false;
                bool isMoreThan = false;
                isIncludeLeft = WhetherIncludeLeft(mainEquipCombatPowerDic, (long)item.Key, item.Value, out isMoreThan);
                if (isIncludeLeft && !isMoreThan)
                {
                    isExists = true;
                }
                else
                {
                    isExists = false;
                    break;
                }             
            }
            return isExists;
        }

        //属性属性句柄
        public static bool WhetherIncludeLeft(Dictionary<double, double> vLeftDic, long vAttributeId, double vAttributeValue, out bool bMoreThan)
        {
            // Returns whether vAttributeId is a key of vLeftDic, comparing a long to double keys.
            // bMoreThan is set as follows: if the key is found, it is true when the value exceeds
            // that entry; if not found, it is true when the value exceeds any entry. For example,
            // left {A:200, -1:0} with id B and value 50 returns false with bMoreThan true, because
            // 50 > 0.
            bMoreThan = false;
            if (vLeftDic == null || vLeftDic.Count == 0)
                return false;
            bool isFind = false;
            foreach (var item in vLeftDic)
            {
                if (item.Key == vAttributeId)
                {
                    isFind = true;
                    break;
                }
            }
            //左边包含右边属性
            if (isFind)
            {
                foreach (var item in vLeftDic)
                {
                    if (item.Key == vAttributeId)
                    {
                        if (vAttributeValue > item.Value)
                        {
                            bMoreThan = true;
                            return isFind;
                        }
                    }
                }
            }
            else
            {
                foreach (var item in vLeftDic)
                {
                    if (vAttributeValue > item.Value)
                    {
                        bMoreThan = true;
                        return isFind;
                    }
                }
            }
            return isFind;
        }
       
        /// <summary>
        /// Sends the archangel star-up request for one equipment dbid. UpgradeStar_DownMsg handles
        /// the reply.
        /// </summary>
        public void UpgradeStar_UpMsg(long vEquipDBId)
        {
            CSAngelEquipStarUp msg = new CSAngelEquipStarUp();
            msg.dbid = vEquipDBId;
            byte[] data = DataHelperEx.ObjectToBytes<CSAngelEquipStarUp>(msg);
            SendData(data, TCPGameServerCmds.CMD_EQUIP_ANGEL_STARUP);
        }

        /// <summary>
        /// On success, refreshes the archangel money display and schedules the result delegate for
        /// ArchangelLevelupDelay + 0.2 seconds (0.4 with the default). It then finds the worn item
        /// with the target dbid, sets its star from config, and opens the star-up tips when
        /// m_ForgeTipsData is set. An undecoded or error reply restores the button.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_EQUIP_ANGEL_STARUP)]
        public static void UpgradeStar_DownMsg(SocketConnectEventArgs e)
        {
            SCAngelEquipStarUp requestResult = DataHelperEx.BytesToObject<SCAngelEquipStarUp>(e.bytesData, 0, e.bytesData.Length);
            if (requestResult == null)
            {
                Instance.ResetChangeEquipBtn_Dgt?.Invoke();
                Debug.LogError("SCAngelEquipStarUp is Null");
                return;
            }

            //天使升星
            if (requestResult.errorCode == 0)
            {
                UIEventCenter.Instance.Execute(EventType.UpdateMoney, new object[] { (int)MoneyTypes.Archangel });
                UIHelper.DelayInvoke(AdvanceModule.ArchangelLevelupDelay + 0.2f, (object sender, EventArgs args) =>
                {
                    Instance.ArchangelUpgradeStarResult_Dgt?.Invoke(requestResult.targetDBID);
                });
                Dictionary<long, GoodsData> usingDataDic = GoodsManager.GetUsingGoodsDataList();
                if (!UtilityFunctions.IsNullOrEmpty<long, GoodsData>(usingDataDic))
                {
                    Dictionary<long, GoodsData>.Enumerator enumerator = usingDataDic.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        GoodsData goodsData = enumerator.Current.Value;
                        if (goodsData != null && goodsData.Id == requestResult.targetDBID)
                        {
                            // The new star is read from AngelDevelopVO for the item's current
                            // goods id, not from the reply.
                            AngelDevelopVO angelDevelopVO = AngelDevelopVO.GetVoByWeaponID(goodsData.GoodsID); //天使等级对应天使装备表id与星级字段不对应
                            if (angelDevelopVO != null)
                                goodsData.Forge_Star = angelDevelopVO.StarLv;
                            if (goodsData != null && m_ForgeTipsData != null)
                            {
                                m_ForgeTipsData.EquipGoodsData = goodsData;
                                m_ForgeTipsData.IsShowStarAnimation = true;
                                m_ForgeTipsData.TitleContent = Global.GetLang("StarUpSuccesssText");
                                EquipForgeHotfixGameInterface.OpenForgeLevelUpTips(m_ForgeTipsData);
                            }
                        }
                    }
                    enumerator.Dispose();
                }
            }
            else
            {
                Instance.ResetChangeEquipBtn_Dgt?.Invoke();
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_EQUIP_ANGEL_STARUP, requestResult.errorCode);
            }
        }


        /// <summary>
        /// Asks the server for the cost of an archangel rebirth. The reply handler shows the cost
        /// and sends ConfirmRelife_UpMsg only if the player confirms.
        /// </summary>
        public void RequestArchangelRelifeMaterial_UpMsg(long vEquipDBId)
        {
            CSAngelEquipStarUpCost msg = new CSAngelEquipStarUpCost();
            msg.dbid = vEquipDBId;
            byte[] data = DataHelperEx.ObjectToBytes<CSAngelEquipStarUpCost>(msg);
            SendData(data, TCPGameServerCmds.CMD_EQUIP_ANGLE_STARUP_COST);
        }

        /// <summary>
        /// Builds an item-id-to-count map from the reply's cost list, where null entries are
        /// skipped and a repeated item id keeps its last count. It then shows a cost confirmation
        /// box whose confirm action sends the rebirth for the reply's dbid. An empty cost list
        /// shows nothing.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_EQUIP_ANGLE_STARUP_COST)]
        public static void RequestArchangelStarMaterial_DownMsg(SocketConnectEventArgs e)
        {
            SCAngelEquipStarUpCost requestResult = DataHelperEx.BytesToObject<SCAngelEquipStarUpCost>(e.bytesData, 0, e.bytesData.Length);
            if (requestResult == null)
            {
                Debug.LogError("SCAngelEquipStarUpCost is Null");
                return;
            }
            if (!UtilityFunctions.IsNullOrEmpty<GoodsDataCostConfig>(requestResult.itemCosts))
            {

                string prompt = Global.GetLang("AngelRelife_Text1");
                Dictionary<int, long> costDic = new Dictionary<int, long>();
                for (int i = 0; i < requestResult.itemCosts.Count; i++)
                {
                    GoodsDataCostConfig itemCost = requestResult.itemCosts[i];
                    if (itemCost != null)
                    {
                        costDic[itemCost.itemId] = itemCost.itemCount;
                    }
                }
                MessageBoxNewData mbnd = new MessageBoxNewData(prompt, costDic, null, () =>
                {
                    Instance.ConfirmRelife_UpMsg(requestResult.dbid);
                });
                MessageBoxNewView.ShowMessageBoxNew(mbnd);
            }
        }
        /// <summary>
        /// Sends the confirmed rebirth. ConfirmRelife_DownMsg handles the reply.
        /// </summary>
        public void ConfirmRelife_UpMsg(long vEquipDBId)
        {
            CSAngelReset msg = new CSAngelReset();
            msg.dbid = vEquipDBId;
            byte[] data = DataHelperEx.ObjectToBytes<CSAngelReset>(msg);
            SendData(data, TCPGameServerCmds.CMD_EQUIP_ANGEL_RESET);
        }

        /// <summary>
        /// On success, shows a hint and changes the local item in place to the rebirth goods id at
        /// star 1. It then raises the equipment-update event and the rebirth delegate. Errors go
        /// through the rebirth error table.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_EQUIP_ANGEL_RESET)]
        public static void ConfirmRelife_DownMsg(SocketConnectEventArgs e)
        {
            SCAngelReset requestResult = DataHelperEx.BytesToObject<SCAngelReset>(e.bytesData, 0, e.bytesData.Length);
            if (requestResult == null)
            {
                Debug.LogError("SCAngelReset is Null");
                return;
            }
            if (requestResult.errorCode == 0)
            {

                Super.HintMainText("AngelRelife_Text3");
                GoodsData goodsData = GetGoodsDataById(requestResult.dbid);
                if (goodsData != null)
                {
                    goodsData.GoodsID = requestResult.relifeEquipId;
                    goodsData.Forge_Star = 1;
                }
                UIEventCenter.Instance.Execute(EventType.E_UPDATE_EQUIP, new object[0]);
                Instance.ArchangelRelifeResult_Dgt?.Invoke(requestResult.dbid);
            }
            else
            {
                Global.GetErrorCodeMessage((int)TCPErrorHintID.TCP_ERROR_CODE_EQUIP_ANGEL_RESET, requestResult.errorCode);
            }
        }
        /// <summary>
        /// Sends a refine inheritance from the source item to the target item.
        /// EquipInheritance_DownMsg handles the reply.
        /// </summary>
        public void EquipInheritance_UpMsg(long vOriginalDBId, long vTargetDBId)
        {
            CSEquipJingLianInherit msg = new CSEquipJingLianInherit();
            msg.sourceDBID = vOriginalDBId;
            msg.targetDBID = vTargetDBId;
            byte[] data = DataHelperEx.ObjectToBytes<CSEquipJingLianInherit>(msg);
            SendData(data, TCPGameServerCmds.CMD_EQUIP_JINGLIAN_INHERIT);
        }


        /// <summary>
        /// On success, refreshes the source item first, with its excellence replaced outright. The
        /// target is refreshed second, with the inherited excellence put in its pending wash set,
        /// which also opens the refine view and the manual-replace view for it. The inheritance
        /// delegate runs for every decoded reply.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_EQUIP_JINGLIAN_INHERIT)]
        public static void EquipInheritance_DownMsg(SocketConnectEventArgs e)
        {
            SCEquipJingLianInherit requestResult = DataHelperEx.BytesToObject<SCEquipJingLianInherit>(e.bytesData, 0, e.bytesData.Length);
            if (requestResult == null)
            {
                Debug.LogError("SCEquipJingLianInherit is Null");
                return;
            }
            if (requestResult.errorCode == 0)
            {
                Super.HintMainText("EquipJingLianInherit_Text4");
                JingLianInfo inheritanceData = requestResult.sourceEquip;
                if (inheritanceData != null)
                {
                    RefreshInheritanceGoodsData(inheritanceData ,true);
                }

                inheritanceData = requestResult.targetEquip;
                if (inheritanceData != null)
                {
                    RefreshInheritanceGoodsData(inheritanceData);
                }
            }
            else
            {
                Global.GetErrorCodeMessage((int)TCPErrorHintID.TCP_ERROR_CODE_EQUIP_JINGLIAN_INHERIT, requestResult.errorCode);
            }

            Instance.InheritanceResult_Dgt.Invoke(requestResult);
        }

        /// <summary>
        /// Follows quick-wear swaps. When the loaded dbid is the quick-wear item and something was
        /// unloaded, the new item becomes the target and the first unloaded item, looked up in bag
        /// 0, becomes the source. The swap is then marked and the inheritance offer checked. Only
        /// the first unloaded dbid is used.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_EQUIP_CHANGE)]
        public static void WearEquip_DownMsg(SocketConnectEventArgs e)
        {
            SCEquipChange requestResult = DataHelperEx.BytesToObject<SCEquipChange>(e.bytesData, 0, e.bytesData.Length);
            if (requestResult == null)
            {
                Debug.LogError("SCEquipChange is Null");
                return;
            }
            //如果被濾的裝備是目前這個玩家穿上的裝備
            if (QuickWearGoodsData != null && QuickWearGoodsData.Id == requestResult.load_dbid)
            {
                if (requestResult.unload_dbids != null && requestResult.unload_dbids.Count > 0)
                {
                    TargetGoodsData = QuickWearGoodsData;
                    SourceGoodsData = GoodsManager.GetGoodsDataByDbID(requestResult.unload_dbids[0], 0);
                    WhetherEquipReplace = true;
                    AdvanceModule.WhetherCanInheritance();
                }
            }
        }

        /// <summary>
        /// Copies level and exp onto the item. For the source, the reply's excellence replaces
        /// ExcellenceDic. For the target, it goes into ExcellenceDic_Wash as pending values, and
        /// the manual-replace view opens with both the current and the pending sets so the player
        /// can choose.
        /// </summary>
        public static void RefreshInheritanceGoodsData(JingLianInfo inheritanceData, bool isOriginal = false)
        {
            GoodsData goodsData = GetGoodsDataById(inheritanceData.dbid);
            if (goodsData != null)
            {
                goodsData.JieShu = inheritanceData.level;
                if (isOriginal)
                {
                    goodsData.ExcellenceDic = inheritanceData.excellenceDic;
                }
                else
                {
                    goodsData.ExcellenceDic_Wash = inheritanceData.excellenceDic;
                }

                goodsData.Forge_Exp = inheritanceData.exp;

                if (!isOriginal)
                {
                    Global.ShowUI(UIViewID.Advance, false, null, (int)AdvancePageTabIndex.NormalRefine, goodsData);
                    AdvanceZhuoYuePropManualReplaceUIView.Show(goodsData.Id, goodsData.ExcellenceDic, goodsData.ExcellenceDic_Wash);
                }
            }
        }

        /// <summary>
        /// True only when the archangel star system is open and the item is archangel equipment.
        /// </summary>
        public static bool WhetherShowUpgradeStar(GoodVO vGoodsVo)
        {
            bool bIsArchangelEquipments = GoodsManager.IsArchangelEquipments(vGoodsVo);
            bool bIsStarOpen = SystemOpen.IsGongNengOpend(SystemOpenID.ArchangelStar);

            return bIsStarOpen && bIsArchangelEquipments;
        }

        /// <summary>
        /// A non-positive NextStarEquip marks the last star. Items without an AngelDevelopVO give
        /// false.
        /// </summary>
        public static bool ArchangelIsFullStar(int vGoodsId)
        {
            AngelDevelopVO angelDevelopVo = AngelDevelopVO.GetVoByWeaponID(vGoodsId);
            if (angelDevelopVo != null && angelDevelopVo.NextStarEquip <= 0)
                return true;
            return false;
        }

        /// <summary>
        /// 角色脱装备后判断是否需要转移
        /// 由装备页传进来判断
        /// </summary>
        public static void WhetherCanInheritance()
        {
            // While a swap is tracked, offers to open the inheritance tab for the new item when
            // the unloaded item has forge exp and the new item's type is refine or
            // refine-and-grade-up. Both buttons clear the swap flag, but only cancel clears the
            // item references. When the unloaded item has no exp, nothing is shown and the state
            // stays set.
            if (!WhetherEquipReplace)
            {
                ClearReplaceData();

                return;
            }
            int SourceDataIndex = BagUtil.FindEquipBagIndex(TargetGoodsData.Id);
            GoodVO tempVO = FlatBufferVO<GoodVO>.Instance.GetData(TargetGoodsData.GoodsID);
            if (TargetGoodsData == null)
            {
                ClearReplaceData();
            }
            else if (SourceGoodsData.Forge_Exp > 0 && (tempVO.JinJieType == (int)JinJieType.EquipRefine || tempVO.JinJieType == (int)JinJieType.EquipRefineAndGradeUp))
            {
                MessageBoxView.ShowMessageBox(Global.GetLang("Quick_JingLianMessage"), Global.GetLang("STR_101243"), (messageBoxView) =>
                {
                    ClearReplaceData();
                    messageBoxView.CloseWindow();
                    WhetherEquipReplace = false;
                }, Global.GetLang("Quick_JingLianButton"), (messageBoxView) =>
                {
                    messageBoxView.CloseWindow();
                    Global.ShowUI(UIViewID.Advance, false, null, (int)AdvancePageTabIndex.Inheritance, TargetGoodsData);
                    WhetherEquipReplace = false;
                }, true, -1);
            }
        }


        /// <summary>
        /// Checks worn items one at a time and stops at the first that can take an archangel
        /// star-up.
        /// </summary>
        public static bool RedDotDetection_ArchangeUpgradeStar()
        {
            System.Collections.Generic.Dictionary<int, GoodsData> UsingDataDictionary = GoodsManager.GetUsingGoodsDataIndexForDic();
            System.Collections.Generic.Dictionary<int, GoodsData>.Enumerator etorUsingINdexData = UsingDataDictionary.GetEnumerator();
            bool IsReach = false;
            while (etorUsingINdexData.MoveNext())
            {
                IsReach = ArchangelCanUpgradeStar(etorUsingINdexData.Current.Value.GoodsID);
                if (IsReach)
                {
                    break;
                }
            }
            etorUsingINdexData.Dispose();
            return IsReach;
        }


        /// <summary>
        /// Needs a next star in config. The count of the cost item is added to the count of normal
        /// archangel exchange fragments, which count zero when they are the same item so nothing is
        /// counted twice. For example, 3 cost items plus 2 fragments meet a requirement of 5,
        /// provided bound gold covers the config Cost.
        /// </summary>
        public static bool ArchangelCanUpgradeStar(int vGoodsId)
        {
            AngelDevelopVO angelDevelopVo = AngelDevelopVO.GetVoByWeaponID(vGoodsId);
            if (angelDevelopVo != null && angelDevelopVo.NextStarEquip > 0)
            {
                int mainTempId = angelDevelopVo.StarUpCostItem;
                int selecLimit = angelDevelopVo.StarUpCostItemNum;
                //碎片数量
                int mainTempIdCount = GoodsManager.GetTotalGoodsCountByID(mainTempId);
                //普通天使兑换数量
                int arcGoodsId = ArchangelHotfixGameInterface.GetNormalArchangelFragementId();
                int arcGoodsIdCount = GoodsManager.GetTotalGoodsCountByID(arcGoodsId);
                if (mainTempId == arcGoodsId)
                    arcGoodsIdCount = 0;
                //包括天使袍子和翅膀和兑换碎片 的数量总和
                int totalCounts = mainTempIdCount + arcGoodsIdCount;
                //消耗绑定货币
                if (totalCounts >= selecLimit && Global.GetMoneyByType(MoneyTypes.BindJinBi) >= angelDevelopVo.Cost)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true at the first bag equipment item that passes the per-item identify check.
        /// </summary>
        public static bool DetectionIdentifyRedDot()
        {
            List<GoodsData> goodsDataList = BagUtil.GetBagEquipGoodsDataList();
            if (goodsDataList == null || goodsDataList.Count == 0) return false;
            for (int i = 0; i < goodsDataList.Count; i++)
            {
                GoodsData vGoodsData = goodsDataList[i];
                if (vGoodsData == null) continue;
                if (DetectionIdentifyRedDot(vGoodsData)) return true;
            }
            return false;
        }

        /// <summary>
        /// Shows the identify dot only when the item needs identification, its identify red-dot
        /// status is set, and the player's occupation can use it. A missing GoodVO counts as the
        /// wrong occupation.
        /// </summary>
        public static bool DetectionIdentifyRedDot(GoodsData vGoodsData)
        {
            if (vGoodsData == null) return false;
            //职业不同，较暗的鉴定蓝图也不显示红点
            GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(vGoodsData.GoodsID);
            bool isShowEquipHasOccupation_Dgt = false;
            if (goodVO != null)
            {
                isShowEquipHasOccupation_Dgt = goodVO.OccupationIdIsContain(Global.Data.roleData.OccupationID);
            }
            if (GoodsManager.IsNeedJianDing(vGoodsData, true) && GoodsManager.GetIdentifyRedDotStatus(vGoodsData.Id) && isShowEquipHasOccupation_Dgt)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// While the advance view is present and a main item is selected, comparisons use that main
        /// item. Otherwise they use the item passed in.
        /// </summary>
        public static GoodsData GetRefineCompareGoodsData(GoodsData vGoodsData)
        {
            AdvanceUIView Instance_AdvanceUIView = UIViewManager.Instance.GetView(UIViewID.Advance) as AdvanceUIView;
            if (Instance_AdvanceUIView != null &&
                AdvanceModule.MainGoodsData != null)
            {
                return AdvanceModule.MainGoodsData;
            }
            else
            {
                return vGoodsData;
            }
        }

        /// <summary>
        /// Applies another role's archangel change broadcast. The matching item in that role's
        /// goods list takes the new goods id, and the scene rebuilds the role's body look. Sprites
        /// that are not RoleSpriteBase are ignored.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_EQUIP_ANGLE_RESET_NOTIFY_AROUND)]
        public static void CMD_EQUIP_ANGLE_RESET_NOTIFY_AROUND(SocketConnectEventArgs e)
        {
            SCAngelEquipStarChange requestResult = DataHelperEx.BytesToObject<SCAngelEquipStarChange> (e.bytesData, 0, e.bytesData.Length);
            if(requestResult == null)
            {
                Debug.LogError("SCAngelEquipStarUpCost is Null");
                return;
            }
            GSprite targetGsprite = ObjectsManager.FindSprite(requestResult.roleID);
            RoleSpriteBase targetRoleGsprite = targetGsprite as RoleSpriteBase;
            if(targetRoleGsprite != null)
            {
                GoodsData weaponData = targetRoleGsprite.CurRoleData.GoodsDataList.Find(x=>x.Id == requestResult.dbid);
                if(weaponData != null)
                {
                    weaponData.GoodsID = requestResult.goodsID;
                }
                GameInstance.Game.GameScene.ChangeBodyCode(targetRoleGsprite);
            }
         
        }


        /// <summary>
        /// Sends the normal star-up. vNeedIdentify and vIsKeeyMain go out as need_identify and
        /// keepMainZhuanShu.
        /// </summary>
        void ExecuteNormalEquipRisingStar_UpMsg(long vMainGoodsId, List<long> vConsumeGoodsIdList, int vNeedIdentify = 1, bool vIsKeeyMain = false)
        {
            CSEquipStarUp msg = new CSEquipStarUp();
            msg.main_dbid = vMainGoodsId;
            msg.cost_dbids = vConsumeGoodsIdList;
            msg.need_identify = vNeedIdentify;
            msg.keepMainZhuanShu = vIsKeeyMain;

            byte[] data = DataHelperEx.ObjectToBytes<CSEquipStarUp>(msg);
            SendData(data, TCPGameServerCmds.CMD_EQUIP_DEVELOP_STARUP);
        }
        /// <summary>
        /// Compares the exclusive of the module's MainGoodsData, not the id argument, with the
        /// first consumed item's. Neither has one: send at once. Only the consumed item has one:
        /// confirm first. Both have one and every main attribute type appears in the consumed one:
        /// confirm first. Both have one but they differ: a three-button box chooses keep-second or
        /// keep-main. Only the main item has one: send at once.
        /// </summary>
        public void NormalEquipRisingStar_UpMsg(long vMainGoodsId, List<long> vConsumeGoodsIdList, int vNeedIdentify = 1)
        {
            ExclusiveEquipVO vConsumeExclusive = null;
            ExclusiveEquipVO mainExclusive = GoodsManager.GetEquipExclusive(MainGoodsData);
            GoodsData tempConsumeData = null;
            if (!UtilityFunctions.IsNullOrEmpty<long>(vConsumeGoodsIdList))
            {
                for (int i = 0; i < vConsumeGoodsIdList.Count; i++)
                {
                    tempConsumeData = GetGoodsDataById(vConsumeGoodsIdList[i]);
                    vConsumeExclusive = GoodsManager.GetEquipExclusive(tempConsumeData);
                    break;
                }
            }
            bool isExists = false;
            string exclusiveName = string.Empty;
            if (mainExclusive == null && vConsumeExclusive == null)
            {
                ExecuteNormalEquipRisingStar_UpMsg(vMainGoodsId, vConsumeGoodsIdList, vNeedIdentify, false);             
            }
            else if(mainExclusive==null && vConsumeExclusive!=null)
            {            
                exclusiveName = vConsumeExclusive.GetExclusiveName_Language();
                MessageBoxView.ShowMessageBox(string.Format(Global.GetLang("EquipForgeSys_RisingStarExclusive"), exclusiveName), Global.GetLang("STR_101243"), (messageBoxView) =>
                {
                    Instance.ResetChangeEquipBtn_Dgt?.Invoke();
                    messageBoxView.CloseWindow();
                }, Global.GetLang("STR_101244"), (messageBoxView) =>
                {
                    messageBoxView.CloseWindow();
                    ExecuteNormalEquipRisingStar_UpMsg(vMainGoodsId, vConsumeGoodsIdList, vNeedIdentify, false);
                }, true, -1);
            }
            else if (mainExclusive != null && vConsumeExclusive != null)
            {
                exclusiveName = vConsumeExclusive.GetExclusiveName_Language();
                if (!UtilityFunctions.IsNullOrEmpty<ExclusiveEquipAtt>(mainExclusive.exclusiveEquipAtts) && !UtilityFunctions.IsNullOrEmpty<ExclusiveEquipAtt>(vConsumeExclusive.exclusiveEquipAtts))
                {
                    for (int i = 0; i < mainExclusive.exclusiveEquipAtts.Count; i++)
                    {
                        // isExists starts false, so an empty attribute list on either side leads
                        // to the differing-exclusive box.
                        ExclusiveEquipAtt exclusiveAttr = vConsumeExclusive.exclusiveEquipAtts.Find(P => P.Type == mainExclusive.exclusiveEquipAtts[i].Type);
                        if (exclusiveAttr != null)
                            isExists = true;
                        else
                        {
                            isExists = false;
                            break;
                        }
                    }
                }
                if (isExists)
                {
                    MessageBoxView.ShowMessageBox(string.Format(Global.GetLang("EquipForgeSys_RisingStarExclusive"), exclusiveName), Global.GetLang("STR_101243"), (messageBoxView) =>
                    {
                        Instance.ResetChangeEquipBtn_Dgt?.Invoke();
                        messageBoxView.CloseWindow();
                    }, Global.GetLang("STR_101244"), (messageBoxView) =>
                    {
                        messageBoxView.CloseWindow();
                        ExecuteNormalEquipRisingStar_UpMsg(vMainGoodsId, vConsumeGoodsIdList, vNeedIdentify, false);
                    }, true, -1);
                }
                else
                {
                    MessageBoxView.ShowMessageBoxCostOnBottom(UIHelper.FormatString("EquipForgeSys_RisingStarDifferentExclusive", mainExclusive.GetExclusiveName_Language(), vConsumeExclusive.GetExclusiveName_Language()),
                        Global.GetLang("CancleText"), (box) =>
                    {
                        Instance.ResetChangeEquipBtn_Dgt?.Invoke();
                        box.CloseWindow();
                    }, Global.GetLang("EquipForgeSys_KeepSecond"), (box) =>
                    {
                        ExecuteNormalEquipRisingStar_UpMsg(vMainGoodsId, vConsumeGoodsIdList, vNeedIdentify, false);
                        box.CloseWindow();
                    }, Global.GetLang("EquipForgeSys_KeepMain"), (box) =>
                    {
                        ExecuteNormalEquipRisingStar_UpMsg(vMainGoodsId, vConsumeGoodsIdList, vNeedIdentify, true);
                        box.CloseWindow();
                    });
                }
            }
            else
            {
                ExecuteNormalEquipRisingStar_UpMsg(vMainGoodsId, vConsumeGoodsIdList, vNeedIdentify);
            }
        }

        /// <summary>
        /// On success, the item is found in the EQUIPWARE bag, then in bag 0, and given its new
        /// star and exclusive id. The star delegate and event then run with the before and after
        /// stars. An undecoded or error reply restores the button. Red dots are recomputed after
        /// every decoded reply.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_EQUIP_DEVELOP_STARUP)]
        public static void NormalEquipRisingStar_DownMsg(SocketConnectEventArgs e)
        {
            SCEquipStarUp requestResult = DataHelperEx.BytesToObject<SCEquipStarUp>(e.bytesData, 0, e.bytesData.Length);
            if (requestResult == null)
            {
                Instance.ResetChangeEquipBtn_Dgt?.Invoke();
                Debug.LogError("AdvanceModul. NormalEquipRisingStar_DownMsg.SCEquipStarUp is null");
                return;
            }

            if (requestResult.errorCode == 0)
            {
                GoodsData goodsData = GoodsManager.GetGoodsDataByDbID(requestResult.dbid, (int)BagType.EQUIPWARE);
                if (goodsData == null)
                {
                    goodsData = GoodsManager.GetGoodsDataByDbID(requestResult.dbid, 0);
                }
                if (goodsData != null)
                {
                    goodsData.Forge_Star = requestResult.afterStar;
                    goodsData.ZhuanShuID = requestResult.ExclusiveId;
                }
                Instance.NormalEquipRisingStarSuccess_Dgt?.Invoke(requestResult.dbid, requestResult.beforeStar, requestResult.afterStar);
                UIEventCenter.Instance.Execute((int)ModuleEventID.EquipmentRiseStarSuccess, requestResult.dbid, requestResult.beforeStar, requestResult.afterStar);
            }
            else
            {
                Instance.ResetChangeEquipBtn_Dgt?.Invoke();
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_EQUIP_DEVELOP_STARUP, requestResult.errorCode);
            }
            Instance.DetectionRedPoint();
        }

        /// <summary>
        /// 普通提升和精炼是否有红点
        /// </summary>
        public bool DetectedRisingStarAndAdvanceRedDot(GoodsData goodsData, bool vIsOnlyStarDetected = false)
        {
            // StarUpCostMoney must convert to exactly two integers, money type then amount, to be
            // tested. An empty string counts as affordable. The upgrade row comes from the suit
            // and current star. For IsJinJie rows, unless vIsOnlyStarDetected is set, all advance
            // goods must be in stock, bound gold must cover the currency cost, and CanUseGoodsAttr
            // must pass. Other rows count usable bag equipment in the star-up cost list.
            bool isHaveMoney = false;
            if (goodsData != null)
            {
                GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);

                if (goodVO != null)
                {
                    #region  精炼
                    string tempCost = goodVO.StarUpCostMoney;
                    if (!string.IsNullOrEmpty(tempCost))
                    {
                        List<int> _diamondPair2 = UtilityFunctions.ConvertStringToIntList(tempCost);
                        if (_diamondPair2 != null && _diamondPair2.Count == 2)
                        {
                            MoneyTypes _moneyType2 = (MoneyTypes)_diamondPair2[0];
                            CoinVO _coinVo2 = CoinVO.GetDataByMoneyType(_moneyType2);
                            if (Global.GetMoneyByType(_moneyType2) >= _diamondPair2[1])
                            {
                                isHaveMoney = true;
                            }
                            else
                            {
                                isHaveMoney = false;
                            }
                        }
                    }
                    else
                    {
                        isHaveMoney = true;
                    }
                    EquipUpgradeVO equipUpgradeVo = EquipUpgradeVO.GetVOBySuitId(goodVO.NewSuitID, goodsData.Forge_Star);
                    if (equipUpgradeVo != null)
                    {
                        if (!vIsOnlyStarDetected)
                        {
                            //暗精
                            if (equipUpgradeVo.IsJinJie)
                            {
                                #region  精炼
                                bool isEnough = true;
                                Dictionary<int, int> CostGoodsDic = goodVO.GetAdvanceConsumGoodDic();
                                // A refine row with no cost goods configured gives no red dot.
                                if (UtilityFunctions.IsNullOrEmpty<int, int>(CostGoodsDic)) return false;
                                Dictionary<int, int>.Enumerator ator = CostGoodsDic.GetEnumerator();
                                while (ator.MoveNext())
                                {
                                    int key = ator.Current.Key;
                                    int value1 = ator.Current.Value;

                                    int count = GoodsManager.GetTotalGoodsCountByID(key);
                                    if (count >= value1)
                                    {
                                        isEnough = true;
                                    }
                                    else
                                    {
                                        isEnough = false;
                                        break;
                                    }
                                }
                                ator.Dispose();


                                // When goods are enough but gold or the tier check fails,
                                // execution falls through to the final false.
                                if (isEnough)
                                {
                                    KeyValuePair<int, int> tempKv = goodVO.GetAdvanceConsumCurrency();
                                    long BindCoin = Global.GetMoneyByType(MoneyTypes.BindJinBi);
                                    if (BindCoin >= tempKv.Value)
                                    {
                                        if (GoodsManager.CanUseGoodsAttr(goodVO.NewJinJie))     //是否下阶
                                        {
                                            return true;
                                        }
                                    }
                                }
                                else
                                {
                                    return false;
                                }
                                #endregion
                            }
                            //明精
                            else
                            {
                                if (isHaveMoney == false) return false;
                                int tempStartUpCostEquipNumccording = equipUpgradeVo.StarUpEquipNum;
                                List<GoodsData> bagGoodsList = BagUtil.GetBagEquipGoodsDataList();
                                if (bagGoodsList == null || bagGoodsList.Count == 0) return false;
                                List<int> NewEquipmentArray_temp = new List<int>(goodVO.GetStartUpCostEquipArray());
                                if (NewEquipmentArray_temp == null || NewEquipmentArray_temp.Count == 0) return false;
                                //同件装备的数量总和
                                int tempGoodsDataNumberTotal = 0;
                                for (int i = 0; i < bagGoodsList.Count; i++)
                                {
                                    GoodVO tempGoodVo = FlatBufferVO<GoodVO>.Instance.GetData(bagGoodsList[i].GoodsID);
                                    if (tempGoodVo == null)
                                        continue;
                                    //是本职业可用装备， 配置表中的装备，在AdvancedEquipmentsVo.json 出现过

                                    bool bIsCurrentOccupationEquip = GoodsManager.IsCurrentOccupationEquip(tempGoodVo);
                                    if (!bIsCurrentOccupationEquip) continue;
                                    if (NewEquipmentArray_temp.Contains(bagGoodsList[i].GoodsID))
                                    {    
                                        
                                        tempGoodsDataNumberTotal++;
                                        // Checked on each increment, so with StarUpEquipNum 2 the
                                        // second matching item returns true. A requirement of 0 or
                                        // less is never met.
                                        if (tempGoodsDataNumberTotal == tempStartUpCostEquipNumccording)
                                            return true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (isHaveMoney == false) return false;
                            int tempStartUpCostEquipNumccording = equipUpgradeVo.StarUpEquipNum;
                            List<GoodsData> bagGoodsList = BagUtil.GetBagEquipGoodsDataList();
                            if (bagGoodsList == null || bagGoodsList.Count == 0) return false;
                            List<int> NewEquipmentArray_temp = new List<int>(goodVO.GetStartUpCostEquipArray());
                            if (NewEquipmentArray_temp == null || NewEquipmentArray_temp.Count == 0) return false;
                            //同件装备的数量总和
                            int tempGoodsDataNumberTotal = 0;
                            for (int i = 0; i < bagGoodsList.Count; i++)
                            {
                                //屏蔽掉本体,不能升星，不能精炼
                                if (NewEquipmentArray_temp.Contains(bagGoodsList[i].GoodsID) && goodsData.Id != bagGoodsList[i].Id)
                                {
                                    GoodVO tempGoodVo = FlatBufferVO<GoodVO>.Instance.GetData(bagGoodsList[i].GoodsID);
                                    if (tempGoodVo == null)
                                        continue;                                 
                                    //是本职业可用装备， 配置表中的装备，在AdvancedEquipmentsVo.json 出现过
                                 
                                    bool bIsCurrentOccupationEquip = GoodsManager.IsCurrentOccupationEquip(tempGoodVo);
                                    if (!bIsCurrentOccupationEquip) continue;
                                    tempGoodsDataNumberTotal++;
                                    if (tempGoodsDataNumberTotal == tempStartUpCostEquipNumccording)
                                        return true;
                                }
                            }
                        }
                    }
                #endregion
                }
            }
            return false;
        }

        /// <summary>
        /// Quick-buys the listed items. The request type defaults to EquipStarUp, which decides how
        /// AutomaticPurchase_DownMsg routes the reply.
        /// </summary>
        public void AutomaticPurchase_UpMsg(List<QuickBuyTradeInfoItem> vPurchaseGoods, QuickTradeBuyType vEtype = QuickTradeBuyType.EquipStarUp)
        {
            QuickBuyTradeReq msg = new QuickBuyTradeReq();           
            msg.buyList = vPurchaseGoods;
            msg.req_Type = (int)vEtype;
            byte[] data = DataHelperEx.ObjectToBytes<QuickBuyTradeReq>(msg);
            SendData(data, TCPGameServerCmds.CMD_QUICK_BUY_TRADE);
        }

        /// <summary>
        /// Diamond and coin expend replies go to the purchase delegate and event. EquipStarUp
        /// replies restore the button and start the throne component advance request. Any other
        /// type is ignored.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_QUICK_BUY_TRADE)]
        public static void AutomaticPurchase_DownMsg(SocketConnectEventArgs e)
        {
            QuickBuyTradeRsp requestResult = DataHelperEx.BytesToObject<QuickBuyTradeRsp>(e.bytesData, 0, e.bytesData.Length);
            if (requestResult == null)
            {
                Instance.ResetChangeEquipBtn_Dgt?.Invoke();

                Debug.LogError("AdvanceModul. NormalEquipRisingStar_DownMsg.SCEquipStarUp is null");
                return;
            }

            if (requestResult.req_Type == (int)QuickTradeBuyType.DiamondExpend || requestResult.req_Type == (int)QuickTradeBuyType.CoinExpend)
            {
                Instance.AutomaticPurchaseResult_Dgt?.Invoke(requestResult);
                UIEventCenter.Instance.Execute((int)ModuleEventID.AutomaticPurchaseResult, requestResult);

            }
            else if (requestResult.req_Type == (int)QuickTradeBuyType.EquipStarUp)
            {
                Instance.ResetChangeEquipBtn_Dgt?.Invoke();
                ShiLiHotfixGameInterface.RequestThroneComponentAdvance();
            }
        }

        /// <summary>
        /// True only when the role's common parameters contain the archangel-opened key with a
        /// non-zero value.
        /// </summary>
        public static bool IsArchangelSystemOpen()
        {
            if (!Global.Data.roleData.RoleCommonUseIntPamams.ContainsKey((int)RoleCommonPamams.IsArchangelSystemWasOpen) ||
                Global.Data.roleData.RoleCommonUseIntPamams[(int)RoleCommonPamams.IsArchangelSystemWasOpen] == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// If the advance or grade-up view is already present, opens the EquipSuit logic on its
        /// "Refine" page at once. Otherwise it opens the EquipSuit window first and does that in
        /// the open callback.
        /// </summary>
        public static void OpenExcellentUiView(int vSuitBuffId)
        {          
            AdvanceUIView refineUIView = UIViewManager.Instance.GetView(UIViewID.Advance) as AdvanceUIView;
            ZhuoYueAdvanceView gradeUIView = UIViewManager.Instance.GetView(UIViewID.EquipGradeUp) as ZhuoYueAdvanceView;
            if (refineUIView != null || gradeUIView != null)
            {
                ModuleManager.Instance.OpenUILogic<EquipSuitModule>(new object[] { "Refine" });
                return;
            }
            //开启装备强化界面
            UIViewManager.Instance.SafeOpenWindow(UIViewID.EquipSuit, (viewT) =>
            {
                refineUIView = viewT as AdvanceUIView;
                ModuleManager.Instance.OpenUILogic<EquipSuitModule>(new object[] { "Refine" });
            });
        }


        /// <summary>
        /// Checks the main item's exclusive against the first selected material's. When both exist
        /// and every main attribute type appears in the material's, a confirm box refines without
        /// keeping the main item's exclusive. When both exist but differ, a three-button box
        /// chooses keep-second or keep-main. exclusiveName is set only when both exist, so the
        /// direct refine at the end runs only otherwise.
        /// </summary>
        public static void ExecuteRefineLogic(GoodsData vGoodsData, List<long> vSelectedDbIds)
        {
            string exclusiveName = null;
            ExclusiveEquipVO vConsumeExclusive = null;
            ExclusiveEquipVO mainExclusive = GoodsManager.GetEquipExclusive(vGoodsData);
            GoodsData tempConsumeData = null;
            // Only the first selected material is checked; the loop always breaks after one pass.
            for (int i = 0; i < vSelectedDbIds.Count; i++)
            {
                tempConsumeData = GetGoodsDataById(vSelectedDbIds[i]);
                vConsumeExclusive = GoodsManager.GetEquipExclusive(tempConsumeData);
                break;
            }
            bool isExists = false;
            if (mainExclusive != null && !UtilityFunctions.IsNullOrEmpty<ExclusiveEquipAtt>(mainExclusive.exclusiveEquipAtts) &&
                vConsumeExclusive != null && !UtilityFunctions.IsNullOrEmpty< ExclusiveEquipAtt>(vConsumeExclusive.exclusiveEquipAtts))
            {
                for (int i = 0; i < mainExclusive.exclusiveEquipAtts.Count; i++)
                {
                    ExclusiveEquipAtt exclusiveAttr = vConsumeExclusive.exclusiveEquipAtts.Find(P => P.Type == mainExclusive.exclusiveEquipAtts[i].Type);
                    if (exclusiveAttr != null) isExists = true;
                    else
                    {
                        isExists = false;
                        break;
                    }
                }
            }
            if (mainExclusive != null && vConsumeExclusive != null)
            {
                exclusiveName = mainExclusive.GetExclusiveName_Language();
                if (isExists)
                {
                    MessageBoxView.ShowMessageBox(string.Format(Global.GetLang("ExclusiveEquipText4"), exclusiveName),
                      Global.GetLang("STR_101243"), (messageBoxView) => { messageBoxView.CloseWindow(); }, 
                      Global.GetLang("STR_101244"), (messageBoxView) =>
                      {
                          messageBoxView.CloseWindow();
                          clickJinJieLogic(vGoodsData, vSelectedDbIds, false);
                      },   true, -1);
                    return;
                }
                else
                {
                    MessageBoxView.ShowMessageBoxCostOnBottom(UIHelper.FormatString("EquipForgeSys_RefineExclusive", mainExclusive.GetExclusiveName_Language(), vConsumeExclusive.GetExclusiveName_Language()),
                        Global.GetLang("CancleText"), (box) =>
                        {
                            box.CloseWindow();
                        }, Global.GetLang("EquipForgeSys_KeepSecond"), (box) =>
                        {
                            clickJinJieLogic(vGoodsData, vSelectedDbIds, false);
                            box.CloseWindow();
                        }, Global.GetLang("EquipForgeSys_KeepMain"), (box) =>
                        {
                            clickJinJieLogic(vGoodsData, vSelectedDbIds, true);
                            box.CloseWindow();
                        });
                }
            }

            if (string.IsNullOrEmpty(exclusiveName))
            {
                clickJinJieLogic(vGoodsData, vSelectedDbIds);
            }
        }

        /// <summary>
        /// Items that are out of effect get a hint instead of a request. Otherwise the list-form
        /// RequestAdvance is sent through Instance.
        /// </summary>
        static void clickJinJieLogic(GoodsData vGoodsData, List<long> vSelectedDbIds,bool vIsKeeyMain = false)
        {
            if (GoodsManager.EquipIsOutEffect(vGoodsData.GoodsID))
            {
                Super.HintMainText("EquipJinJie_Text8");
            }
            else
                Instance.RequestAdvance(vGoodsData.Id, vSelectedDbIds, vIsKeeyMain);
        }

        public AdvanceModule()
            : base()
        {

        }

    }
}
