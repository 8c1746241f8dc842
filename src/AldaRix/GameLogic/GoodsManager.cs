/*
 * Provides static helpers over the local role's goods. They count and find items across the role's
 * goods list and several warehouse bags, map items to equipment grid slots, and decide whether the
 * role can use, wear or quick-use an item. They also compare an item's combat power with what is
 * worn, and parse goods, gem and suit strings. Item rules come from config lookups keyed by goods
 * ID, chiefly GoodVO and MedicineVO. Shared state sits in static fields (cooldowns, fruit red-dot
 * IDs, the out-of-effect list) and in GameInstance.LocalData.RoleUsingGoodsDataList.
 * GetUsingGoodsDataList clears and refills that dictionary while other methods only read it, so
 * readers see worn gear as of the last rebuild. Equip changes end in BagLogic.SpriteModGoods
 * requests.
 */
namespace AldaRix.GameLogic
{
    using Framework.Hotfix;
    using AldaRix.Audio;
    using AldaRix.GameCore;
    using AldaRix.GameFramework;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ZalbeRia;

    /// <summary>
    /// Has no instance state: every member is static, and many of them read Global.Data.roleData
    /// and its GoodsDataList without a null check, so they expect role data to be loaded.
    /// </summary>
    public class GoodsManager
    {
        /// <summary>
        /// Cooldowns keyed by goods or medicine ID. AddGoodsCoolDown and AddGoodsCoolDownFromServer
        /// overwrite entries, RedGoodsCoolDown moves their start earlier, and GoodsCoolDown and
        /// GetGoodsCoolDownPercent compare them with Global.GetCorrectLocalTime.
        /// </summary>
        public static Dictionary<int, CoolDownItem> GoodsCoolDownDict = new Dictionary<int, CoolDownItem>();
        /// <summary>
        /// Starts as an empty delegate, so it can be invoked without a null check even when no
        /// handler has been added.
        /// </summary>
        public static Action<Server.Data.GoodsData> OnGoodsRemove = delegate (Server.Data.GoodsData a) {
        };
        public static EventHandler NotifyGoodsAddCoolDown;
        private static Dictionary<int, double> CombatForceInfoArr = null;
        /// <summary>
        /// Filled by the parameterless EquipIsOutEffect with the worn item that failed a stat
        /// requirement, and read by ShowOutEquipTip. It stays null until that method first runs
        /// with worn gear.
        /// </summary>
        public static List<Server.Data.GoodsData> outEffectEquip;
        public const string ConstGoodsEndTime = "1900-01-01 12:00:00";
        /// <summary>
        /// Fruit goods IDs used for the attribute red dot. CheckGuoShi fills it from
        /// GuoShiLogic.GOODIDS the first time it finds it empty, and nothing here clears it.
        /// </summary>
        public static List<int> HongDianGuoShiList = new List<int>();

        public static void DestroyGoods(Server.Data.GoodsData gd)
        {
        }

        /// <summary>
        /// Turns the four primary stat values into derived stat bonuses for the local role's
        /// occupation. Every out value is zeroed first. The PointToShuXingVO row for the occupation
        /// then supplies one coefficient dictionary per primary stat, and GetPointToProperty adds
        /// each stat's share onto the same outputs. If no row exists for the occupation, all
        /// outputs stay zero.
        /// </summary>
        public static void GetErJiAttribValue(float strength, float dexterity, float constitution, float intelligence, out float addWuGongJiUp, out float addWuGongJiDown, out float addMoGongJiUp, out float addMoGongJiDown, out float addWuFangUp, out float addWuFangDown, out float addFaFangUp, out float addFaFangDown, out float addShengMing, out float shanBi, out float mingzhong, out double AttackPercent, out double Lucky, out double MaxLifePercent, out double PhyIncreasePercent, out double PhyDecreasePercent, out double MagicIncreasePercent, out double MagicDecreasePercent, out double HitRateFix, out double DodgeRateFix, out double DecreaseInjureSpecial, out double FatalAttack)
        {
            addWuGongJiUp = 0f;
            addWuGongJiDown = 0f;
            addWuFangUp = 0f;
            addWuFangDown = 0f;
            addFaFangUp = 0f;
            addFaFangDown = 0f;
            addShengMing = 0f;
            shanBi = 0f;
            mingzhong = 0f;
            addMoGongJiDown = 0f;
            addMoGongJiUp = 0f;
            AttackPercent = 0.0;
            Lucky = 0.0;
            MaxLifePercent = 0.0;
            PhyIncreasePercent = 0.0;
            PhyDecreasePercent = 0.0;
            MagicIncreasePercent = 0.0;
            MagicDecreasePercent = 0.0;
            HitRateFix = 0.0;
            DodgeRateFix = 0.0;
            DecreaseInjureSpecial = 0.0;
            FatalAttack = 0.0;
            // Fractional stat values are truncated before use, so 12.9 strength counts as 12
            // points.
            int strengthPoint = (int) strength;
            int dexterityPoint = (int) dexterity;
            int constitutionPoint = (int) constitution;
            int intelligencePoint = (int) intelligence;
            // The occupation comes from the local role, not from a parameter, so values computed
            // for another role still use the local role's coefficients.
            int occupationID = Global.Data.roleData.OccupationID;
            PointToShuXingVO data = ConfigVO<PointToShuXingVO>.Instance.GetData(occupationID);
            if (data != null)
            {
                // Each call adds onto the same refs, so the results are sums over the four stats.
                // Each call truncates its own flat gains, so two stats giving 2.6 each add 4
                // rather than 5.
                GetPointToProperty(data.strengthDir, strengthPoint, ref addWuGongJiUp, ref addWuGongJiDown, ref addWuFangUp, ref addWuFangDown, ref addFaFangUp, ref addFaFangDown, ref addShengMing, ref shanBi, ref mingzhong, ref addMoGongJiUp, ref addMoGongJiDown, ref AttackPercent, ref Lucky, ref MaxLifePercent, ref PhyIncreasePercent, ref PhyDecreasePercent, ref MagicIncreasePercent, ref MagicDecreasePercent, ref HitRateFix, ref DodgeRateFix, ref DecreaseInjureSpecial, ref FatalAttack);
                GetPointToProperty(data.IntelligencehDir, intelligencePoint, ref addWuGongJiUp, ref addWuGongJiDown, ref addWuFangUp, ref addWuFangDown, ref addFaFangUp, ref addFaFangDown, ref addShengMing, ref shanBi, ref mingzhong, ref addMoGongJiUp, ref addMoGongJiDown, ref AttackPercent, ref Lucky, ref MaxLifePercent, ref PhyIncreasePercent, ref PhyDecreasePercent, ref MagicIncreasePercent, ref MagicDecreasePercent, ref HitRateFix, ref DodgeRateFix, ref DecreaseInjureSpecial, ref FatalAttack);
                GetPointToProperty(data.AgileDir, dexterityPoint, ref addWuGongJiUp, ref addWuGongJiDown, ref addWuFangUp, ref addWuFangDown, ref addFaFangUp, ref addFaFangDown, ref addShengMing, ref shanBi, ref mingzhong, ref addMoGongJiUp, ref addMoGongJiDown, ref AttackPercent, ref Lucky, ref MaxLifePercent, ref PhyIncreasePercent, ref PhyDecreasePercent, ref MagicIncreasePercent, ref MagicDecreasePercent, ref HitRateFix, ref DodgeRateFix, ref DecreaseInjureSpecial, ref FatalAttack);
                GetPointToProperty(data.VigorDir, constitutionPoint, ref addWuGongJiUp, ref addWuGongJiDown, ref addWuFangUp, ref addWuFangDown, ref addFaFangUp, ref addFaFangDown, ref addShengMing, ref shanBi, ref mingzhong, ref addMoGongJiUp, ref addMoGongJiDown, ref AttackPercent, ref Lucky, ref MaxLifePercent, ref PhyIncreasePercent, ref PhyDecreasePercent, ref MagicIncreasePercent, ref MagicDecreasePercent, ref HitRateFix, ref DodgeRateFix, ref DecreaseInjureSpecial, ref FatalAttack);
            }
        }

        /// <summary>
        /// Builds a throwaway GoodsData that carries only the goods ID and suit group. Refinement
        /// level and every other field keep whatever a new GoodsData holds, and the match is made
        /// on that.
        /// </summary>
        public static EquipSuitConfigVO GetBasicSuitVO(int goodID, int EquipSuitGroupID, int occ)
        {
            Server.Data.GoodsData vgoodsData = new Server.Data.GoodsData();
            vgoodsData.GoodsID = goodID;
            vgoodsData.EquipSuitGroupID = EquipSuitGroupID;
            return GetBasicSuitVO(vgoodsData, occ);
        }

        /// <summary>
        /// Finds the suit tier row describing this exact item. A row must have the same suit group
        /// and a matching occupation (-1 accepts any). It must also match on refinement
        /// (CuiLianlevel against EquipLv), or, for goods with an AngelDevelopVO found by goods ID,
        /// on star level (StarLv against AngelStar). Returns null when the list is empty or nothing
        /// matches.
        /// </summary>
        public static EquipSuitConfigVO GetBasicSuitVO(Server.Data.GoodsData goodsData, int occ)
        {
            if (goodsData == null)
            {
                return null;
            }
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
            List<EquipSuitConfigVO> oneSuitVOList = GetOneSuitVOList(goodsData.EquipSuitGroupID, occ);
            AngelDevelopVO voByWeaponID = AngelDevelopVO.GetVoByWeaponID(goodsData.GoodsID);
            if (oneSuitVOList.Count == 0)
            {
                return null;
            }
            // Searches from the end of the list, so when several rows match, the one latest in
            // GetOneSuitVOList's order wins.
            for (int i = oneSuitVOList.Count - 1; i >= 0; i--)
            {
                bool matches;
                if (oneSuitVOList[i].SuitGroupID != goodsData.EquipSuitGroupID)
                {
                    matches = false;
                }
                else if ((oneSuitVOList[i].Occupation != occ) && (oneSuitVOList[i].Occupation != -1))
                {
                    matches = false;
                }
                else if (voByWeaponID == null)
                {
                    matches = goodsData.CuiLianlevel == oneSuitVOList[i].EquipLv;
                }
                else
                {
                    // Angel items ignore refinement entirely; e.g. StarLv 3 picks the row with
                    // AngelStar 3, whatever its EquipLv.
                    matches = voByWeaponID.StarLv == oneSuitVOList[i].AngelStar;
                }
                if (matches)
                {
                    return oneSuitVOList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// An item can be sold only when its config exists, SaleStatus is positive, and any
        /// CanSellAfterDate has already passed by the server-corrected clock. gd must not be null,
        /// because its GoodsID is read first.
        /// </summary>
        public static bool CanSaleOutGoods(Server.Data.GoodsData gd)
        {
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(gd.GoodsID);
            if (data == null)
            {
                return false;
            }
            if (data.SaleStatus <= 0)
            {
                return false;
            }
            // The comparison is <=, so selling opens only strictly after that moment.
            // DateTime.Parse throws on a malformed date string, and the exception reaches the
            // caller.
            if (!string.IsNullOrEmpty(data.CanSellAfterDate) && (TimeManager.GetCorrectDateTime() <= DateTime.Parse(data.CanSellAfterDate)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Decides whether an equip offer should pass the quick-use check. Rings and weapons have
        /// two slots: they fail only when both slots are filled and IsEquipCanPass rejects one of
        /// the worn pieces. Other equipment defers to IsEquipCanPass on its worn piece, and mount
        /// equipment checks the item itself. Anything else, including a missing item or config for
        /// the first two checks, follows the return paths shown.
        /// </summary>
        public static bool CheckEquipCanQuickUse(Server.Data.GoodsData goodsData)
        {
            if (goodsData == null)
            {
                return false;
            }
            GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
            if (goodVO == null)
            {
                return false;
            }
            int categoriy = goodVO.Categoriy;
            if (IsEquip(goodVO))
            {
                if ((categoriy == (int)ItemCategories.JieZhi) || ((categoriy >= (int)ItemCategories.EquipWeaponMin) && (categoriy <= (int)ItemCategories.EquipWeaponMax)))
                {
                    Server.Data.GoodsData firstEquip = BagUtil.FindUsingEuip(categoriy, 0);
                    Server.Data.GoodsData secondEquip = BagUtil.FindUsingEuip(categoriy, 1);
                    // With both slots filled, this condition reduces to: return false when
                    // IsEquipCanPass rejects either worn piece. With a free slot the check is
                    // skipped and the method returns true.
                    if (((firstEquip != null) && (secondEquip != null)) && (((firstEquip == null) || !IsEquipCanPass(firstEquip)) || ((firstEquip != null) && !IsEquipCanPass(secondEquip))))
                    {
                        return false;
                    }
                }
                else
                {
                    // Slot -1 asks BagUtil for the worn piece of this category without naming a
                    // slot. IsEquipCanPass ignores its argument and compares only the leader's
                    // level, so the result does not depend on whether a piece was found.
                    Server.Data.GoodsData target = BagUtil.FindUsingEuip(categoriy, -1);
                    return IsEquipCanPass(target);
                }
            }
            else if (EquipManager.IsMountEquip(goodVO))
            {
                return IsEquipCanPass(goodsData);
            }
            return true;
        }

        /// <summary>
        /// Reports whether the piece worn at this grid position has reached the maximum forge star
        /// that EquipUpgradeVO gives for its suit. An empty slot or missing config gives false.
        /// </summary>
        public static bool CheckIfForgeStarMaxByIndex(EquipGridIndex pos)
        {
            bool atMaxStar = false;
            Server.Data.GoodsData goodsDataFormRoleData = GetGoodsDataFormRoleData(Global.Data.roleData, pos);
            if (goodsDataFormRoleData != null)
            {
                GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsDataFormRoleData.GoodsID);
                if (data != null)
                {
                    int maxStarNumBySuitId = EquipUpgradeVO.GetMaxStarNumBySuitId(data.NewSuitID);
                    atMaxStar = goodsDataFormRoleData.Forge_Star >= maxStarNumBySuitId;
                }
            }
            return atMaxStar;
        }

        /// <summary>
        /// Returns true as soon as the running count of this goods ID reaches needCount. It counts
        /// first over the role's goods list, skipping items with Using 1, then over five warehouse
        /// bags. Because it stops early it never computes a full total. E.g. needCount 10 with main
        /// stacks 4 and 3 (7) and a warehouse stack of 5 returns true at 12.
        /// </summary>
        public static bool CheckTotalGoodsCountEnough(int goodsID, int needCount)
        {
            if ((Global.Data.roleData == null) || (Global.Data.roleData.GoodsDataList == null))
            {
                return false;
            }
            List<Server.Data.GoodsData> goodsDataList = Global.Data.roleData.GoodsDataList;
            // An empty main list returns false here, before any warehouse bag is looked at, even
            // if the warehouses hold enough.
            if (goodsDataList.Count == 0)
            {
                return false;
            }
            int total = 0;
            for (int i = 0; i < goodsDataList.Count; i++)
            {
                if (((goodsDataList[i] == null) || (goodsDataList[i].GoodsID != goodsID)) || (goodsDataList[i].Using == 1))
                {
                    continue;
                }
                total += goodsDataList[i].GCount;
                if (total >= needCount)
                {
                    return true;
                }
            }
            // Warehouse items are counted without the Using filter. Each GetBagDetail result is
            // dereferenced directly, so BagCangKuManager must return an object for every one of
            // these bag IDs.
            List<Server.Data.GoodsData> source = new List<Server.Data.GoodsData>();
            BagDetailData bagDetail = BagCangKuManager.GetBagDetail(1017);
            if (bagDetail.GoodsDataList != null)
            {
                source.AddRange(bagDetail.GoodsDataList);
            }
            BagDetailData bagDetail1021 = BagCangKuManager.GetBagDetail(1021);
            if (bagDetail1021.GoodsDataList != null)
            {
                source.AddRange(bagDetail1021.GoodsDataList);
            }
            BagDetailData bagDetail1019 = BagCangKuManager.GetBagDetail(1019);
            List<Server.Data.GoodsData> bagGoods1019 = bagDetail1019.GoodsDataList;
            if ((bagGoods1019 != null) && (bagGoods1019.Count > 0))
            {
                source.AddRange(bagGoods1019);
            }
            BagDetailData bagDetail1027 = BagCangKuManager.GetBagDetail(1027);
            if (bagDetail1027.GoodsDataList != null)
            {
                source.AddRange(bagDetail1027.GoodsDataList);
            }
            BagDetailData bagDetail1028 = BagCangKuManager.GetBagDetail(1028);
            if (bagDetail1028.GoodsDataList != null)
            {
                source.AddRange(bagDetail1028.GoodsDataList);
            }
            for (int j = 0; j < source.Count; j++)
            {
                if ((source[j] == null) || (source[j].GoodsID != goodsID))
                {
                    continue;
                }
                total += source[j].GCount;
                if (total >= needCount)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Compares two date strings by parsed value, not by text, so differently formatted strings
        /// for the same moment are equal. A string that fails to parse gives false. Only Ticks are
        /// compared, so DateTimeKind plays no part.
        /// </summary>
        public static bool DateTimeEqual(string strDateTime1, string strDateTime2)
        {
            try
            {
                DateTime firstTime;
                DateTime secondTime;
                if (!DateTime.TryParse(strDateTime1, out firstTime))
                {
                    return false;
                }
                if (!DateTime.TryParse(strDateTime2, out secondTime))
                {
                    return false;
                }
                return firstTime.Ticks == secondTime.Ticks;
            }
            catch (Exception exception)
            {
                Debug.LogException(exception);
            }
            return false;
        }

        /// <summary>
        /// Returns false as soon as any worn item (Using above 0) has an awake level above zero. It
        /// returns true otherwise, including when Global.Data, role data or the goods list is
        /// missing.
        /// </summary>
        public static bool EquipIsAwakenEffect()
        {
            if (((Global.Data != null) && (Global.Data.roleData != null)) && (Global.Data.roleData.GoodsDataList != null))
            {
                foreach (Server.Data.GoodsData data in Global.Data.roleData.GoodsDataList)
                {
                    if ((data != null) && ((data.Using > 0) && (data.EquipAwakeLevel > 0)))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Checks worn non-mount gear against the role's current primary stats. It clears
        /// outEffectEquip, then for each worn item of an equipment category compares the four
        /// requirements from GoodVO with Global.GetCurrentRoleProp. The first failing item is
        /// recorded and false is returned. True means every worn item meets its requirements, while
        /// having no worn gear at all also gives false.
        /// </summary>
        public static bool EquipIsOutEffect()
        {
            Dictionary<long, Server.Data.GoodsData> usingGoodsDataList = GetUsingGoodsDataList();
            // GetUsingGoodsDataList rebuilds the shared worn-item dictionary, so this call also
            // refreshes it for every later reader.
            if ((usingGoodsDataList == null) || (usingGoodsDataList.Count <= 0))
            {
                if (outEffectEquip != null)
                {
                    outEffectEquip.Clear();
                }
                return false;
            }
            // The list is emptied before each run, so it only ever reflects the latest check.
            if ((outEffectEquip != null) && (outEffectEquip.Count > 0))
            {
                outEffectEquip.Clear();
            }
            if (outEffectEquip == null)
            {
                outEffectEquip = new List<Server.Data.GoodsData>();
            }
            foreach (KeyValuePair<long, Server.Data.GoodsData> pair in usingGoodsDataList)
            {
                if (pair.Value == null)
                {
                    continue;
                }
                GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(pair.Value.GoodsID);
                if (data == null)
                {
                    continue;
                }
                int occupationID = Global.Data.roleData.OccupationID;
                // Only categories from 0 up to, but not including, ItemCategories.EquipMax are
                // checked; other worn goods are passed over.
                if ((data.Categoriy < 0) || (data.Categoriy >= (int)ItemCategories.EquipMax))
                {
                    continue;
                }
                // The second argument, 0 to 3, is paired in turn with the strength, intelligence,
                // dexterity and constitution requirements. The overload below and CanUseGoodsAttr
                // use the same pairing.
                if ((long) Global.GetCurrentRoleProp(6, 0) < data.GetStrength(occupationID))
                {
                    outEffectEquip.Add(pair.Value);
                    // Returning at the first failure means outEffectEquip holds at most one item
                    // after this method.
                    return false;
                }
                if ((long) Global.GetCurrentRoleProp(6, 1) < data.GetIntelligence(occupationID))
                {
                    outEffectEquip.Add(pair.Value);
                    return false;
                }
                if ((long) Global.GetCurrentRoleProp(6, 2) < data.GetDexterity(occupationID))
                {
                    outEffectEquip.Add(pair.Value);
                    return false;
                }
                if ((long) Global.GetCurrentRoleProp(6, 3) < data.GetConstitution(occupationID))
                {
                    outEffectEquip.Add(pair.Value);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Has the opposite sense from the parameterless overload. It returns true when the role
        /// fails any of the four stat requirements of this goods ID's config. It returns false when
        /// all are met, the config is missing, or the category is outside the equipment range. It
        /// does not touch outEffectEquip.
        /// </summary>
        public static bool EquipIsOutEffect(int goodsId)
        {
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsId);
            if (data == null)
            {
                return false;
            }
            int occupationID = Global.Data.roleData.OccupationID;
            if ((data.Categoriy >= 0) && (data.Categoriy < (int)ItemCategories.EquipMax))
            {
                if ((long) Global.GetCurrentRoleProp(6, 0) < data.GetStrength(occupationID))
                {
                    return true;
                }
                if ((long) Global.GetCurrentRoleProp(6, 1) < data.GetIntelligence(occupationID))
                {
                    return true;
                }
                if ((long) Global.GetCurrentRoleProp(6, 2) < data.GetDexterity(occupationID))
                {
                    return true;
                }
                if ((long) Global.GetCurrentRoleProp(6, 3) < data.GetConstitution(occupationID))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Collects the role's goods whose IDs are in MedicineVO's loadable list for the current
        /// level. It stamps each one's order with its medicine rank and sorts them ascending by
        /// rank. Writing order changes the shared GoodsData objects, not copies. Returns null when
        /// the goods list is null.
        /// </summary>
        public static List<Server.Data.GoodsData> GetBagAllMedicineGoodsDataList()
        {
            if (Global.Data.roleData.GoodsDataList == null)
            {
                return null;
            }
            int level = Global.Data.roleData.Level;
            List<int> allCanLoadedMedicineGoodsIds = MedicineVO.GetAllCanLoadedMedicineGoodsIds(level);
            List<Server.Data.GoodsData> medicineList = new List<Server.Data.GoodsData>();
            for (int i = 0; i < Global.Data.roleData.GoodsDataList.Count; i++)
            {
                Server.Data.GoodsData item = Global.Data.roleData.GoodsDataList[i];
                if (item != null)
                {
                    int goodsID = item.GoodsID;
                    if (allCanLoadedMedicineGoodsIds.Contains(goodsID))
                    {
                        medicineList.Add(item);
                        MedicineVO data = ConfigVO<MedicineVO>.Instance.GetData(goodsID);
                        item.order = data.rank;
                    }
                }
            }
            // List.Sort is not stable, so items of equal rank may come out in any order.
            medicineList.Sort(delegate (Server.Data.GoodsData taskA, Server.Data.GoodsData taskB) {
                return taskA.order.CompareTo(taskB.order);
            });
            return medicineList;
        }

        /// <summary>
        /// Free slots in bag type 0: opened slots minus used slots. It returns 1 when role data or
        /// its goods list is missing. ToUseGoods1 compares this with the number of pieces about to
        /// be swapped out.
        /// </summary>
        public static int GetBaoGuoSpaceCount()
        {
            if ((Global.Data.roleData == null) || (Global.Data.roleData.GoodsDataList == null))
            {
                return 1;
            }
            int haveUsedGridCount = BagCangKuManager.GetHaveUsedGridCount(0);
            int openedNumByType = BagCangKuManager.GetOpenedNumByType(0);
            return (openedNumByType - haveUsedGridCount);
        }

        /// <summary>
        /// Adds a cooldown, or keeps whichever of the old and new ends later. E.g. an entry
        /// starting at 100 with 50 ticks ends at 150. A new start of 120 with 20 ticks (ends 140)
        /// is ignored, while a start of 130 with 40 (ends 170) replaces both fields. The item
        /// object is created only when the ID has no entry.
        /// </summary>
        public static void AddCoolDownItem(Dictionary<int, CoolDownItem> coolDownDict, int id, long startTicks, long cdTicks)
        {
            CoolDownItem item = null;
            coolDownDict.TryGetValue(id, out item);
            if (item == null)
            {
                item = new CoolDownItem
                {
                    ID = id,
                    StartTicks = startTicks,
                    CDTicks = cdTicks
                };
                coolDownDict[id] = item;
            }
            else if ((startTicks + cdTicks) > (item.StartTicks + item.CDTicks))
            {
                item.StartTicks = startTicks;
                item.CDTicks = cdTicks;
            }
        }

        /// <summary>
        /// Starts a cooldown for a drug item on every MedicineVO entry of the same medicine type,
        /// so using one potion cools its whole type. The length is CDTime times 1000, plus
        /// PubCDTime times 1000 when the item has a positive share group; e.g. CDTime 5 and
        /// PubCDTime 2 give 7000. Existing entries are overwritten, unlike AddCoolDownItem.
        /// </summary>
        public static void AddGoodsCoolDown(Server.Data.GoodsData goodsData)
        {
            int goodsID = goodsData.GoodsID;
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsID);
            if ((data != null) && (data.Categoriy == (int)ItemCategories.ItemDrug))
            {
                int id = data.CDTime;
                // A CDTime of zero or less means no cooldown is started at all.
                if (id <= 0)
                {
                    return;
                }
                int shareGroupID = data.ShareGroupID;
                // The type comparison in the loop dereferences this lookup, so every drug with a
                // positive CDTime needs a MedicineVO row.
                MedicineVO dataOrNull = ConfigVO<MedicineVO>.Instance.GetData(goodsID);
                List<MedicineVO> allData = ConfigVO<MedicineVO>.Instance.GetDataList();
                long correctLocalTime = TimeManager.GetCorrectLocalTime();
                for (int i = 0; i < allData.Count; i++)
                {
                    if (allData[i].type == dataOrNull.type)
                    {
                        CoolDownItem item = new CoolDownItem {
                            ID = allData[i].ID,
                            StartTicks = correctLocalTime,
                            CDTicks = id * 0x3e8
                        };
                        if (shareGroupID > 0)
                        {
                            item.CDTicks += data.PubCDTime * 0x3e8;
                        }
                        GoodsCoolDownDict[allData[i].ID] = item;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same length rule as AddGoodsCoolDown, but sets only the given goods ID and
        /// takes the start from the server-supplied ticks instead of the local clock.
        /// </summary>
        public static void AddGoodsCoolDownFromServer(int goodsID, long nowTicks)
        {
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsID);
            if ((data != null) && (data.Categoriy == (int)ItemCategories.ItemDrug))
            {
                int cDTime = data.CDTime;
                if (cDTime > 0)
                {
                    int shareGroupID = data.ShareGroupID;
                    CoolDownItem item = new CoolDownItem
                    {
                        ID = goodsID,
                        StartTicks = nowTicks,
                        CDTicks = cDTime * 0x3e8
                    };
                    if (shareGroupID > 0)
                    {
                        item.CDTicks += data.PubCDTime * 0x3e8;
                    }
                    GoodsCoolDownDict[goodsID] = item;
                }
            }
        }

        /// <summary>
        /// Picks a color value from how many excellence attributes an item in categories 0 to 33
        /// has. The ranges 1 to 2, 3 to 4 and 5 to 6 each map to their own value. Zero, more than
        /// six, or any other category gives the default. goodsData must not be null.
        /// </summary>
        public static uint GetColorByGoodsData(Server.Data.GoodsData goodsData)
        {
            uint defaultColor = 0xfff1d4;
            if ((GoodVOLogic.GetGoodsCatetoriy(goodsData.GoodsID) >= 0) && (GoodVOLogic.GetGoodsCatetoriy(goodsData.GoodsID) <= 0x21))
            {
                int zhuoyueAttributeCount = EquipManager.GetZhuoyueAttributeCount(goodsData.ExcellenceDic);
                if ((zhuoyueAttributeCount > 0) && (zhuoyueAttributeCount <= 2))
                {
                    return 0x3eb431;
                }
                if ((zhuoyueAttributeCount >= 3) && (zhuoyueAttributeCount <= 4))
                {
                    return 0x2085d2;
                }
                if ((zhuoyueAttributeCount >= 5) && (zhuoyueAttributeCount <= 6))
                {
                    return 0x9b55dd;
                }
            }
            return defaultColor;
        }

        /// <summary>
        /// A thin wrapper over CombatforceCtr; isSelf is forwarded unchanged.
        /// </summary>
        public static double GetEquipZhanLi(Server.Data.GoodsData data, bool isSelf = true)
        {
            return CombatforceCtr.GetGoodsDataCombatForce(data, isSelf);
        }

        /// <summary>
        /// Returns how far the candidate's combat power differs from the worn piece it would
        /// replace, positive when it is stronger. Mount gear is compared with the worn mount piece
        /// of the same category, and other non-equipment gives 0. For equipment it picks a base
        /// worn piece by the rules for rings, weapons or other slots, measures the candidate as if
        /// it sat in that slot, and returns new minus base. Same-suit quality and forge-star cases
        /// are handled inline below.
        /// </summary>
        public static double GetEquipZhanLiCompareState(Server.Data.GoodsData goodsData, bool onlyCompare)
        {
            bool isMySelf = true;
            double zhanLiDiff = 0.0;
            if (goodsData == null)
            {
                return 0.0;
            }
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
            if (data == null)
            {
                return 0.0;
            }
            int categoriy = data.Categoriy;
            if (!IsEquip(data))
            {
                if (EquipManager.IsMountEquip(data))
                {
                    zhanLiDiff = 0.0;
                    double equipZhanLi = GetEquipZhanLi(goodsData, true);
                    double wornMountZhanLi = 0.0;
                    // Only the first worn piece of the same category in the horse equipment bag is
                    // used. With none worn, the full candidate power is returned.
                    List<Server.Data.GoodsData> goodsDataListByBagType = BagCangKuManager.GetGoodsDataListByBagType((int)SaleGoodsConsts.HorseEquipBag);
                    for (int i = 0; i < goodsDataListByBagType.Count; i++)
                    {
                        if (((goodsDataListByBagType[i] != null) && (goodsDataListByBagType[i].Using > 0)) && ((FlatBufferVO<GoodVO>.Instance.GetData(goodsDataListByBagType[i].GoodsID) != null) && (FlatBufferVO<GoodVO>.Instance.GetData(goodsDataListByBagType[i].GoodsID).Categoriy == data.Categoriy)))
                        {
                            wornMountZhanLi = GetEquipZhanLi(goodsDataListByBagType[i], true);
                            break;
                        }
                    }
                    zhanLiDiff = equipZhanLi - wornMountZhanLi;
                }
                return zhanLiDiff;
            }
            string toType = data.ToType.ToString();
            string toTypeProperty = data.ToTypeProperty.ToString();
            string baoguoID = data.BaoguoID.ToString();
            if (!CanUseGoodsByExtraTypeProperty(toType, toTypeProperty, false) && string.IsNullOrEmpty(baoguoID))
            {
                return zhanLiDiff;
            }
            // A sex-restricted item for the other sex returns 0; ToSex -1 accepts either.
            if ((Global.Data.roleData.RoleSex != data.ToSex) && (data.ToSex != -1))
            {
                return zhanLiDiff;
            }
            double baseZhanLi = 0.0;
            Server.Data.GoodsData baseEquip = null;
            int occupationID = Global.OccId;
            int actionType = data.GetActionType(occupationID);
            int handType = data.GetHandType(occupationID);
            List<Server.Data.GoodsData> wornEquips = null;
            // Weapons are looked up by action type and hand type, other equipment by category
            // alone.
            if ((categoriy >= (int)ItemCategories.EquipWeaponMin) && (categoriy <= (int)ItemCategories.EquipWeaponMax))
            {
                wornEquips = BagUtil.FindWuQi(categoriy, actionType, handType);
            }
            else
            {
                wornEquips = BagUtil.FindEquip(categoriy, true);
            }
            double minZhanLi = 0.0;
            Server.Data.GoodsData weakestEquip = null;
            // Finds the weakest of the pieces found. A minZhanLi of 0 doubles as 'not yet set', so
            // a first piece with zero power lets the next one take its place. The comparison uses
            // GetGoodsDataZhanLi, which makes the same CombatforceCtr call with the same arguments
            // as GetEquipZhanLi.
            for (int j = 0; j < wornEquips.Count; j++)
            {
                if (wornEquips[j] != null)
                {
                    if (minZhanLi == 0.0)
                    {
                        baseZhanLi = GetEquipZhanLi(wornEquips[j], true);
                        minZhanLi = baseZhanLi;
                        weakestEquip = wornEquips[j];
                        baseEquip = weakestEquip;
                    }
                    else if (minZhanLi >= GetGoodsDataZhanLi(wornEquips[j], true, 0x3e8, 0x3e8, null, true, null, isMySelf))
                    {
                        baseZhanLi = Math.Min(minZhanLi, GetEquipZhanLi(wornEquips[j], true));
                        minZhanLi = baseZhanLi;
                        weakestEquip = wornEquips[j];
                        baseEquip = weakestEquip;
                    }
                }
            }
            // BagIndex is switched to the slot the candidate would take while its power is
            // measured. That is the weakest piece's slot, or 0 for hand type 0 and 1 otherwise. It
            // is restored right after, so the candidate object is left as it was.
            int bagIndex = goodsData.BagIndex;
            if (weakestEquip != null)
            {
                goodsData.BagIndex = weakestEquip.BagIndex;
            }
            else if (handType == 0)
            {
                goodsData.BagIndex = 0;
            }
            else if (handType == 1)
            {
                goodsData.BagIndex = 1;
            }
            else
            {
                goodsData.BagIndex = 1;
            }
            GoodVO weakestVO = null;
            int weakestSuitID = 0;
            int weakestActionType = 0;
            int quality = 0;
            if (weakestEquip != null)
            {
                weakestVO = FlatBufferVO<GoodVO>.Instance.GetData(weakestEquip.GoodsID);
                weakestSuitID = weakestVO.NewSuitID;
                weakestActionType = weakestVO.GetActionType(Global.OccId);
                quality = weakestVO.GoodsQuality;
            }
            int goodsQuality = data.GoodsQuality;
            double newZhanLi = GetEquipZhanLi(goodsData, true);
            goodsData.BagIndex = bagIndex;
            // Rings sharing the weakest piece's suit: a higher quality reports a positive gap and
            // a lower quality a negative one, whichever is actually stronger. E.g. new 1200
            // against base 1500 with higher quality returns +300. Equal quality falls through.
            if (categoriy == (int)ItemCategories.JieZhi)
            {
                if (data.NewSuitID == weakestSuitID)
                {
                    if (goodsQuality > quality)
                    {
                        // With onlyCompare and the same goods ID at a different forge star, the
                        // star difference is returned instead of a power gap.
                        if (((onlyCompare && (weakestEquip != null)) && (weakestEquip.GoodsID == goodsData.GoodsID)) && (weakestEquip.Forge_Star != goodsData.Forge_Star))
                        {
                            return (goodsData.Forge_Star - weakestEquip.Forge_Star);
                        }
                        return Math.Abs((double) (newZhanLi - baseZhanLi));
                    }
                    if (goodsQuality < quality)
                    {
                        if (((onlyCompare && (weakestEquip != null)) && (weakestEquip.GoodsID == goodsData.GoodsID)) && (weakestEquip.Forge_Star != goodsData.Forge_Star))
                        {
                            return (goodsData.Forge_Star - weakestEquip.Forge_Star);
                        }
                        return -Math.Abs((double) (newZhanLi - baseZhanLi));
                    }
                }
                // Otherwise the base is the weaker of the two worn rings. An empty ring slot
                // counts as 0, so the base becomes 0 and the full new power is returned.
                Server.Data.GoodsData firstRing = BagUtil.FindUsingEuip(categoriy, 0);
                Server.Data.GoodsData secondRing = BagUtil.FindUsingEuip(categoriy, 1);
                double firstRingZhanLi = 0.0;
                double secondRingZhanLi = 0.0;
                if (firstRing != null)
                {
                    firstRingZhanLi = GetEquipZhanLi(firstRing, true);
                }
                if (secondRing != null)
                {
                    secondRingZhanLi = GetEquipZhanLi(secondRing, true);
                }
                baseZhanLi = Math.Min(firstRingZhanLi, secondRingZhanLi);
                // For rings of equal power, the one with the lower forge star becomes baseEquip,
                // and the first ring on a tie. E.g. stars 3 and 5 pick the first ring.
                if ((firstRingZhanLi == secondRingZhanLi) && ((firstRing != null) && (secondRing != null)))
                {
                    baseEquip = (firstRing.Forge_Star > secondRing.Forge_Star) ? secondRing : firstRing;
                }
                else
                {
                    baseEquip = (baseZhanLi == firstRingZhanLi) ? firstRing : secondRing;
                }
            }
            else if ((categoriy >= (int)ItemCategories.EquipWeaponMin) && (categoriy <= (int)ItemCategories.EquipWeaponMax))
            {
                // The same suit-and-quality rule as for rings, applied only when the weakest
                // weapon has the candidate's action type.
                if (weakestActionType == data.GetActionType(Global.OccId))
                {
                    if (data.NewSuitID == weakestSuitID)
                    {
                        if (goodsQuality > quality)
                        {
                            if (((onlyCompare && (weakestEquip != null)) && (weakestEquip.GoodsID == goodsData.GoodsID)) && (weakestEquip.Forge_Star != goodsData.Forge_Star))
                            {
                                return (goodsData.Forge_Star - weakestEquip.Forge_Star);
                            }
                            return Math.Abs((double) (newZhanLi - baseZhanLi));
                        }
                        if (goodsQuality < quality)
                        {
                            if (((onlyCompare && (weakestEquip != null)) && (weakestEquip.GoodsID == goodsData.GoodsID)) && (weakestEquip.Forge_Star != goodsData.Forge_Star))
                            {
                                return (goodsData.Forge_Star - weakestEquip.Forge_Star);
                            }
                            return -Math.Abs((double) (newZhanLi - baseZhanLi));
                        }
                    }
                }
                Server.Data.GoodsData leftWeapon = BagUtil.FindUsingEuip(categoriy, 0);
                Server.Data.GoodsData rightWeapon = BagUtil.FindUsingEuip(categoriy, 1);
                // Hand type 2: with the left slot open, the base starts from the left weapon (0 if
                // empty), then a weaker right weapon replaces it. An empty right slot resets the
                // base to 0. With the left slot closed, the base keeps the weakest-piece value
                // from the earlier loop.
                if ((data != null) && (data.GetHandType(Global.OccId) == 2))
                {
                    if (GetLeftHandOpen())
                    {
                        if (leftWeapon != null)
                        {
                            baseZhanLi = GetEquipZhanLi(leftWeapon, true);
                            baseEquip = leftWeapon;
                        }
                        else
                        {
                            baseZhanLi = 0.0;
                            baseEquip = null;
                        }
                    }
                    if (rightWeapon != null)
                    {
                        double rightZhanLi = GetEquipZhanLi(rightWeapon, true);
                        if (rightZhanLi < baseZhanLi)
                        {
                            baseZhanLi = rightZhanLi;
                            baseEquip = rightWeapon;
                        }
                    }
                    else
                    {
                        baseZhanLi = 0.0;
                        baseEquip = null;
                    }
                }
                else if (actionType == 1)
                {
                    if (data != null)
                    {
                        // Action type 1 compares by the candidate's hand type: hand 0 against the
                        // left weapon when the left slot is open, and hand 1 against the right
                        // weapon. Other hand types keep the earlier base.
                        switch (data.GetHandType(Global.OccId))
                        {
                            case 0:
                                if (GetLeftHandOpen())
                                {
                                    if (leftWeapon != null)
                                    {
                                        baseZhanLi = GetEquipZhanLi(leftWeapon, true);
                                        baseEquip = leftWeapon;
                                    }
                                    else
                                    {
                                        baseZhanLi = 0.0;
                                        baseEquip = null;
                                    }
                                }
                                else
                                {
                                    // With the left slot closed the base is int.MaxValue as a
                                    // double. The difference then comes out hugely negative, so
                                    // the candidate never looks like an upgrade.
                                    baseZhanLi = 2.147483647E+09;
                                    baseEquip = null;
                                }
                                break;

                            case 1:
                                if (rightWeapon != null)
                                {
                                    baseZhanLi = GetEquipZhanLi(rightWeapon, true);
                                    baseEquip = rightWeapon;
                                }
                                else
                                {
                                    baseZhanLi = 0.0;
                                    baseEquip = null;
                                }
                                break;
                        }
                    }
                }
                else if ((actionType == 2) || IsShuanShou(categoriy, actionType))
                {
                    // Action type 2, or a category and action pair for which IsShuanShou returns
                    // true, is compared against both worn weapons together. E.g. left 600 plus
                    // right 700 gives a base of 1300, and baseEquip ends as the right weapon.
                    baseZhanLi = 0.0;
                    if (leftWeapon != null)
                    {
                        baseZhanLi = GetEquipZhanLi(leftWeapon, true);
                        baseEquip = leftWeapon;
                    }
                    if (rightWeapon != null)
                    {
                        baseZhanLi += GetEquipZhanLi(rightWeapon, true);
                        baseEquip = rightWeapon;
                    }
                }
                // Whatever was chosen above, a worn right weapon of action type 2 becomes the base
                // on its own. Failing a right weapon, a left weapon of action type 2 does.
                if (rightWeapon != null)
                {
                    GoodVO rightVO = FlatBufferVO<GoodVO>.Instance.GetData(rightWeapon.GoodsID);
                    if ((rightVO != null) && (rightVO.GetActionType(Global.OccId) == 2))
                    {
                        baseZhanLi = GetEquipZhanLi(rightWeapon, true);
                        baseEquip = rightWeapon;
                    }
                }
                else if (leftWeapon != null)
                {
                    GoodVO leftVO = FlatBufferVO<GoodVO>.Instance.GetData(leftWeapon.GoodsID);
                    if ((leftVO != null) && (leftVO.GetActionType(Global.OccId) == 2))
                    {
                        baseZhanLi = GetEquipZhanLi(leftWeapon, true);
                        baseEquip = leftWeapon;
                    }
                }
            }
            else if (weakestEquip != null)
            {
                // Other equipment slots apply the same suit-and-quality rule against the weakest
                // worn piece, but only when one was found.
                if (data.NewSuitID == weakestSuitID)
                {
                    if (goodsQuality > quality)
                    {
                        if (((onlyCompare && (weakestEquip != null)) && (weakestEquip.GoodsID == goodsData.GoodsID)) && (weakestEquip.Forge_Star != goodsData.Forge_Star))
                        {
                            return (goodsData.Forge_Star - weakestEquip.Forge_Star);
                        }
                        return Math.Abs((double) (newZhanLi - baseZhanLi));
                    }
                    if (goodsQuality < quality)
                    {
                        if (((onlyCompare && (weakestEquip != null)) && (weakestEquip.GoodsID == goodsData.GoodsID)) && (weakestEquip.Forge_Star != goodsData.Forge_Star))
                        {
                            return (goodsData.Forge_Star - weakestEquip.Forge_Star);
                        }
                        return -Math.Abs((double) (newZhanLi - baseZhanLi));
                    }
                }
            }
            // Outside the early returns, onlyCompare with the same goods ID at a different forge
            // star reports the star difference. E.g. candidate star 7 against worn star 5 returns
            // 2.
            if (onlyCompare && ((baseEquip != null) && (baseEquip.GoodsID == goodsData.GoodsID)) && (baseEquip.Forge_Star != goodsData.Forge_Star))
            {
                return (goodsData.Forge_Star - baseEquip.Forge_Star);
            }
            // Otherwise it returns the plain gap: new 1800 against base 1500 gives 300. With no
            // worn base it is the whole new power.
            zhanLiDiff = newZhanLi - baseZhanLi;
            return zhanLiDiff;
        }

        /// <summary>
        /// Only gd and isMySelf reach CombatforceCtr; the remaining parameters do not affect the
        /// result.
        /// </summary>
        public static double GetGoodsDataZhanLi(Server.Data.GoodsData gd, bool isMySelf = true, int qianghuaLevel = 0x3e8, int zhulingLevel = 0x3e8, Dictionary<int, double> fumo = null, bool haveExcellence = false, object[] fuzhu = null, bool isExceptQianghua = false)
        {
            return CombatforceCtr.GetGoodsDataCombatForce(gd, isMySelf);
        }

        /// <summary>
        /// Joins the UI icon folder with the config's IconCodeNew; a missing GoodVO row gives no
        /// path.
        /// </summary>
        public static string GetGoodsIconByID(int goodsID)
        {
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsID);
            if (data != null)
            {
                return ("/Game/UI/Icon/" + data.IconCodeNew);
            }
            return "";
        }

        /// <summary>
        /// Maps suit ID to the role's FuMoFu-category item that can go in position fuMoPos. Keys 1
        /// to 10 are pre-filled with null, so they exist even when nothing matches. A later
        /// matching item with the same NewSuitID overwrites an earlier one. FumoPos is a comma
        /// list, e.g. '2,5' matches positions 2 and 5, and int.Parse throws on a non-numeric entry.
        /// </summary>
        public static Dictionary<int, Server.Data.GoodsData> GetFuMoFuByCatery(int fuMoPos)
        {
            List<Server.Data.GoodsData> goodsDataList = Global.Data.roleData.GoodsDataList;
            Dictionary<int, Server.Data.GoodsData> dictionary = new Dictionary<int, Server.Data.GoodsData>();
            for (int j = 1; j <= 10; j++)
            {
                dictionary.Add(j, null);
            }
            if (goodsDataList == null)
            {
                return dictionary;
            }
            for (int i = 0; i < goodsDataList.Count; i++)
            {
                GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsDataList[i].GoodsID);
                if (data == null)
                {
                    continue;
                }
                if (data.Categoriy == (int)ItemCategories.FuMoFu)
                {
                    string[] strArray = data.FumoPos.ToString().Split(new char[] { ',' });
                    if (strArray.Length == 1)
                    {
                        if (int.Parse(strArray[0]) == fuMoPos)
                        {
                            if (!dictionary.ContainsKey(data.NewSuitID))
                            {
                                dictionary.Add(data.NewSuitID, goodsDataList[i]);
                            }
                            else
                            {
                                dictionary[data.NewSuitID] = goodsDataList[i];
                            }
                        }
                    }
                    else
                    {
                        for (int k = 0; k < strArray.Length; k++)
                        {
                            if (int.Parse(strArray[k]) == fuMoPos)
                            {
                                if (!dictionary.ContainsKey(data.NewSuitID))
                                {
                                    dictionary.Add(data.NewSuitID, goodsDataList[i]);
                                }
                                else
                                {
                                    dictionary[data.NewSuitID] = goodsDataList[i];
                                }
                            }
                        }
                    }
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Returns an empty list, not null, when role data is missing. The goods list itself is
        /// expected to be set whenever role data exists.
        /// </summary>
        public static List<Server.Data.GoodsData> GetGoodsListByCategory(ItemCategories category)
        {
            List<Server.Data.GoodsData> list = new List<Server.Data.GoodsData>();
            if (Global.Data.roleData == null)
            {
                return list;
            }
            for (int i = 0; i < Global.Data.roleData.GoodsDataList.Count; i++)
            {
                Server.Data.GoodsData item = Global.Data.roleData.GoodsDataList[i];
                if (item == null)
                {
                    continue;
                }
                GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(item.GoodsID);
                if (data == null)
                {
                    continue;
                }
                if (data.Categoriy == ((int) category))
                {
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// Returns null when the goods list is null but an empty list when nothing matches, so
        /// callers must handle both. Entries are read without a null check.
        /// </summary>
        public static List<Server.Data.GoodsData> GetGoodsDataListByID(int goodsID)
        {
            List<Server.Data.GoodsData> list = new List<Server.Data.GoodsData>();
            if (Global.Data.roleData.GoodsDataList == null)
            {
                return null;
            }
            for (int i = 0; i < Global.Data.roleData.GoodsDataList.Count; i++)
            {
                if (Global.Data.roleData.GoodsDataList[i].GoodsID == goodsID)
                {
                    list.Add(Global.Data.roleData.GoodsDataList[i]);
                }
            }
            return list;
        }

        /// <summary>
        /// Returns at most one item: the first whose goods ID equals the manual medicine setting.
        /// Returns null when role data is missing. sysSettingData and medicineData are expected to
        /// be present.
        /// </summary>
        public static List<Server.Data.GoodsData> GetGoodsDataListByManualValue()
        {
            if (((Global.Data == null) || (Global.Data.roleData == null)) || (Global.Data.roleData.GoodsDataList == null))
            {
                return null;
            }
            List<Server.Data.GoodsData> list = new List<Server.Data.GoodsData>();
            int manualValue = Global.Data.roleData.sysSettingData.medicineData.ManualValue;
            for (int i = 0; i < Global.Data.roleData.GoodsDataList.Count; i++)
            {
                Server.Data.GoodsData item = Global.Data.roleData.GoodsDataList[i];
                if ((item != null) && (item.GoodsID == manualValue))
                {
                    list.Add(item);
                    break;
                }
            }
            return list;
        }

        /// <summary>
        /// type is a MedicineType flag set, and an item qualifies if its medicine type shares any
        /// bit with it. E.g. the default 4|8 = 12 matches types 4, 8 or 12, but not 1. A level
        /// below zero turns off the ToLevel check; otherwise ToLevel must not exceed level. Results
        /// are sorted by rank, which is also written into each item's order.
        /// </summary>
        public static List<Server.Data.GoodsData> GetGoodsDataListByMedicineType(MedicineType type = MedicineType.ManualMedicineBlood | MedicineType.ManualMedicineMagic, int level = -1)
        {
            if (Global.Data.roleData.GoodsDataList == null)
            {
                return null;
            }
            List<Server.Data.GoodsData> list = new List<Server.Data.GoodsData>();
            for (int i = 0; i < Global.Data.roleData.GoodsDataList.Count; i++)
            {
                Server.Data.GoodsData item = Global.Data.roleData.GoodsDataList[i];
                if (item == null)
                {
                    continue;
                }
                MedicineVO data = ConfigVO<MedicineVO>.Instance.GetData(item.GoodsID);
                GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(item.GoodsID);
                // goodVO is dereferenced only when a MedicineVO row exists, so every medicine row
                // needs a matching GoodVO.
                if ((data != null) && (((data.type & ((int) type)) > 0) && ((goodVO.ToLevel <= level) || (level < 0))))
                {
                    list.Add(item);
                    item.order = data.rank;
                }
            }
            list.Sort((taskA, taskB) => taskA.order.CompareTo(taskB.order));
            return list;
        }

        /// <summary>
        /// Looks up by database Id in the given bag type. It falls back to the role's goods list
        /// when BagCangKuManager has no list for that type, and returns null when nothing is found.
        /// </summary>
        public static Server.Data.GoodsData GetGoodsDataByDbID(long dbID, int bagType = 0)
        {
            List<Server.Data.GoodsData> goodsDataListByBagType = BagCangKuManager.GetGoodsDataListByBagType(bagType);
            if (goodsDataListByBagType == null)
            {
                goodsDataListByBagType = Global.Data.roleData.GoodsDataList;
            }
            if (goodsDataListByBagType != null)
            {
                for (int i = 0; i < goodsDataListByBagType.Count; i++)
                {
                    if (goodsDataListByBagType[i].Id == dbID)
                    {
                        return goodsDataListByBagType[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first bag, in this fixed order, that holds the database Id: the horse
        /// equipment bag, then 1017, 1019, 1021, 1026, 1027 and 1028. Returns 0 when none does.
        /// Every bag detail and its list must be non-null.
        /// </summary>
        public static int GetGoodsDataSiteByDBID(long dbid)
        {
            BagDetailData bagDetail = BagCangKuManager.GetBagDetail((int)SaleGoodsConsts.HorseEquipBag);
            if (bagDetail.GoodsDataList.Find(x => x.Id == dbid) != null)
            {
                return (int)SaleGoodsConsts.HorseEquipBag;
            }
            BagDetailData bagDetail1017 = BagCangKuManager.GetBagDetail(1017);
            if (bagDetail1017.GoodsDataList.Find(x => x.Id == dbid) != null)
            {
                return 1017;
            }
            BagDetailData bagDetail1019 = BagCangKuManager.GetBagDetail(1019);
            if (bagDetail1019.GoodsDataList.Find(x => x.Id == dbid) != null)
            {
                return 1019;
            }
            BagDetailData bagDetail1021 = BagCangKuManager.GetBagDetail(1021);
            if (bagDetail1021.GoodsDataList.Find(x => x.Id == dbid) != null)
            {
                return 1021;
            }
            BagDetailData bagDetail1026 = BagCangKuManager.GetBagDetail(1026);
            if (bagDetail1026.GoodsDataList.Find(x => x.Id == dbid) != null)
            {
                return 1026;
            }
            BagDetailData bagDetail1027 = BagCangKuManager.GetBagDetail(1027);
            if (bagDetail1027.GoodsDataList.Find(x => x.Id == dbid) != null)
            {
                return 1027;
            }
            BagDetailData bagDetail1028 = BagCangKuManager.GetBagDetail(1028);
            if (bagDetail1028.GoodsDataList.Find(x => x.Id == dbid) != null)
            {
                return 1028;
            }
            return 0;
        }

        /// <summary>
        /// Returns the first item with this goods ID in list order, whatever its site, binding or
        /// use state.
        /// </summary>
        public static Server.Data.GoodsData GetGoodsDataByID(int goodsID)
        {
            if (Global.Data.roleData.GoodsDataList == null)
            {
                return null;
            }
            for (int i = 0; i < Global.Data.roleData.GoodsDataList.Count; i++)
            {
                if (Global.Data.roleData.GoodsDataList[i].GoodsID == goodsID)
                {
                    return Global.Data.roleData.GoodsDataList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Returns an item of this goods ID, preferring the requested binding state and falling
        /// back to the other. The scan stops once both a bound (Binding 1) and an unbound item have
        /// been seen; until then, later hits of the same kind overwrite earlier ones. E.g. bound at
        /// 2 and 5 and unbound at 7: the loop stops after 7 with bound index 5. Binding values
        /// other than 1 count as unbound.
        /// </summary>
        public static Server.Data.GoodsData GetIsBindGoodsDataByID(int goodsID, bool isBind)
        {
            if (Global.Data.roleData.GoodsDataList == null)
            {
                return null;
            }
            int boundIndex = -1;
            int unboundIndex = -1;
            for (int i = 0; i < Global.Data.roleData.GoodsDataList.Count; i++)
            {
                if ((-1 != boundIndex) && (-1 != unboundIndex))
                {
                    break;
                }
                if (Global.Data.roleData.GoodsDataList[i].GoodsID == goodsID)
                {
                    if (Global.Data.roleData.GoodsDataList[i].Binding == 1)
                    {
                        boundIndex = i;
                        continue;
                    }
                    unboundIndex = i;
                }
            }
            if (isBind)
            {
                if (-1 != boundIndex)
                {
                    return Global.Data.roleData.GoodsDataList[boundIndex];
                }
                if (-1 != unboundIndex)
                {
                    return Global.Data.roleData.GoodsDataList[unboundIndex];
                }
                return null;
            }
            if (-1 != unboundIndex)
            {
                return Global.Data.roleData.GoodsDataList[unboundIndex];
            }
            if (-1 != boundIndex)
            {
                return Global.Data.roleData.GoodsDataList[boundIndex];
            }
            return null;
        }

        /// <summary>
        /// Lists medicines loadable at the role's level that the bag does not hold, as placeholders
        /// from Parse(int) with Id -1. A placeholder is null when GoodVO has no row for the ID.
        /// </summary>
        public static List<Server.Data.GoodsData> GetNeedGetMedicineGoodsDataList()
        {
            List<Server.Data.GoodsData> list = new List<Server.Data.GoodsData>();
            int level = Global.Data.roleData.Level;
            List<int> allCanLoadedMedicineGoodsIds = MedicineVO.GetAllCanLoadedMedicineGoodsIds(level);
            List<Server.Data.GoodsData> bagMedicineList = GetBagAllMedicineGoodsDataList();
            if ((bagMedicineList != null) && (bagMedicineList.Count > 0))
            {
                for (int i = 0; i < bagMedicineList.Count; i++)
                {
                    int goodsID = bagMedicineList[i].GoodsID;
                    // List.Remove drops only the first occurrence, so each held stack removes its
                    // ID once.
                    allCanLoadedMedicineGoodsIds.Remove(goodsID);
                }
            }
            for (int j = 0; j < allCanLoadedMedicineGoodsIds.Count; j++)
            {
                Server.Data.GoodsData item = Parse(allCanLoadedMedicineGoodsIds[j]);
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// Merges held medicines with missing ones. Held items (GCount above 0) sort first, and
        /// each group is ordered by ascending medicine rank. Items with the same goods ID compare
        /// as equal.
        /// </summary>
        public static System.Collections.Generic.List<Server.Data.GoodsData> GetShowCanLoadedGoodsDataList()
        {
            List<Server.Data.GoodsData> list = new List<Server.Data.GoodsData>();
            List<Server.Data.GoodsData> bagMedicineList = GetBagAllMedicineGoodsDataList();
            if ((bagMedicineList != null) && (bagMedicineList.Count > 0))
            {
                list.AddRange(bagMedicineList);
            }
            List<Server.Data.GoodsData> neededMedicineList = GetNeedGetMedicineGoodsDataList();
            if ((neededMedicineList != null) && (neededMedicineList.Count > 0))
            {
                list.AddRange(neededMedicineList);
            }
            list.Sort(delegate (Server.Data.GoodsData a, Server.Data.GoodsData b) {
                if (a.GoodsID == b.GoodsID)
                {
                    return 0;
                }
                bool aHeld = a.GCount > 0;
                bool bHeld = b.GCount > 0;
                if (aHeld != bHeld)
                {
                    return aHeld ? -1 : 1;
                }
                MedicineVO aVO = ConfigVO<MedicineVO>.Instance.GetData(a.GoodsID);
                MedicineVO bVO = ConfigVO<MedicineVO>.Instance.GetData(b.GoodsID);
                // Subtracting ranks gives the order directly: rank 2 against rank 5 returns -3, so
                // rank 2 comes first. Each comparison looks up MedicineVO again.
                return (aVO.rank - bVO.rank);
            });
            return list;
        }

        /// <summary>
        /// Maps grid positions 0 to 10 to worn non-mount equipment; a later item at the same
        /// position overwrites an earlier one. GetUsingGoodsDataIndexForDic does the same keyed by
        /// int and also leaves out archangel gear.
        /// </summary>
        [Obsolete]
        public static Dictionary<EquipGridIndex, Server.Data.GoodsData> GetUsingGoodsDataIndexDic()
        {
            Dictionary<EquipGridIndex, Server.Data.GoodsData> dictionary = new Dictionary<EquipGridIndex, Server.Data.GoodsData>();
            if ((Global.Data.roleData == null) || (Global.Data.roleData.GoodsDataList == null))
            {
                return dictionary;
            }
            for (int i = 0; i < Global.Data.roleData.GoodsDataList.Count; i++)
            {
                if (((Global.Data.roleData.GoodsDataList[i] != null) && (Global.Data.roleData.GoodsDataList[i].Using > 0)) && !EquipManager.IsMountEquip(Global.Data.roleData.GoodsDataList[i]))
                {
                    int position = (int) GetEquipPositionMySelf(Global.Data.roleData.GoodsDataList[i]);
                    if ((position >= 0) && (position < 11))
                    {
                        dictionary[(EquipGridIndex) position] = Global.Data.roleData.GoodsDataList[i];
                    }
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Like the obsolete map, but keyed by int and leaving out archangel equipment as well as
        /// mount gear. Positions outside 0 to 10, including NotEquipGridIndex, are dropped.
        /// </summary>
        public static Dictionary<int, Server.Data.GoodsData> GetUsingGoodsDataIndexForDic()
        {
            Dictionary<int, Server.Data.GoodsData> dictionary = new Dictionary<int, Server.Data.GoodsData>();
            if (Global.Data.roleData.GoodsDataList == null)
            {
                return dictionary;
            }
            for (int i = 0; i < Global.Data.roleData.GoodsDataList.Count; i++)
            {
                if (((Global.Data.roleData.GoodsDataList[i] != null) && (Global.Data.roleData.GoodsDataList[i].Using > 0)) && !IsArchangelEquipments(Global.Data.roleData.GoodsDataList[i].GoodsID))
                {
                    if (EquipManager.IsMountEquip(Global.Data.roleData.GoodsDataList[i]))
                    {
                        continue;
                    }
                    int position = (int) GetEquipPositionMySelf(Global.Data.roleData.GoodsDataList[i]);
                    if ((position >= 0) && (position < 11))
                    {
                        dictionary[position] = Global.Data.roleData.GoodsDataList[i];
                    }
                }
            }
            return dictionary;
        }

        /// <summary>
        /// Clears and refills GameInstance.LocalData.RoleUsingGoodsDataList with worn non-mount
        /// items keyed by database Id, and returns that same shared dictionary. Any earlier
        /// reference to it sees the new contents. UnloadEquip, CheckTaoZhuangHint and
        /// GetGoodsDataFormRoleData work on this object. A null goods list returns a new empty
        /// dictionary and leaves the shared one untouched.
        /// </summary>
        public static Dictionary<long, Server.Data.GoodsData> GetUsingGoodsDataList()
        {
            Server.Data.RoleData roleData = Global.Data.roleData;
            if (roleData.GoodsDataList == null)
            {
                return new Dictionary<long, Server.Data.GoodsData>();
            }
            Dictionary<long, Server.Data.GoodsData> roleUsingGoodsDataList = GameInstance.LocalData.RoleUsingGoodsDataList;
            roleUsingGoodsDataList.Clear();
            int count = roleData.GoodsDataList.Count;
            for (int i = 0; i < count; i++)
            {
                Server.Data.GoodsData item = roleData.GoodsDataList[i];
                if (((item == null) || (item.Using <= 0)) || EquipManager.IsMountEquip(Global.Data.roleData.GoodsDataList[i]))
                {
                    continue;
                }
                long id = item.Id;
                // Items with duplicate Ids keep the last one seen.
                if (roleUsingGoodsDataList.ContainsKey(id))
                {
                    roleUsingGoodsDataList[id] = item;
                }
                else
                {
                    roleUsingGoodsDataList.Add(id, item);
                }
            }
            return roleUsingGoodsDataList;
        }

        /// <summary>
        /// Returns the database Id of the first item with this goods ID, or 0 when there is none or
        /// the list is null.
        /// </summary>
        public static long GetGoodsID(int goodsID)
        {
            if (Global.Data.roleData.GoodsDataList == null)
            {
                return 0L;
            }
            int missingId = 0;
            for (int i = 0; i < Global.Data.roleData.GoodsDataList.Count; i++)
            {
                if (Global.Data.roleData.GoodsDataList[i].GoodsID == goodsID)
                {
                    return Global.Data.roleData.GoodsDataList[i].Id;
                }
            }
            return missingId;
        }

        /// <summary>
        /// Plans which stacks of one goods ID to spend for totalNum units, in list order. E.g.
        /// stacks of 3, 5 and 4 with totalNum 6 give entries of 3 and 3 and then stop. Returns null
        /// for a non-positive total or a missing list. If the role holds too few, every stack is
        /// listed and the counts sum to less than totalNum.
        /// </summary>
        public static List<GoodsUseData> GetUseGoodsData(int goodsTableId, int totalNum)
        {
            if (totalNum <= 0)
            {
                return null;
            }
            if (Global.Data.roleData.GoodsDataList == null)
            {
                return null;
            }
            List<GoodsUseData> list = new List<GoodsUseData>();
            int remaining = totalNum;
            for (int i = 0; i < Global.Data.roleData.GoodsDataList.Count; i++)
            {
                if (Global.Data.roleData.GoodsDataList[i].GoodsID == goodsTableId)
                {
                    GoodsUseData item = new GoodsUseData {
                        goodsDbId = Global.Data.roleData.GoodsDataList[i].Id,
                        count = Mathf.Min(remaining, Global.Data.roleData.GoodsDataList[i].GCount)
                    };
                    list.Add(item);
                    // The full stack is subtracted even when only part was taken, so remaining can go
                    // negative. That ends the loop.
                    remaining -= Global.Data.roleData.GoodsDataList[i].GCount;
                    if (remaining <= 0)
                    {
                        break;
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Quick use is a config flag: IsQuickUse above zero; a missing row gives false.
        /// </summary>
        public static bool GoodIsCanQuickUse(int goodId)
        {
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodId);
            return ((data != null) && (data.IsQuickUse > 0));
        }

        /// <summary>
        /// True while the current local time is at or before StartTicks + CDTicks for this ID; an
        /// ID with no entry is never cooling down.
        /// </summary>
        public static bool GoodsCoolDown(int goodsID)
        {
            CoolDownItem item = null;
            if (GoodsCoolDownDict.TryGetValue(goodsID, out item))
            {
                long correctLocalTime = Global.GetCorrectLocalTime();
                return (correctLocalTime <= (item.StartTicks + item.CDTicks));
            }
            return false;
        }

        /// <summary>
        /// Tradable here means unbound (Binding 0 or below) and marked as business in config.
        /// </summary>
        public static bool GoodsDataIsBusiness(Server.Data.GoodsData goodsData)
        {
            return ((goodsData != null) && ((goodsData.Binding <= 0) && GoodVOLogic.ConfigIsBusiness(goodsData.GoodsID)));
        }

        public static bool GoodsIsShowQuickTradeTips(int goodId)
        {
            return GoodVOLogic.GoodsIsShowQuickTradeTips(goodId);
        }

        /// <summary>
        /// Returns the elapsed share of the cooldown, or 1 when no entry exists or it has ended.
        /// E.g. start 1000, length 4000 and now 2000 give 0.25.
        /// </summary>
        public static float GetGoodsCoolDownPercent(int goodsID)
        {
            CoolDownItem item = null;
            if (!GoodsCoolDownDict.TryGetValue(goodsID, out item))
                return 1f;
            long correctLocalTime = Global.GetCorrectLocalTime();
            if (correctLocalTime > (item.StartTicks + item.CDTicks))
                return 1f;
            return (correctLocalTime - item.StartTicks) / (float)item.CDTicks;
        }

        /// <summary>
        /// Builds a one-count preview item with no database Id set, for icon display only.
        /// </summary>
        public static QuadGoodsIcon GetPreviewQuadGoodsIcon(int goodsID)
        {
            Server.Data.GoodsData goodsData = new Server.Data.GoodsData();
            goodsData.GoodsID = goodsID;
            goodsData.GCount = 1;
            QuadGoodsIcon icon = new QuadGoodsIcon(goodsData);
            return icon;
        }

        public static EquipGridIndex GetEquipPositionMySelf(Server.Data.GoodsData goodsData)
        {
            return GetEquipPosition(Global.Data.roleData, goodsData);
        }

        /// <summary>
        /// Maps an item to its equipment grid slot by category. Rings use BagIndex 0 for
        /// JieZhi_ZuoShou and any other value for JieZhi_YouShou. Weapons and archangel gear go by
        /// the role's hand type: 0 gives FuWuQi and 1 gives WuQi. Hand type 2 gives WuQi for action
        /// types 2, 3 and 5, and otherwise depends on BagIndex. Mount categories have their own
        /// slots, and anything else is NotEquipGridIndex.
        /// </summary>
        public static EquipGridIndex GetEquipPosition(Server.Data.RoleData roleData, Server.Data.GoodsData goodsData)
        {
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
            if (data == null)
            {
                return EquipGridIndex.NotEquipGridIndex;
            }
            EquipGridIndex notEquipGridIndex = EquipGridIndex.NotEquipGridIndex;
            switch ((ItemCategories) data.Categoriy)
            {
                case ItemCategories.TouKui:
                    return EquipGridIndex.TouKui;

                case ItemCategories.KaiJia:
                    return EquipGridIndex.ShangYi;

                case ItemCategories.HuShou:
                    return EquipGridIndex.HuShou;

                case ItemCategories.HuTui:
                    return EquipGridIndex.HuTui;

                case ItemCategories.XueZi:
                    return EquipGridIndex.XieZi;

                case ItemCategories.XiangLian:
                    return EquipGridIndex.XiangLian;

                case ItemCategories.YaoDai:
                    return EquipGridIndex.YaoDai;

                case ItemCategories.JieZhi:
                    if (goodsData.BagIndex != 0)
                    {
                        notEquipGridIndex = EquipGridIndex.JieZhi_YouShou;
                    }
                    else
                    {
                        notEquipGridIndex = EquipGridIndex.JieZhi_ZuoShou;
                    }
                    return notEquipGridIndex;
            }
            if (((data.Categoriy >= (int)ItemCategories.EquipWeaponMin) && (data.Categoriy <= (int)ItemCategories.EquipWeaponMax)) || (data.Categoriy == (int)ItemCategories.Archangel))
            {
                int occID = 0;
                // With no role data, occupation 0 is used for the hand type and action type
                // lookups.
                if (roleData != null)
                {
                    occID = roleData.OccupationID;
                }
                int handType = data.GetHandType(occID);
                int actionType = data.GetActionType(occID);
                if (handType == 0)
                {
                    return EquipGridIndex.FuWuQi;
                }
                if (handType == 1)
                {
                    return EquipGridIndex.WuQi;
                }
                if (handType == 2)
                {
                    switch (actionType)
                    {
                        case 2:
                        case 3:
                        case 5:
                            return EquipGridIndex.WuQi;
                    }
                    // Other hand-type-2 action types follow BagIndex: 0 gives FuWuQi, anything
                    // else WuQi. Hand types other than 0, 1 and 2 fall through to the mount switch
                    // and end as NotEquipGridIndex.
                    if (goodsData.BagIndex == 0)
                    {
                        return EquipGridIndex.FuWuQi;
                    }
                    return EquipGridIndex.WuQi;
                }
            }
            switch ((ItemCategories) data.Categoriy)
            {
                case ItemCategories.Collar:
                    return EquipGridIndex.Necklace;

                case ItemCategories.Saddle:
                    return EquipGridIndex.Saddle;

                case ItemCategories.HorseShoe:
                    return EquipGridIndex.Clevis;

                case ItemCategories.HorsePedal:
                    return EquipGridIndex.Pedal;

                case ItemCategories.HorseWhip:
                    return EquipGridIndex.Romal;

                case ItemCategories.Checkrein:
                    return EquipGridIndex.Rein;
            }
            return EquipGridIndex.NotEquipGridIndex;
        }

        /// <summary>
        /// Returns the localized category name through Global.GetLang. Categories 7 and 0x111 share
        /// a key, as do 8 and 0x110, and unlisted categories give string.Empty.
        /// </summary>
        public static string GetGoodsNameByCategory(int category)
        {
            switch (category)
            {
                case 11:
                    return Global.GetLang("STR_101467");

                case 12:
                    return Global.GetLang("STR_101468");

                case 13:
                    return Global.GetLang("STR_101469");

                case 14:
                    return Global.GetLang("STR_101470");

                case 15:
                    return Global.GetLang("STR_101471");

                case 0x10:
                    return Global.GetLang("STR_101472");

                case 0x11:
                    return Global.GetLang("STR_101473");

                case 0x12:
                    return Global.GetLang("STR_101474");

                case 0x13:
                    return Global.GetLang("STR_101475");

                case 20:
                    return Global.GetLang("STR_101477");

                case 0:
                    return Global.GetLang("STR_101478");

                case 1:
                    return Global.GetLang("STR_101479");

                case 2:
                    return Global.GetLang("STR_101480");

                case 3:
                    return Global.GetLang("STR_101481");

                case 4:
                    return Global.GetLang("STR_101482");

                case 0x1f:
                    return Global.GetLang("STR_101483");

                case 5:
                    return Global.GetLang("STR_101484");

                case 6:
                    return Global.GetLang("STR_101485");

                case 7:
                case 0x111:
                    return Global.GetLang("STR_101486");

                case 8:
                case 0x110:
                    return Global.GetLang("STR_101487");

                case 9:
                    return Global.GetLang("STR_101488");

                case 10:
                    return Global.GetLang("STR_101489");

                case 50:
                    return Global.GetLang("STR_101490");

                case 60:
                    return Global.GetLang("STR_101491");

                case 70:
                    return Global.GetLang("STR_101492");

                case 80:
                    return Global.GetLang("STR_101493");

                case 90:
                    return Global.GetLang("STR_101494");

                case 100:
                    return Global.GetLang("STR_101495");

                case 110:
                    return Global.GetLang("STR_101496");

                case 120:
                    return Global.GetLang("STR_101497");

                case 180:
                    return Global.GetLang("STR_101498");

                case 230:
                    return Global.GetLang("STR_101499");

                case 250:
                    return Global.GetLang("STR_101500");

                case 0x12d:
                    return Global.GetLang("STR_101501");

                case 0x12e:
                    return Global.GetLang("STR_101502");

                case 0x12f:
                    return Global.GetLang("STR_101503");

                case 0x191:
                    return Global.GetLang("STR_101504");

                case 0x2bd:
                    return Global.GetLang("STR_101505");

                case 0xfb:
                    return Global.GetLang("STR_101506");

                case 0xfc:
                    return Global.GetLang("STR_101507");

                case 0xfd:
                    return Global.GetLang("STR_101508");

                case 0x259:
                    return Global.GetLang("STR_101509");

                case 0xff:
                    return Global.GetLang("STR_101510");

                case 0x100:
                    return Global.GetLang("STR_101511");

                case 0x102:
                    return Global.GetLang("STR_101512");

                case 600:
                    return Global.GetLang("STR_101513");

                case 0x112:
                    return Global.GetLang("STR_101514");

                case 260:
                    return Global.GetLang("STR_101515");

                case 0x105:
                    return Global.GetLang("STR_101516");

                case 0x106:
                    return Global.GetLang("STR_101517");
            }
            return string.Empty;
        }

        /// <summary>
        /// Fixed money types map to language keys, and types 0 and 30 give an empty name. Any other
        /// type takes its name from CoinVO, and stays empty when CoinVO has no row.
        /// </summary>
        public static string GetMoneyNameByType(int type)
        {
            string name = string.Empty;
            switch (type)
            {
                case 0:
                    break;

                case 8:
                    name = Global.GetLang("STR_101994");
                    break;

                case 1:
                    name = Global.GetLang("STR_101519");
                    break;

                case 0x97:
                    name = Global.GetLang("STR_101520");
                    break;

                case 30:
                    break;

                case 50:
                    name = Global.GetLang("STR_101521");
                    break;

                case 40:
                    name = Global.GetLang("STR_101522");
                    break;

                case 150:
                    name = Global.GetLang("STR_101523");
                    break;

                case 60:
                    name = Global.GetLang("STR_101524");
                    break;

                case 0x3d:
                    name = Global.GetLang("STR_101525");
                    break;

                case 0x3e:
                    name = Global.GetLang("STR_101526");
                    break;

                case 0x71:
                    name = Global.GetLang("STR_101527");
                    break;

                case 0x60:
                    name = Global.GetLang("STR_101528");
                    break;

                default:
                {
                    CoinVO coinDataByMoneyType = CoinVO.GetDataByMoneyType(type);
                    if (coinDataByMoneyType != null)
                    {
                        name = coinDataByMoneyType.Name;
                    }
                    break;
                }
            }
            return name;
        }

        /// <summary>
        /// Adds addVal1 times each coefficient present in the dictionary to its matching output,
        /// with keys being ExtProp names via ToString. Flat stats are truncated through long before
        /// adding, while percentage-style ones keep fractions. E.g. a coefficient of 1.5 with 7
        /// points gives 10.5, so MaxAttack grows by 10 and AttackPercent by 10.5. A null or empty
        /// dictionary changes nothing, and strengthDir holds whichever stat's coefficients are
        /// passed.
        /// </summary>
        public static void GetPointToProperty(Dictionary<string, double> strengthDir, int addVal1, ref float addWuGongJiUp, ref float addWuGongJiDown, ref float addWuFangUp, ref float addWuFangDown, ref float addFaFangUp, ref float addFaFangDown, ref float addShengMing, ref float shanBi, ref float mingzhong, ref float addMoGongJiUp, ref float addMoGongJiDown, ref double AttackPercent, ref double Lucky, ref double MaxLifePercent, ref double PhyIncreasePercent, ref double PhyDecreasePercent, ref double MagicIncreasePercent, ref double MagicDecreasePercent, ref double HitRateFix, ref double DodgeRateFix, ref double DecreaseInjureSpecial, ref double FatalAttack)
        {
            double gain = 0.0;
            if ((strengthDir != null) && (strengthDir.Count > 0))
            {
                if (strengthDir.ContainsKey(ExtProp.MaxAttack.ToString()))
                {
                    gain = addVal1 * strengthDir[ExtProp.MaxAttack.ToString()];
                    // The cast to long truncates toward zero, so a negative gain of -2.7 adds -2.
                    addWuGongJiUp = addWuGongJiUp + (long) gain;
                }
                if (strengthDir.ContainsKey(ExtProp.MinAttack.ToString()))
                {
                    gain = addVal1 * strengthDir[ExtProp.MinAttack.ToString()];
                    addWuGongJiDown = addWuGongJiDown + (long) gain;
                }
                if (strengthDir.ContainsKey(ExtProp.MaxDefense.ToString()))
                {
                    gain = addVal1 * strengthDir[ExtProp.MaxDefense.ToString()];
                    addWuFangUp = addWuFangUp + (long) gain;
                }
                if (strengthDir.ContainsKey(ExtProp.MinDefense.ToString()))
                {
                    gain = addVal1 * strengthDir[ExtProp.MinDefense.ToString()];
                    addWuFangDown = addWuFangDown + (long) gain;
                }
                if (strengthDir.ContainsKey(ExtProp.MaxMDefense.ToString()))
                {
                    gain = addVal1 * strengthDir[ExtProp.MaxMDefense.ToString()];
                    addFaFangUp = addFaFangUp + (long) gain;
                }
                if (strengthDir.ContainsKey(ExtProp.MinMDefense.ToString()))
                {
                    gain = addVal1 * strengthDir[ExtProp.MinMDefense.ToString()];
                    addFaFangDown = addFaFangDown + (long) gain;
                }
                if (strengthDir.ContainsKey(ExtProp.MaxLifeV.ToString()))
                {
                    gain = addVal1 * strengthDir[ExtProp.MaxLifeV.ToString()];
                    addShengMing = addShengMing + (long) gain;
                }
                if (strengthDir.ContainsKey(ExtProp.Dodge.ToString()))
                {
                    gain = addVal1 * strengthDir[ExtProp.Dodge.ToString()];
                    shanBi = shanBi + (long) gain;
                }
                if (strengthDir.ContainsKey(ExtProp.HitV.ToString()))
                {
                    gain = addVal1 * strengthDir[ExtProp.HitV.ToString()];
                    mingzhong = mingzhong + (long) gain;
                }
                if (strengthDir.ContainsKey(ExtProp.MaxMAttack.ToString()))
                {
                    gain = addVal1 * strengthDir[ExtProp.MaxMAttack.ToString()];
                    addMoGongJiUp = addMoGongJiUp + (long) gain;
                }
                if (strengthDir.ContainsKey(ExtProp.MinMAttack.ToString()))
                {
                    gain = addVal1 * strengthDir[ExtProp.MinMAttack.ToString()];
                    addMoGongJiDown = addMoGongJiDown + (long) gain;
                }
                if (strengthDir.ContainsKey(ExtProp.AttackPercent.ToString()))
                {
                    gain = addVal1 * strengthDir[ExtProp.AttackPercent.ToString()];
                    AttackPercent += gain;
                }
                if (strengthDir.ContainsKey(ExtProp.Lucky.ToString()))
                {
                    gain = addVal1 * strengthDir[ExtProp.Lucky.ToString()];
                    Lucky += gain;
                }
                if (strengthDir.ContainsKey(ExtProp.MaxLifePercent.ToString()))
                {
                    gain = addVal1 * strengthDir[ExtProp.MaxLifePercent.ToString()];
                    MaxLifePercent += gain;
                }
                if (strengthDir.ContainsKey(ExtProp.PhyIncreasePercent.ToString()))
                {
                    gain = addVal1 * strengthDir[ExtProp.PhyIncreasePercent.ToString()];
                    PhyIncreasePercent += gain;
                }
                if (strengthDir.ContainsKey(ExtProp.PhyDecreasePercent.ToString()))
                {
                    gain = addVal1 * strengthDir[ExtProp.PhyDecreasePercent.ToString()];
                    PhyDecreasePercent += gain;
                }
                if (strengthDir.ContainsKey(ExtProp.MagicIncreasePercent.ToString()))
                {
                    gain = addVal1 * strengthDir[ExtProp.MagicIncreasePercent.ToString()];
                    MagicIncreasePercent += gain;
                }
                if (strengthDir.ContainsKey(ExtProp.MagicDecreasePercent.ToString()))
                {
                    gain = addVal1 * strengthDir[ExtProp.MagicDecreasePercent.ToString()];
                    MagicDecreasePercent += gain;
                }
                if (strengthDir.ContainsKey(ExtProp.HitRateFix.ToString()))
                {
                    gain = addVal1 * strengthDir[ExtProp.HitRateFix.ToString()];
                    HitRateFix += gain;
                }
                if (strengthDir.ContainsKey(ExtProp.DodgeRateFix.ToString()))
                {
                    gain = addVal1 * strengthDir[ExtProp.DodgeRateFix.ToString()];
                    DodgeRateFix += gain;
                }
                if (strengthDir.ContainsKey(ExtProp.DecreaseInjureSpecial.ToString()))
                {
                    gain = addVal1 * strengthDir[ExtProp.DecreaseInjureSpecial.ToString()];
                    DecreaseInjureSpecial += gain;
                }
                if (strengthDir.ContainsKey(ExtProp.FatalAttack.ToString()))
                {
                    gain = addVal1 * strengthDir[ExtProp.FatalAttack.ToString()];
                    FatalAttack += gain;
                }
            }
        }

        /// <summary>
        /// Formats one property line from its RoleTipVO row. The color level is the value of the
        /// first jewellest entry whose RandomPropertyVO Property equals the row's ZiDuan; jewellest
        /// is split by '|' and ',' through UIHelper.GetSplitDic. Integer properties print the value
        /// cast to int, which truncates. Others print the value times 100 with one decimal, e.g.
        /// 0.125 gives '+12.5%'.
        /// </summary>
        public static string GetPetZhuoyuePropStrWithColor(int flag, double value, string jewellest)
        {
            string emptyText = "";
            RoleTipVO data = ConfigVO<RoleTipVO>.Instance.GetData(flag);
            if (data == null)
            {
                return emptyText;
            }
            string name = data.ZiDuan;
            int colorLevel = -1;
            if (!string.IsNullOrEmpty(jewellest) && !string.IsNullOrEmpty(name))
            {
                Dictionary<int, int> splitDic = UIHelper.GetSplitDic(jewellest, '|', ',');
                if ((splitDic != null) && (splitDic.Count > 0))
                {
                    foreach (KeyValuePair<int, int> pair in splitDic)
                    {
                        RandomPropertyVO randomPropertyVO = ConfigVO<RandomPropertyVO>.Instance.GetData(pair.Key);
                        if ((randomPropertyVO != null) && randomPropertyVO.Property.Equals(name))
                        {
                            colorLevel = pair.Value;
                            break;
                        }
                    }
                }
            }
            string colorTag = "";
            switch (colorLevel)
            {
                case 0:
                    colorTag = "[ffffff]";
                    break;

                case 1:
                    colorTag = "[88f2a6]";
                    break;

                case 2:
                    colorTag = "[89c1f5]";
                    break;

                case 3:
                    colorTag = "[c982f8]";
                    break;

                case 4:
                    colorTag = "[ffc259]";
                    break;

                case 6:
                    colorTag = "[ff77ac]";
                    break;
            }
            name = data.Name;
            if (RoleTipVO.IsInt(flag))
            {
                if (!string.IsNullOrEmpty(colorTag))
                {
                    return string.Format("{0}  +{1}", name, (int) value);
                }
                return string.Format("{0}  +{1}", name, (int) value);
            }
            double percent = value * 100.0;
            if (!string.IsNullOrEmpty(colorTag))
            {
                return string.Format("{0}  +{1}%", name, percent.ToString("f1"));
            }
            return string.Format("{0}  +{1}%", name, percent.ToString("f1"));
        }

        /// <summary>
        /// Returns the first main-bag item (Site 0) flagged for quick use that QuickCanUse accepts
        /// with at least one usable unit. QuickCanUse may show a hint during the scan.
        /// </summary>
        public static Server.Data.GoodsData GetQuickGoodByBag()
        {
            if ((Global.Data.roleData == null) || (Global.Data.roleData.GoodsDataList == null))
            {
                return null;
            }
            List<Server.Data.GoodsData> goodsDataList = Global.Data.roleData.GoodsDataList;
            for (int i = 0; i < goodsDataList.Count; i++)
            {
                Server.Data.GoodsData data = goodsDataList[i];
                if (((data != null) && (data.Site == 0)) && GoodIsCanQuickUse(data.GoodsID))
                {
                    int avaiableNumber = 0;
                    if (QuickCanUse(data, data.GCount, ref avaiableNumber) && (avaiableNumber > 0))
                    {
                        return data;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first item with this goods ID at Site 0; items at other sites are ignored.
        /// </summary>
        public static Server.Data.GoodsData GetTotalGoodByID(int goodsID)
        {
            if ((Global.Data.roleData == null) || (Global.Data.roleData.GoodsDataList == null))
            {
                return null;
            }
            List<Server.Data.GoodsData> goodsDataList = Global.Data.roleData.GoodsDataList;
            for (int i = 0; i < goodsDataList.Count; i++)
            {
                Server.Data.GoodsData data = goodsDataList[i];
                if (((data != null) && (data.GoodsID == goodsID)) && (data.Site == 0))
                {
                    return data;
                }
            }
            return null;
        }

        /// <summary>
        /// Sums stacks at Site 0 only, skipping items with Using 1. With isBinding, only bound
        /// stacks (Binding above 0) count.
        /// </summary>
        public static int GetTotalGoodsCountByID(int goodsID, bool isBinding = false)
        {
            if (Global.Data.roleData == null)
            {
                return 0;
            }
            int total = 0;
            List<Server.Data.GoodsData> goodsDataList = Global.Data.roleData.GoodsDataList;
            if (goodsDataList == null)
            {
                return 0;
            }
            for (int i = 0; i < goodsDataList.Count; i++)
            {
                if ((((goodsDataList[i] == null) || (goodsDataList[i].GoodsID != goodsID)) || ((goodsDataList[i].Site != 0) || (isBinding && (goodsDataList[i].Binding <= 0)))) || (goodsDataList[i].Using == 1))
                {
                    continue;
                }
                total += goodsDataList[i].GCount;
            }
            return total;
        }

        /// <summary>
        /// Sums over the role's list and five warehouse bags, but only items whose Site is 0 or one
        /// of those five bag IDs. Items the role's list holds at other sites are left out.
        /// isBinding restricts the count to bound stacks, and items with Using 1 are skipped.
        /// </summary>
        public static int GetTotalGoodsCountByIDIncludeWarehouse(int goodsID, bool isBinding = false)
        {
            if (Global.Data.roleData == null)
            {
                return 0;
            }
            int total = 0;
            List<Server.Data.GoodsData> target = new List<Server.Data.GoodsData>();
            if (Global.Data.roleData.GoodsDataList != null)
            {
                target.AddRange(Global.Data.roleData.GoodsDataList);
            }
            BagDetailData bagDetail = BagCangKuManager.GetBagDetail(1017);
            if (bagDetail.GoodsDataList != null)
            {
                target.AddRange(bagDetail.GoodsDataList);
            }
            BagDetailData bagDetail1021 = BagCangKuManager.GetBagDetail(1021);
            if (bagDetail1021.GoodsDataList != null)
            {
                target.AddRange(bagDetail1021.GoodsDataList);
            }
            BagDetailData bagDetail1019 = BagCangKuManager.GetBagDetail(1019);
            List<Server.Data.GoodsData> goodsDataList = bagDetail1019.GoodsDataList;
            if ((goodsDataList != null) && (goodsDataList.Count > 0))
            {
                target.AddRange(goodsDataList);
            }
            BagDetailData bagDetail1027 = BagCangKuManager.GetBagDetail(1027);
            if (bagDetail1027.GoodsDataList != null)
            {
                target.AddRange(bagDetail1027.GoodsDataList);
            }
            BagDetailData bagDetail1028 = BagCangKuManager.GetBagDetail(1028);
            if (bagDetail1028.GoodsDataList != null)
            {
                target.AddRange(bagDetail1028.GoodsDataList);
            }
            if (target.Count == 0)
            {
                return 0;
            }
            for (int i = 0; i < target.Count; i++)
            {
                if ((((target[i] != null) && (target[i].GoodsID == goodsID)) && (((target[i].Site == 0) || (target[i].Site == 1017) || (target[i].Site == 1021) || (target[i].Site == 1019) || (target[i].Site == 1028) || (target[i].Site == 1027)) && (!isBinding || (target[i].Binding > 0)))) && (target[i].Using != 1))
                {
                    total += target[i].GCount;
                }
            }
            return total;
        }

        /// <summary>
        /// Counts units, not stacks, of every item in this category across all sites and use
        /// states.
        /// </summary>
        public static int GetGoodsCountByCategory(ItemCategories category)
        {
            if (Global.Data.roleData.GoodsDataList == null)
            {
                return 0;
            }
            int total = 0;
            List<Server.Data.GoodsData> goodsDataList = Global.Data.roleData.GoodsDataList;
            for (int i = 0; i < goodsDataList.Count; i++)
            {
                Server.Data.GoodsData data = goodsDataList[i];
                if (data == null)
                {
                    continue;
                }
                GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(data.GoodsID);
                if (goodVO == null)
                {
                    continue;
                }
                if (goodVO.Categoriy == ((int) category))
                {
                    total += data.GCount;
                }
            }
            return total;
        }

        /// <summary>
        /// Counts units at Site 0 that are not in use (Using 0).
        /// </summary>
        public static int GetTotalBagGoodsCountById(int goodsId)
        {
            if ((Global.Data.roleData == null) || (Global.Data.roleData.GoodsDataList == null))
            {
                return 0;
            }
            int total = 0;
            List<Server.Data.GoodsData> goodsDataList = Global.Data.roleData.GoodsDataList;
            for (int i = 0; i < goodsDataList.Count; i++)
            {
                if (((goodsDataList[i] != null) && (goodsDataList[i].Site == 0)) && ((goodsDataList[i].Using == 0) && (goodsDataList[i].GoodsID == goodsId)))
                {
                    total += goodsDataList[i].GCount;
                }
            }
            return total;
        }

        /// <summary>
        /// Counts bound units (Binding above 0) at every site.
        /// </summary>
        public static int GetTotalBindingGoodsCountByID(int goodsID)
        {
            if (Global.Data.roleData.GoodsDataList == null)
            {
                return 0;
            }
            int total = 0;
            for (int i = 0; i < Global.Data.roleData.GoodsDataList.Count; i++)
            {
                Server.Data.GoodsData data = Global.Data.roleData.GoodsDataList[i];
                if (data == null)
                {
                    continue;
                }
                if ((data.Binding > 0) && (data.GoodsID == goodsID))
                {
                    total += data.GCount;
                }
            }
            return total;
        }

        /// <summary>
        /// Counts every stack of this goods ID, whatever its site, binding or use state.
        /// </summary>
        public static int GetTotalGoodsCountByIDIngnoreTime(int goodsID)
        {
            if ((Global.Data.roleData == null) || (Global.Data.roleData.GoodsDataList == null))
            {
                return 0;
            }
            int total = 0;
            List<Server.Data.GoodsData> goodsDataList = Global.Data.roleData.GoodsDataList;
            for (int i = 0; i < goodsDataList.Count; i++)
            {
                Server.Data.GoodsData data = goodsDataList[i];
                if ((data != null) && (data.GoodsID == goodsID))
                {
                    total += data.GCount;
                }
            }
            return total;
        }

        /// <summary>
        /// Counts only stacks with Binding exactly 0; entries are read without a null check.
        /// </summary>
        public static int GetTotalUnBindingGoodsCountByID(int goodsID)
        {
            if (Global.Data.roleData.GoodsDataList == null)
            {
                return 0;
            }
            int total = 0;
            for (int i = 0; i < Global.Data.roleData.GoodsDataList.Count; i++)
            {
                if (Global.Data.roleData.GoodsDataList[i].GoodsID == goodsID)
                {
                    total += (Global.Data.roleData.GoodsDataList[i].Binding == 0) ? Global.Data.roleData.GoodsDataList[i].GCount : 0;
                }
            }
            return total;
        }

        /// <summary>
        /// Counts units at Site 0 that are in use (Using 1).
        /// </summary>
        public static int GetTotalUsingGoodsCountById(int goodsId)
        {
            if ((Global.Data.roleData == null) || (Global.Data.roleData.GoodsDataList == null))
            {
                return 0;
            }
            int total = 0;
            List<Server.Data.GoodsData> goodsDataList = Global.Data.roleData.GoodsDataList;
            for (int i = 0; i < goodsDataList.Count; i++)
            {
                if (((goodsDataList[i] != null) && (goodsDataList[i].Site == 0)) && ((goodsDataList[i].Using == 1) && (goodsDataList[i].GoodsID == goodsId)))
                {
                    total += goodsDataList[i].GCount;
                }
            }
            return total;
        }

        /// <summary>
        /// True when the GoodVO occupation list contains the role's occupation; false for a null
        /// config or null role data.
        /// </summary>
        public static bool IsCurrentOccupationEquip(GoodVO goodVO)
        {
            return ((goodVO != null) && ((Global.Data.roleData != null) && goodVO.OccupationIdIsContain(Global.Data.roleData.OccupationID, false)));
        }

        /// <summary>
        /// Equipment is any category from 0 to 32 except 9. The int overload applies the same rule
        /// after a config lookup.
        /// </summary>
        public static bool IsEquip(GoodVO goodVO)
        {
            bool isEquip = false;
            if (goodVO == null)
            {
                return isEquip;
            }
            int categoriy = goodVO.Categoriy;
            return ((categoriy >= 0) && (((categoriy < 0x21) && (categoriy != 9)) && (categoriy != 0x21)));
        }

        public static bool IsEquip(int goodsId)
        {
            GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsId);
            if (goodVO == null)
            {
                return false;
            }
            int categoriy = goodVO.Categoriy;
            return ((categoriy >= 0) && (((categoriy < 0x21) && (categoriy != 9)) && (categoriy != 0x21)));
        }

        public static bool IsFashion(Server.Data.GoodsData gd)
        {
            return IsFashion(gd.GoodsID);
        }

        public static bool IsFashion(int goodID)
        {
            GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodID);
            if (goodVO == null)
            {
                return false;
            }
            return IsFashion(goodVO);
        }

        public static bool IsFashion(GoodVO goodVO)
        {
            ItemCategories categories = (ItemCategories) goodVO.Categoriy;
            return IsFashion(categories);
        }

        /// <summary>
        /// Fashion categories are 260 to 274 inclusive. The GoodVO overload does not null-check its
        /// argument.
        /// </summary>
        public static bool IsFashion(ItemCategories categories)
        {
            return (((int) categories >= 260) && ((int) categories <= 274));
        }

        /// <summary>
        /// True for weapons of hand type 0 or 1, for non-fashion items of hand type 2, and for the
        /// TouKui, KaiJia, XiangLian, HuShou, JieZhi, HuTui, XueZi and YaoDai categories. The
        /// BagIndex checks for hand type 2 and rings cover both values, so BagIndex never changes
        /// the result. The GoodVO row must exist.
        /// </summary>
        public static bool IsWearEquip(Server.Data.GoodsData goods)
        {
            if (goods == null)
            {
                return false;
            }
            GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(goods.GoodsID);
            int categoriy = goodVO.Categoriy;
            int handType = goodVO.GetHandType(Global.OccId);
            int bagIndex = goods.BagIndex;
            if (((categoriy >= (int)ItemCategories.EquipWeaponMin) && (categoriy <= (int)ItemCategories.EquipWeaponMax)) && (handType == 1))
            {
                return true;
            }
            if ((handType == 2) && ((bagIndex != 0) && !IsFashion(goods)))
            {
                return true;
            }
            if (((categoriy >= (int)ItemCategories.EquipWeaponMin) && (categoriy <= (int)ItemCategories.EquipWeaponMax)) && (handType == 0))
            {
                return true;
            }
            if ((handType == 2) && ((bagIndex == 0) && !IsFashion(goods)))
            {
                return true;
            }
            if (categoriy == (int)ItemCategories.TouKui)
            {
                return true;
            }
            if (categoriy == (int)ItemCategories.KaiJia)
            {
                return true;
            }
            if (categoriy == (int)ItemCategories.XiangLian)
            {
                return true;
            }
            if (categoriy == (int)ItemCategories.HuShou)
            {
                return true;
            }
            if ((categoriy == (int)ItemCategories.JieZhi) && (goods.BagIndex == 0))
            {
                return true;
            }
            if ((categoriy == (int)ItemCategories.JieZhi) && (goods.BagIndex != 0))
            {
                return true;
            }
            if (categoriy == (int)ItemCategories.HuTui)
            {
                return true;
            }
            if (categoriy == (int)ItemCategories.XueZi)
            {
                return true;
            }
            if (categoriy == (int)ItemCategories.YaoDai)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A weapon is any category between EquipWeaponMin and EquipWeaponMax inclusive.
        /// </summary>
        public static bool IsWeapon(GoodVO goodVO)
        {
            if (goodVO == null)
            {
                return false;
            }
            int categoriy = goodVO.Categoriy;
            return ((goodVO.Categoriy >= (int)ItemCategories.EquipWeaponMin) && (goodVO.Categoriy <= (int)ItemCategories.EquipWeaponMax));
        }

        public static bool IsWeapon(int goodsId)
        {
            GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsId);
            if (goodVO != null)
            {
                return IsWeapon(goodVO);
            }
            return false;
        }

        /// <summary>
        /// Every branch returns true, so the result does not depend on the inputs; toType '-1' or
        /// an empty toType returns before any splitting.
        /// </summary>
        public static bool CanUseGoodsByExtraTypeProperty(string toType, string toTypeProperty, bool errHint = true)
        {
            if (!("-1" != toType) || (toType.Length <= 0))
            {
                return true;
            }
            string[] toTypes = toType.Split(new char[] { ',' });
            string[] toTypeProperties = toTypeProperty.Split(new char[] { ',' });
            if (toTypes.Length != toTypeProperties.Length)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Checks use without hints, then works out how many units can be used. For ItemAddVal
        /// goods, GuoShiLogic sets avaiableNumber from CaleAvailableNumber even when
        /// CaleAvailableTip fails; in that case a hint is shown and false returned. Other goods can
        /// use their whole stack, and CurrentNum matters only for ItemAddVal. When CanUseGoods
        /// fails, avaiableNumber is 0.
        /// </summary>
        public static bool QuickCanUse(Server.Data.GoodsData data, int CurrentNum, ref int avaiableNumber)
        {
            int goodsID = data.GoodsID;
            bool canUse = CanUseGoods(goodsID, false, true, true, null);
            if (!canUse)
            {
                avaiableNumber = 0;
                return canUse;
            }
            GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsID);
            switch (((ItemCategories) goodVO.Categoriy))
            {
                case ItemCategories.ItemAddVal:
                {
                    GuoShiLogic uILogic = ModuleManager.Instance.GetUILogic<GuoShiLogic>();
                    bool withinCap = uILogic.CaleAvailableTip(goodsID, CurrentNum);
                    avaiableNumber = uILogic.CaleAvailableNumber(goodsID, CurrentNum);
                    if (!withinCap)
                    {
                        Super.HintMainText(Global.GetLang("FruitNumMax"), false, false);
                        return false;
                    }
                    return true;
                }
            }
            avaiableNumber = data.GCount;
            return true;
        }

        /// <summary>
        /// Shortens running cooldowns of every medicine with the ManualMedicineBlood bit by moving
        /// StartTicks earlier. A cutCdTime up to 1 is a fraction of the length: 0.2 on 5000 ticks
        /// moves it 1000. Larger values are a tick count; the tiny addend lifts values just under a
        /// whole number, so 299.99995 becomes 300 after truncation. Medicines with no entry are
        /// left alone.
        /// </summary>
        public static void RedGoodsCoolDown(double cutCdTime)
        {
            List<MedicineVO> dataList = ConfigVO<MedicineVO>.Instance.GetDataList();
            for (int i = 0; i < dataList.Count; i++)
            {
                if ((dataList[i].type & (int)MedicineType.ManualMedicineBlood) > 0)
                {
                    CoolDownItem item = null;
                    if (GoodsCoolDownDict.TryGetValue(dataList[i].ID, out item))
                    {
                        if (cutCdTime <= 1.0)
                        {
                            item.StartTicks -= (int) (cutCdTime * item.CDTicks);
                        }
                        else
                        {
                            item.StartTicks -= (int) (cutCdTime + 9.9999997473787516E-05);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends one SpriteModGoods request (first argument 1) for the source item with its current
        /// fields. The target's database Id goes last, or 0 when nothing is being replaced.
        /// </summary>
        public static void ReplaceEquip(Server.Data.GoodsData sourceGoodsData, Server.Data.GoodsData targetGoodsData)
        {
            long key = 0L;
            if (targetGoodsData != null)
            {
                key = targetGoodsData.Id;
            }
            BagLogic.SpriteModGoods(1, sourceGoodsData.Id, sourceGoodsData.GoodsID, sourceGoodsData.Using, sourceGoodsData.Site, sourceGoodsData.GCount, sourceGoodsData.BagIndex, string.Empty, key);
        }

        /// <summary>
        /// Unidentified weapons (nIdentified 0) get a hint, but the use still goes on through
        /// ToUseGoods1.
        /// </summary>
        public static void ToUseGoods(Server.Data.GoodsData goodsData, bool needCheck = true, bool isBatchUse = false, System.Action<bool> action = null)
        {
            if (goodsData != null)
            {
                GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
                if (data != null)
                {
                    int categoriy = data.Categoriy;
                    if (((categoriy >= (int)ItemCategories.EquipWeaponMin) && (categoriy <= (int)ItemCategories.EquipWeaponMax)) && (goodsData.nIdentified == 0))
                    {
                        Super.HintMainText(Global.GetLang("STR_101541"), false, false);
                    }
                }
                ToUseGoods1(goodsData, needCheck, isBatchUse, action);
            }
        }

        /// <summary>
        /// Equips an item. With needCheck it stops when CanUseGoods or CanDirectUseGoods refuses,
        /// and those may show hints. For equipment it gathers the matching pieces and refuses when
        /// the main bag lacks room for them. It then gives worn pieces the candidate's BagIndex and
        /// calls HandleEquip if the candidate is not already in use. Non-equipment goods do nothing
        /// further here.
        /// </summary>
        public static void ToUseGoods1(Server.Data.GoodsData goodsData, bool needCheck = true, bool isBatchUse = false, System.Action<bool> action = null)
        {
            if (goodsData != null)
            {
                if (needCheck)
                {
                    if (!CanUseGoods(goodsData.GoodsID, true, true, true, null))
                    {
                        return;
                    }
                    if (!CanDirectUseGoods(goodsData.GoodsID, true))
                    {
                        return;
                    }
                }
                GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
                if (data != null)
                {
                    int categoriy = data.Categoriy;
                    if (IsEquip(data))
                    {
                        int occupationID = Global.OccId;
                        int actionType = data.GetActionType(occupationID);
                        int handType = data.GetHandType(occupationID);
                        List<Server.Data.GoodsData> list = null;
                        if ((categoriy >= (int)ItemCategories.EquipWeaponMin) && (categoriy <= (int)ItemCategories.EquipWeaponMax))
                        {
                            list = BagUtil.FindWuQi(categoriy, actionType, handType);
                        }
                        else
                        {
                            list = BagUtil.FindEquip(categoriy, false);
                        }
                        // Categories 10 and 9 skip the room check. Otherwise, e.g., two pieces
                        // found with one free slot shows a hint and stops.
                        if (((10 != categoriy) && (9 != categoriy)) && (GetBaoGuoSpaceCount() < list.Count))
                        {
                            Super.HintMainText(Global.GetLang("STR_101540"), false, false);
                            return;
                        }
                        for (int i = 0; i < list.Count; i++)
                        {
                            if (list[i] != null)
                            {
                                int bagIndex = goodsData.BagIndex;
                                if (list[i].Using == 1)
                                {
                                    int wuqiHandType = FlatBufferVO<GoodVO>.Instance.GetData(list[i].GoodsID).GetHandType(occupationID);
                                    // Except for category 6 and hand-type-2 weapons, a worn piece
                                    // is given the candidate's BagIndex locally before the request
                                    // is sent.
                                    if ((6 != categoriy) && (wuqiHandType != 2))
                                    {
                                        list[i].BagIndex = bagIndex;
                                    }
                                }
                            }
                        }
                        if (goodsData.Using == 0)
                        {
                            HandleEquip(goodsData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks only in the main bag (type 0); a missing item or config does nothing.
        /// </summary>
        public static void ToUseGoodsDBId(long goodsDBId, bool needCheck = true)
        {
            Server.Data.GoodsData vdata = GetGoodsDataByDbID(goodsDBId, 0);
            if (vdata != null)
            {
                GoodVO vgoodVO = FlatBufferVO<GoodVO>.Instance.GetData(vdata.GoodsID);
                if (vgoodVO == null)
                {
                    return;
                }
                ToUseGoods(vdata, needCheck, false, null);
            }
        }

        /// <summary>
        /// Confirms the item is in the main bag by database Id and gets its target index from
        /// BagUtil.FindEquipBagIndex. It then replaces the worn piece of that category at that
        /// index, or nothing when that slot is empty.
        /// </summary>
        public static void HandleEquip(Server.Data.GoodsData loadData)
        {
            Server.Data.GoodsData goodsDataByDbID = GetGoodsDataByDbID(loadData.Id, 0);
            if (goodsDataByDbID != null)
            {
                GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(loadData.GoodsID);
                if (data != null)
                {
                    int categoriy = data.Categoriy;
                    int bagIndex = BagUtil.FindEquipBagIndex(loadData.Id);
                    Server.Data.GoodsData targetGoodsData = BagUtil.FindUsingEuip(data.Categoriy, bagIndex);
                    ReplaceEquip(loadData, targetGoodsData);
                }
            }
        }

        /// <summary>
        /// Sets the new BagIndex and Using 1 on the local object before the request is sent.
        /// category and handType are not used.
        /// </summary>
        public static void LoadEquip(Server.Data.GoodsData goodsData, int category, int handType)
        {
            if (goodsData != null)
            {
                goodsData.BagIndex = BagUtil.FindEquipBagIndexChange(goodsData.Id);
                goodsData.Using = 1;
                BagLogic.SpriteModGoods(1, goodsData.Id, goodsData.GoodsID, goodsData.Using, goodsData.Site, goodsData.GCount, goodsData.BagIndex, string.Empty, 0L);
            }
        }

        /// <summary>
        /// Marks the item unused and moves it to bagIndex unless it is category 6 or a hand-type-2
        /// item. It then sends a request with first argument 2 and drops the item from the shared
        /// worn dictionary, so readers no longer see it before the next rebuild. The GoodVO lookup
        /// must succeed.
        /// </summary>
        public static void UnloadEquip(Server.Data.GoodsData data, int bagIndex, int category)
        {
            data.Using = 0;
            int occupationID = 0;
            if (Global.Data.roleData != null)
            {
                occupationID = Global.Data.roleData.OccupationID;
            }
            int handType = FlatBufferVO<GoodVO>.Instance.GetData(data.GoodsID).GetHandType(occupationID);
            if ((6 != category) && (handType != 2))
            {
                data.BagIndex = bagIndex;
            }
            BagLogic.SpriteModGoods(2, data.Id, data.GoodsID, data.Using, data.Site, data.GCount, data.BagIndex, "", 0L);
            if (GameInstance.LocalData.RoleUsingGoodsDataList.ContainsKey(data.Id))
            {
                GameInstance.LocalData.RoleUsingGoodsDataList.Remove(data.Id);
            }
        }

        /// <summary>
        /// Stores 'NO' under the role ID concatenated with the database Id, once the role's level
        /// reaches IdentifyLv. GetIdentifyRedDotStatus reads an absent key as 'YES'.
        /// </summary>
        public static void SetIdentifyRedDotStatus(long vDBId, int vGoodsId)
        {
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(vGoodsId);
            if ((data != null) && (Global.Data.roleData.Level >= data.IdentifyLv))
            {
                PlayerPrefs.SetString(Global.Data.roleData.RoleID.ToString() + vDBId.ToString(), "NO");
            }
        }

        /// <summary>
        /// Builds the key the same way as the setter, with the database Id already given as text.
        /// </summary>
        public static void RemoveIdentifyRedDotStatus(string vDBId)
        {
            string key = Global.Data.roleData.RoleID.ToString() + vDBId;
            if (PlayerPrefs.HasKey(key))
            {
                PlayerPrefs.DeleteKey(key);
            }
        }

        /// <summary>
        /// True until SetIdentifyRedDotStatus has stored a value other than 'YES' for this item.
        /// </summary>
        public static bool GetIdentifyRedDotStatus(long vDBId)
        {
            return (PlayerPrefs.GetString(Global.Data.roleData.RoleID.ToString() + vDBId.ToString(), "YES") == "YES");
        }

        /// <summary>
        /// Drug-category goods play their MedicineVO Sound in 2D at full volume; other goods stay
        /// silent.
        /// </summary>
        public static void PlaySoundAfterUse(int goodsID)
        {
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsID);
            if (data != null)
            {
                if (data.Categoriy == (int)ItemCategories.ItemDrug)
                {
                    MedicineVO dataOrNull = ConfigVO<MedicineVO>.Instance.GetData(goodsID);
                    if (!string.IsNullOrEmpty(dataOrNull.Sound))
                    {
                        TMAudioManager.PlayCue2D(dataOrNull.Sound, 1f);
                    }
                }
            }
        }

        /// <summary>
        /// UsingHint is a language key resolved through MultiLangModule before it is shown.
        /// </summary>
        public static void ShowHintAfterUse(int goodsID)
        {
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsID);
            if (data != null)
            {
                if (!string.IsNullOrEmpty(data.UsingHint))
                {
                    Super.HintMainText(MultiLangModule.GetLangConfig(data.UsingHint), false, false);
                }
            }
        }

        /// <summary>
        /// Quick identify needs a real item (Id not 0), its config, the role's occupation and the
        /// role at or above IdentifyLv. It is then allowed when IsIdentifyExcellent is negative or
        /// the role's level is at most QuickIdentifyLv.
        /// </summary>
        public static bool CanQuickJianDing(Server.Data.GoodsData goodsData)
        {
            if (goodsData == null)
            {
                return false;
            }
            if (goodsData.Id == 0)
            {
                return false;
            }
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
            if (data == null)
            {
                return false;
            }
            if (!IsCurrentOccupationEquip(data))
            {
                return false;
            }
            if (Global.Data.roleData.Level < data.IdentifyLv)
            {
                return false;
            }
            return ((data.IsIdentifyExcellent < 0) || (Global.Data.roleData.Level <= UnifiedConfig.SpecialPara.GetIntData("QuickIdentifyLv")));
        }

        /// <summary>
        /// Asks SystemOpen, without hints, whether function 9006 is open; the weapon comparison
        /// uses this to decide whether the left weapon slot counts.
        /// </summary>
        public static bool GetLeftHandOpen()
        {
            return SystemOpen.IsGongNengOpend(9006, false, false, false);
        }

        public static bool IsArchangelEquipments(int vGoodsId)
        {
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(vGoodsId);
            if (data != null)
            {
                return (data.Categoriy == (int)ItemCategories.Archangel);
            }
            return false;
        }

        /// <summary>
        /// Same category test as the goods-ID overload, without the config lookup.
        /// </summary>
        public static bool IsArchangelEquipments(GoodVO vGoodVo)
        {
            if (vGoodVo != null)
            {
                return vGoodVo.Categoriy == (int)ItemCategories.Archangel;
            }
            return false;
        }

        /// <summary>
        /// Equipment and other goods both return the trimmed config title; missing data returns the
        /// STR_101466 text.
        /// </summary>
        public static string GetGoodsNameByGoodsData(Server.Data.GoodsData goodsData)
        {
            if (goodsData == null)
            {
                return Global.GetLang("STR_101466");
            }
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
            if (data == null)
            {
                return Global.GetLang("STR_101466");
            }
            if (!IsEquip(data))
            {
                return data.Title_Language.Trim();
            }
            return data.Title_Language.Trim();
        }

        /// <summary>
        /// Counts as finished when no pending ExcellenceDic_Wash entries remain; null goods count
        /// as not finished.
        /// </summary>
        public static bool GetEquipJinJieIsFinish(Server.Data.GoodsData goodsData)
        {
            if (goodsData == null)
            {
                return false;
            }
            if ((goodsData.ExcellenceDic_Wash != null) && (goodsData.ExcellenceDic_Wash.Count > 0))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Looks the ExclusiveEquipVO up by goods ID and reports it only when IsInherit is false;
        /// Name is left unchanged otherwise.
        /// </summary>
        public static bool GetEquipHasZhuanSuJinJie(Server.Data.GoodsData goodsData, ref string Name)
        {
            if (goodsData == null)
            {
                return false;
            }
            ExclusiveEquipVO data = ConfigVO<ExclusiveEquipVO>.Instance.GetData(goodsData.GoodsID);
            if ((data != null) && !data.IsInherit)
            {
                Name = data.GetExclusiveName_Language();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Looks the ExclusiveEquipVO up by the item's ZhuanShuID rather than its GoodsID; Name is
        /// set only when a row exists.
        /// </summary>
        public static bool GetEquipHasZhuanSu(Server.Data.GoodsData goodsData, ref string Name)
        {
            if (goodsData == null)
            {
                return false;
            }
            ExclusiveEquipVO data = ConfigVO<ExclusiveEquipVO>.Instance.GetData(goodsData.ZhuanShuID);
            if (data != null)
            {
                Name = data.GetExclusiveName_Language();
                return true;
            }
            return false;
        }

        public static bool GetEquipHasZhuanSu(Server.Data.GoodsData goodsData)
        {
            if (goodsData == null)
            {
                return false;
            }
            ExclusiveEquipVO data = ConfigVO<ExclusiveEquipVO>.Instance.GetData(goodsData.ZhuanShuID);
            return (data != null);
        }

        public static ExclusiveEquipVO GetEquipExclusive(Server.Data.GoodsData goodsData)
        {
            if (goodsData == null)
            {
                return null;
            }
            return ConfigVO<ExclusiveEquipVO>.Instance.GetData(goodsData.ZhuanShuID);
        }

        /// <summary>
        /// True for categories 12, 14 and 25, and for 17 unless the action type is 1; false for
        /// everything else. ActionType matters only for category 17.
        /// </summary>
        public static bool IsShuanShou(int categoriy, int ActionType)
        {
            switch (categoriy)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                case 11:
                    return false;

                case 12:
                case 14:
                case 0x19:
                    return true;

                case 15:
                    return false;
            }
            if (categoriy == 17)
            {
                if (ActionType == 1)
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Equipment and goods with a positive GlUI can always be used directly; others need a
        /// positive UsingMode. errHint is not consulted.
        /// </summary>
        public static bool CanDirectUseGoods(int goodsID, bool errHint = true)
        {
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsID);
            if (data == null)
            {
                return false;
            }
            int categoriy = data.Categoriy;
            if (IsEquip(data))
            {
                return true;
            }
            if (data.GlUI > 0)
            {
                return true;
            }
            string title_Language = data.Title_Language;
            int usingMode = data.UsingMode;
            if (usingMode <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs its checks in order, stops at the first failure and hints when errHint is set. The
        /// checks are occupation (unless the item loads for every occupation), sex, PK points for
        /// SUB_PKZHI magic, stat and level requirements, and for auto-recovery potions whether life
        /// or magic is already full. When jugeOccupation is false, the config may still turn the
        /// occupation check back on.
        /// </summary>
        public static bool CanUseGoods(int goodsID, bool errHint = true, bool jugeOccupation = true, bool jugeAttr = true, GoodVO gVO = null)
        {
            GoodVO vo = gVO;
            if (vo == null)
            {
                vo = FlatBufferVO<GoodVO>.Instance.GetData(goodsID);
            }
            if (vo == null)
            {
                Debug.LogError("can't find GoodID:" + goodsID, false, false);
                return false;
            }
            string titleLanguage = vo.Title_Language;
            string execMagic = vo.ExecMagic;
            if (!jugeOccupation)
            {
                jugeOccupation = ConfigSystemParam.JugeOccupationGoodsID(goodsID);
            }
            if (jugeOccupation && !vo.IsAllOccupationCanLoad())
            {
                if (!IsCurrentOccupationEquip(vo))
                {
                    if (errHint)
                    {
                        Super.HintMainText(Global.GetLang("STR_101529"), false, false);
                    }
                    return false;
                }
            }
            if ((-1 != vo.ToSex) && (vo.ToSex != AldaRix.GameFramework.Global.Data.roleData.RoleSex))
            {
                if (errHint)
                {
                    Super.HintMainText(Global.GetLang("STR_101530"), false, false);
                }
                return false;
            }
            if (vo.ExecMagic.StartsWith("SUB_PKZHI") && (AldaRix.GameFramework.Global.Data.roleData.PKPoint <= 0))
            {
                if (errHint)
                {
                    Super.HintMainText(Global.GetLang("STR_101531"), false, false);
                }
                return false;
            }
            // CanUseGoodsAttr runs, and may show hints, even when jugeAttr is false; only its
            // result is ignored in that case.
            if (!CanUseGoodsAttr(goodsID, errHint, null) && jugeAttr)
            {
                return false;
            }
            if (errHint)
            {
                // Membership in these lists is a substring search for the ID's text within each
                // system parameter string.
                string lifeGoodsIDs = ConfigSystemParam.GetSystemParamByName("AutoAddLifeVGoodsIDs", true);
                string magicGoodsIDs = ConfigSystemParam.GetSystemParamByName("AutoAddMagicVGoodsIDs", true);
                // An item in both the life and magic lists is refused only when life is full or
                // zero and, in addition, magic is full or life is zero.
                if ((-1 != lifeGoodsIDs.IndexOf(goodsID.ToString())) && (-1 != magicGoodsIDs.IndexOf(goodsID.ToString())))
                {
                    if ((AldaRix.GameFramework.Global.Data.roleData.NewLifeV >= AldaRix.GameFramework.Global.Data.roleData.NewMaxLifeV) || (AldaRix.GameFramework.Global.Data.roleData.NewLifeV <= 0L))
                    {
                        if ((AldaRix.GameFramework.Global.Data.roleData.MagicV >= AldaRix.GameFramework.Global.Data.roleData.MaxMagicV) || (AldaRix.GameFramework.Global.Data.roleData.NewLifeV <= 0L))
                        {
                            Super.HintMainText(Global.GetLang("STR_101532"), false, false);
                            return false;
                        }
                    }
                    // Items in both lists skip the single-list checks below.
                    return true;
                }
                if (-1 != lifeGoodsIDs.IndexOf(goodsID.ToString()))
                {
                    if ((AldaRix.GameFramework.Global.Data.roleData.NewLifeV >= AldaRix.GameFramework.Global.Data.roleData.NewMaxLifeV) || (AldaRix.GameFramework.Global.Data.roleData.NewLifeV <= 0L))
                    {
                        Super.HintMainText(Global.GetLang("STR_101533"), false, false);
                        return false;
                    }
                }
                if (-1 != magicGoodsIDs.IndexOf(goodsID.ToString()))
                {
                    if ((AldaRix.GameFramework.Global.Data.roleData.MagicV >= AldaRix.GameFramework.Global.Data.roleData.MaxMagicV) || (AldaRix.GameFramework.Global.Data.roleData.NewLifeV <= 0L))
                    {
                        Super.HintMainText(Global.GetLang("STR_101534"), false, false);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Checks sex, level and, for equipment categories and mount gear, the four stat
        /// requirements against GetCurrentRoleProp. A sex mismatch returns false without a hint;
        /// the other failures hint when errHint is set.
        /// </summary>
        public static bool CanUseGoodsAttr(int goodsID, bool errHint = true, GoodVO gVO = null)
        {
            GoodVO vo = gVO;
            if (vo == null)
            {
                vo = FlatBufferVO<GoodVO>.Instance.GetData(goodsID);
            }
            if (vo == null)
            {
                return false;
            }
            int categoriy = vo.Categoriy;
            int toLevel = vo.ToLevel;
            int toSex = vo.ToSex;
            string toType = vo.ToType.ToString();
            string toTypeProperty = vo.ToTypeProperty.ToString();
            if (!CanUseGoodsByExtraTypeProperty(toType, toTypeProperty, errHint))
            {
                return false;
            }
            if (toSex >= 0)
            {
                if (AldaRix.GameFramework.Global.Data.roleData.RoleSex != toSex)
                {
                    return false;
                }
            }
            if (toLevel >= 0)
            {
                if (AldaRix.GameFramework.Global.Data.roleData.Level < toLevel)
                {
                    if (errHint)
                    {
                        Super.HintMainText(string.Format(Global.GetLang("STR_101535"), Global.GetShowLevel(toLevel, false, false)), false, false);
                    }
                    return false;
                }
            }
            int occupationID = AldaRix.GameFramework.Global.Data.roleData.OccupationID;
            if (((categoriy >= 0) && (categoriy < (int)ItemCategories.EquipMax)) || 
                EquipManager.IsMountEquip(vo))
            {
                if ((long) Global.GetCurrentRoleProp(6, 0) < vo.GetStrength(occupationID))
                {
                    if (errHint)
                    {
                        Super.HintMainText(Global.GetLang("STR_101536"), false, false);
                    }
                    return false;
                }
                if ((long) Global.GetCurrentRoleProp(6, 1) < vo.GetIntelligence(occupationID))
                {
                    if (errHint)
                    {
                        Super.HintMainText(Global.GetLang("STR_101537"), false, false);
                    }
                    return false;
                }
                if ((long) Global.GetCurrentRoleProp(6, 2) < vo.GetDexterity(occupationID))
                {
                    if (errHint)
                    {
                        Super.HintMainText(Global.GetLang("STR_101538"), false, false);
                    }
                    return false;
                }
                if ((long) Global.GetCurrentRoleProp(6, 3) < vo.GetConstitution(occupationID))
                {
                    if (errHint)
                    {
                        Super.HintMainText(Global.GetLang("STR_101539"), false, false);
                    }
                    return false;
                }
            }
            return true;
        }

        public static int GetGoodsUsingModeByGoodsID(int goodsID)
        {
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsID);
            if (data == null)
            {
                return 0;
            }
            return data.UsingMode;
        }

        /// <summary>
        /// Builds a goods item from a comma string. Seven or more fields go to the one-argument
        /// Parse, which reads only ID, count and isUp. Shorter strings fill ID, count, Binding,
        /// Forge_level, AppendPropLev, Lucky and ExcellenceInfo in that order; fields that fail to
        /// parse become 0. With isNeed, the parsed count becomes NeedCount and GCount becomes the
        /// role's held count, e.g. '1001,5' gives NeedCount 5.
        /// </summary>
        public static Server.Data.GoodsData Parse(string goodStr, bool isNeed = false)
        {
            Server.Data.GoodsData goods = null;
            if (string.IsNullOrEmpty(goodStr))
            {
                return null;
            }
            string[] strArray = goodStr.Split(new char[] { ',' });
            if (strArray.Length >= 7)
            {
                // Overload resolution picks Parse(string value) here, since it needs no optional
                // argument, so this is not a recursive call.
                goods = Parse(goodStr);
                if ((goods != null) & isNeed)
                {
                    goods.NeedCount = goods.GCount;
                    goods.GCount = GetTotalGoodsCountByID(goods.GoodsID, false);
                }
            }
            else
            {
                goods = new Server.Data.GoodsData();
                if (strArray.Length > 0)
                {
                    int.TryParse(strArray[0], out goods.GoodsID);
                }
                if (strArray.Length > 1)
                {
                    if (isNeed)
                    {
                        goods.GCount = GetTotalGoodsCountByID(goods.GoodsID, false);
                        int.TryParse(strArray[1], out goods.NeedCount);
                    }
                    else
                    {
                        int.TryParse(strArray[1], out goods.GCount);
                    }
                }
                if (strArray.Length > 2)
                {
                    int.TryParse(strArray[2], out goods.Binding);
                }
                if (strArray.Length > 3)
                {
                    int.TryParse(strArray[3], out goods.Forge_level);
                }
                if (strArray.Length > 4)
                {
                    int.TryParse(strArray[4], out goods.AppendPropLev);
                }
                if (strArray.Length > 5)
                {
                    int.TryParse(strArray[5], out goods.Lucky);
                }
                if (strArray.Length > 6)
                {
                    int.TryParse(strArray[6], out goods.ExcellenceInfo);
                }
            }
            return goods;
        }

        /// <summary>
        /// Returns a placeholder with Id -1 for a configured goods ID. It logs an error and returns
        /// null when GoodVO has no row.
        /// </summary>
        public static Server.Data.GoodsData Parse(int goodsID)
        {
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsID);
            if (data == null)
            {
                Debug.LogError("goodsID:" + goodsID + " goods.xml中没有找到此物品，请策划同学检查", false, false);
                return null;
            }
            return new Server.Data.GoodsData { Id = -1L, GoodsID = goodsID };
        }

        /// <summary>
        /// Id -1 marks an item that is not from the database. The fields are ID, count and an isUp
        /// flag (above 0), each converted with Global.SafeConvertToInt32.
        /// </summary>
        public static Server.Data.GoodsData Parse(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            string[] strArray = value.Split(new char[] { ',' });
            Server.Data.GoodsData data = new Server.Data.GoodsData();
            data.Id = -1L;
            if (strArray.Length > 0)
            {
                data.GoodsID = Global.SafeConvertToInt32(strArray[0]);
            }
            if (strArray.Length > 1)
            {
                data.GCount = Global.SafeConvertToInt32(strArray[1]);
            }
            if (strArray.Length > 2)
            {
                data.isUp = Global.SafeConvertToInt32(strArray[2]) > 0;
            }
            return data;
        }

        /// <summary>
        /// Reads 'quality,max' pairs separated by '|' from the QiangHuaMax parameter, e.g.
        /// '3,15|4,18' gives 18 for quality 4. An unmatched quality or empty parameter gives 13.
        /// Pairs without exactly two parts are skipped, while non-numeric ones throw from
        /// int.Parse.
        /// </summary>
        public static int GetMaxQiangHuaLevel(int quality)
        {
            string systemParamByName = ConfigSystemParam.GetSystemParamByName("QiangHuaMax", true);
            if (!string.IsNullOrEmpty(systemParamByName))
            {
                string[] strArray = systemParamByName.Split(new char[] { '|' });
                if ((strArray != null) && (strArray.Length > 0))
                {
                    for (int i = 0; i < strArray.Length; i++)
                    {
                        string[] pair = strArray[i].Split(new char[] { ',' });
                        if ((pair != null) && (pair.Length == 2))
                        {
                            int pairQuality = int.Parse(pair[0]);
                            int maxLevel = int.Parse(pair[1]);
                            if (pairQuality == quality)
                            {
                                return maxLevel;
                            }
                        }
                    }
                }
            }
            return 13;
        }

        /// <summary>
        /// Opens the suit activation hint when wearing this item would reach a suit tier not
        /// reached without it. It then offers the wardrobe when that suit's buff is also in the
        /// wardrobe. It reads the shared worn dictionary as it stands, and any exception ends the
        /// method silently.
        /// </summary>
        public static void CheckTaoZhuangHint(Server.Data.GoodsData goodsData)
        {
            try
            {
                if ((goodsData.EquipSuitGroupID <= 0) || (GameInstance.LocalData.RoleUsingGoodsDataList == null))
                {
                    return;
                }
                // Uses roleData.Occupation here, where most other lookups use OccupationID.
                List<EquipSuitConfigVO> oneSuitVOList = GetOneSuitVOList(goodsData.EquipSuitGroupID, Global.Data.roleData.Occupation);
                if ((oneSuitVOList != null) && (oneSuitVOList.Count != 0))
                {
                    List<Server.Data.GoodsData> suitPieces = new List<Server.Data.GoodsData>();
                    // Collects worn pieces of the same suit group; the candidate may be among
                    // them, and the tier loop leaves it out.
                    Dictionary<long, Server.Data.GoodsData>.Enumerator enumerator = GameInstance.LocalData.RoleUsingGoodsDataList.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        if (enumerator.Current.Value.EquipSuitGroupID == goodsData.EquipSuitGroupID)
                        {
                            suitPieces.Add(enumerator.Current.Value);
                        }
                    }
                    EquipSuitConfigVO metTierVO = null;
                    EquipSuitConfigVO newTierVO = null;
                    int otherPieceCount = 0;
                    // Tiers are visited in list order, so metTierVO and newTierVO each end as the
                    // last qualifying tier in that order. E.g. with tiers of 2 and 4 pieces and
                    // three other qualifying pieces, metTierVO is the 2-piece tier and newTierVO
                    // the 4-piece tier, so the hint shows.
                    for (int j = 0; j < oneSuitVOList.Count; j++)
                    {
                        otherPieceCount = 0;
                        int pieceIndex = 0;
                        while (pieceIndex < suitPieces.Count)
                        {
                            if (goodsData.EquipSuitGroupID == suitPieces[pieceIndex].EquipSuitGroupID)
                            {
                                GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(suitPieces[pieceIndex].GoodsID);
                                // The item being checked is excluded, so otherPieceCount counts the other
                                // pieces. metTierVO is the tier already met without it, and newTierVO is the
                                // tier met once it is added.
                                if ((data.NewSuitID >= oneSuitVOList[j].EquipLv) && (suitPieces[pieceIndex] != goodsData))
                                {
                                    otherPieceCount++;
                                    if (otherPieceCount >= oneSuitVOList[j].EquipNum)
                                    {
                                        metTierVO = oneSuitVOList[j];
                                    }
                                }
                                if ((otherPieceCount + 1) >= oneSuitVOList[j].EquipNum)
                                {
                                    newTierVO = oneSuitVOList[j];
                                }
                            }
                            pieceIndex++;
                        }
                    }
                    if ((newTierVO != metTierVO) && (newTierVO != null))
                    {
                        // Passes the new tier, its piece count, and the piece count of the last
                        // tier in the list.
                        UIViewManager.Instance.OpenWindow(UIViewID.SuitJiHuoHint, true, new object[] { newTierVO, newTierVO.EquipNum, oneSuitVOList[oneSuitVOList.Count - 1].EquipNum });
                        for (int i = 0; i < WardrobeModule.listBuffInWardrobe.Count; i++)
                        {
                            int wardrobeSuitGroupID = WardrobeModule.listBuffInWardrobe[i];
                            if (newTierVO.SuitGroupID == wardrobeSuitGroupID)
                            {
                                // ListBuffActivated is indexed by the tier's SuitGroupType. The
                                // second button closes the bag and opens the wardrobe at that
                                // level.
                                int level = WardrobeModule.ListBuffActivated[newTierVO.SuitGroupType];
                                WardrobeVO nowBuffDataByID = WardrobeModule.GetVObyLevel(level);
                                Action<MessageBoxView> action = messageBoxView => messageBoxView.CloseWindow();
                                Action<MessageBoxView> cancelCallback = delegate (MessageBoxView messageBoxView) {
                                    messageBoxView.CloseWindow();
                                    UIViewManager.Instance.CloseWindow(UIViewID.Bag);
                                    UIViewManager.Instance.OpenWindow(UIViewID.Wardrobe, true, new object[] { 1, level });
                                };
                                string message = string.Format(Global.GetLang("Wardrobe_RepeatSkillSuitBagMessage"), nowBuffDataByID.Name, newTierVO.GetSuitGroupName_Language());
                                MessageBoxView.ShowMessageBox(message, Global.GetLang("WorldBoss_Text15"), action, Global.GetLang("STR_111026"), cancelCallback, true, -1, null, MessageBoxType.None);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only items with Site -1000 are kept in the portable list, which is created on first use;
        /// duplicates are not checked.
        /// </summary>
        public static void AddPortableGoodsData(Server.Data.GoodsData goodsData)
        {
            if (goodsData.Site == -1000)
            {
                if (GameInstance.LocalData.PortableGoodsDataList == null)
                {
                    GameInstance.LocalData.PortableGoodsDataList = new List<Server.Data.GoodsData>();
                }
                GameInstance.LocalData.PortableGoodsDataList.Add(goodsData);
            }
        }

        /// <summary>
        /// Sets the RoleAttrGuoShi red dot: on when the role holds any fruit from
        /// HongDianGuoShiList whose stat is still below the cap for its level. A goodsId of 0 or
        /// less, or a listed fruit, triggers the recompute; any other goodsId turns the dot off.
        /// Errors, such as a missing level row, are swallowed and leave the dot as it was.
        /// </summary>
        public static void CheckGuoShi(int goodsId = 0)
        {
            try
            {
                if ((HongDianGuoShiList.Count == 0) && (GuoShiLogic.GOODIDS != null))
                {
                    for (int i = 0; i < GuoShiLogic.GOODIDS.Length; i++)
                    {
                        HongDianGuoShiList.Add(GuoShiLogic.GOODIDS[i]);
                    }
                }
                bool isShowRedDot = false;
                if ((goodsId <= 0) || HongDianGuoShiList.Contains(goodsId))
                {
                    ZhuanShengAddPointVO zhuanShengAddPointDataByLv = GetZhuanShengAddPointDataByLv(AldaRix.GameFramework.Global.Data.roleData.Level);
                    // The arrays are ordered strength, dexterity, intelligence, constitution, and
                    // a fruit's goods ID minus 6401 indexes them. So listed IDs must lie between
                    // 6401 and 6404, e.g. 6403 compares intelligence. Other IDs throw and end the
                    // method through the catch.
                    int[] levelPoints = new int[] { zhuanShengAddPointDataByLv.Strength, zhuanShengAddPointDataByLv.Dexterity, zhuanShengAddPointDataByLv.Intelligence, zhuanShengAddPointDataByLv.Constitution };
                    double[] currentPoints = new double[] { Global.GetCurrentRolePropOutGuoShi(3, 0x17), Global.GetCurrentRolePropOutGuoShi(3, 0x19), Global.GetCurrentRolePropOutGuoShi(3, 0x18), Global.GetCurrentRolePropOutGuoShi(3, 0x1a) };
                    for (int j = 0; j < HongDianGuoShiList.Count; j++)
                    {
                        Server.Data.GoodsData goodsData = GetTotalGoodByID(HongDianGuoShiList[j]);
                        int levelPoint = levelPoints[HongDianGuoShiList[j] - 6401];
                        double currentPoint = currentPoints[HongDianGuoShiList[j] - 6401];
                        if (((goodsData != null) && (goodsData.GCount > 0)) && (currentPoint < levelPoint))
                        {
                            isShowRedDot = true;
                        }
                    }
                }
                RedDotModule.Instance.SetRedDotActive(RedDotId.RoleAttrGuoShi, isShowRedDot, false);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns the first row whose range from ID to MaxLevel contains lv, both ends inclusive.
        /// E.g. rows 1 to 50 and 51 to 100 give the second for level 51. Returns null when no row
        /// matches.
        /// </summary>
        public static ZhuanShengAddPointVO GetZhuanShengAddPointDataByLv(int lv)
        {
            List<ZhuanShengAddPointVO> allData = ZhuanShengAddPointVO.GetAllData();
            int levelMin = 0;
            int maxLevel = 0;
            for (int i = 0; i < allData.Count; i++)
            {
                levelMin = allData[i].ID;
                maxLevel = allData[i].MaxLevel;
                if ((lv >= levelMin) && (lv <= maxLevel))
                {
                    return allData[i];
                }
            }
            return null;
        }

        /// <summary>
        /// True when the item's SaleConfirm is 1; the GoodVO row must exist.
        /// </summary>
        public static bool IsImportantGoods(int goodsID)
        {
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsID);
            return (1 == data.SaleConfirm);
        }

        /// <summary>
        /// Maps a money type to a goods ID; types 0, 30 and any unlisted type give 2233.
        /// </summary>
        public static int GetGoodIDByMoneyType(int type)
        {
            int goodsID = 2233;
            switch (type)
            {
                case 0:
                    break;

                case 1:
                    goodsID = 7004;
                    break;

                case 30:
                    break;

                case 50:
                    goodsID = 7006;
                    break;

                case 40:
                    goodsID = 7005;
                    break;

                case 113:
                    goodsID = 2235;
                    break;

                case 60:
                    goodsID = 1;
                    break;

                case 61:
                    goodsID = 2;
                    break;

                case 62:
                    goodsID = 3;
                    break;

                case 96:
                    goodsID = 7007;
                    break;

                case 2101:
                    goodsID = 940461;
                    break;

                default:
                    goodsID = 2233;
                    break;
            }
            return goodsID;
        }

        /// <summary>
        /// Counts every stack of the ID in the role's list; the list itself must exist.
        /// </summary>
        public static int SafeGetTotalGoodsCountByID(int goodsID)
        {
            int count = 0;
            List<Server.Data.GoodsData> goodsDataList = Global.Data.roleData.GoodsDataList;
            if (goodsDataList.Count == 0)
            {
                return count;
            }
            for (int i = 0; i < goodsDataList.Count; i++)
            {
                if ((goodsDataList[i] != null) && (goodsDataList[i].GoodsID == goodsID))
                {
                    count += goodsDataList[i].GCount;
                }
            }
            return count;
        }

        /// <summary>
        /// Sorts rewards in place: non-equipment before equipment, then higher GoodsQuality first,
        /// then higher SortIndex first. Every goods ID needs a GoodVO row.
        /// </summary>
        public static void CommonJieSuanSort(List<Server.Data.GoodsData> GoodsAward)
        {
            if (GoodsAward == null)
            {
                return;
            }
            GoodsAward.Sort(delegate (Server.Data.GoodsData a, Server.Data.GoodsData b) {
                if (IsEquip(a.GoodsID) != IsEquip(b.GoodsID))
                {
                    return IsEquip(a.GoodsID) ? 1 : -1;
                }
                int qualityA = FlatBufferVO<GoodVO>.Instance.GetData(a.GoodsID).GoodsQuality;
                int qualityB = FlatBufferVO<GoodVO>.Instance.GetData(b.GoodsID).GoodsQuality;
                if (qualityA > qualityB)
                {
                    return -1;
                }
                if (qualityA < qualityB)
                {
                    return 1;
                }
                int sortA = FlatBufferVO<GoodVO>.Instance.GetData(a.GoodsID).SortIndex;
                int sortB = FlatBufferVO<GoodVO>.Instance.GetData(b.GoodsID).SortIndex;
                if (sortA > sortB)
                {
                    return -1;
                }
                if (sortA < sortB)
                {
                    return 1;
                }
                return 0;
            });
        }

        /// <summary>
        /// True when the role holds an item of this category whose ToLevel does not exceed the
        /// role's level.
        /// </summary>
        public static bool GetIsHaveCanUseGoodsByCategory(ItemCategories category)
        {
            for (int i = 0; i < Global.Data.roleData.GoodsDataList.Count; i++)
            {
                Server.Data.GoodsData item = Global.Data.roleData.GoodsDataList[i];
                if (item == null)
                {
                    continue;
                }
                GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(item.GoodsID);
                if (data == null)
                {
                    continue;
                }
                if ((data.Categoriy == ((int) category)) && (data.ToLevel <= Global.Data.roleData.Level))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sends a use request for one unit when the item has a positive UsingMode and is not
        /// cooling down, showing the cooldown image on the icon first. No cooldown entry is added
        /// here.
        /// </summary>
        public static void UseGood(Server.Data.GoodsData currentGoodsData, QuadGoodsIcon icon)
        {
            bool canUse = GetGoodsUsingModeByGoodsID(currentGoodsData.GoodsID) > 0;
            if (canUse && !GoodsCoolDown(currentGoodsData.GoodsID))
            {
                icon.SetCDImageVisibility(true);
                GameInstance.Game.SpriteUseGoods(currentGoodsData.Id, currentGoodsData.GoodsID, 1);
            }
        }

        /// <summary>
        /// Splits on '|' and parses each non-empty part with Parse(string), e.g. '1001,2||1002,1'
        /// gives two items. Returns null for a null or empty input.
        /// </summary>
        public static List<Server.Data.GoodsData> ParseGoodsDataList(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }
            string[] items = value.Split(new char[] { '|' });
            List<Server.Data.GoodsData> list = new List<Server.Data.GoodsData>();
            for (int i = 0; i < items.Length; i++)
            {
                if (!string.IsNullOrEmpty(items[i]))
                {
                    list.Add(Parse(items[i]));
                }
            }
            return list;
        }

        /// <summary>
        /// Reads the item's jewel list from EquipManager and parses it as '|' separated slots;
        /// returns null when there is none.
        /// </summary>
        public static Dictionary<int, long> GetBaoShiInfo(Server.Data.GoodsData data)
        {
            if (data == null)
            {
                return null;
            }
            string jewelList = EquipManager.GetJewelList(data);
            if (string.IsNullOrEmpty(jewelList))
            {
                return null;
            }
            string[] items = jewelList.Split(new char[] { '|' });
            return ParseGemInfo(data, items);
        }

        /// <summary>
        /// Worn items use their own element gem list. Unworn equipment instead shows the default
        /// list from EquipUpgradeVO for its suit and forge star, using star 0 for archangel gear.
        /// Returns null when no list results.
        /// </summary>
        public static Dictionary<int, long> GetElementBaoShiInfo(Server.Data.GoodsData data)
        {
            if (data == null)
            {
                return null;
            }
            GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(data.GoodsID);
            if (goodVO == null)
            {
                return null;
            }
            string gemList = EquipManager.GetElementGemList(data);
            if (IsEquip(goodVO) && (data.Using == 0))
            {
                int star = IsArchangelEquipments(goodVO) ? 0 : data.Forge_Star;
                EquipUpgradeVO upgradeVO = EquipUpgradeVO.GetVOBySuitId(goodVO.NewSuitID, star);
                if (upgradeVO != null)
                {
                    gemList = upgradeVO.GetEquipElementGem(goodVO.Categoriy);
                }
            }
            if (string.IsNullOrEmpty(gemList))
            {
                return null;
            }
            string[] items = gemList.Split(new char[] { '|' });
            if (UtilityFunctions.IsNullOrEmpty<string>(items))
            {
                return new Dictionary<int, long>();
            }
            return ParseGemInfo(data, items);
        }

        /// <summary>
        /// Same as the single-argument overload, but reads the other role's gem list through
        /// EquipManager when roleData is not the local role.
        /// </summary>
        public static Dictionary<int, long> GetElementBaoShiInfo(Server.Data.RoleData roleData, Server.Data.GoodsData data)
        {
            if ((data == null) || (roleData == null))
            {
                return null;
            }
            GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(data.GoodsID);
            if (goodVO == null)
            {
                return null;
            }
            string gemList = "";
            if (Global.Data.RoleID == roleData.RoleID)
            {
                gemList = EquipManager.GetElementGemList(data);
            }
            else
            {
                gemList = EquipManager.GetOtherElementGemList(roleData, data);
            }
            if (IsEquip(goodVO) && (data.Using == 0))
            {
                int star = IsArchangelEquipments(goodVO) ? 0 : data.Forge_Star;
                EquipUpgradeVO upgradeVO = EquipUpgradeVO.GetVOBySuitId(goodVO.NewSuitID, star);
                if (upgradeVO != null)
                {
                    gemList = upgradeVO.GetEquipElementGem(goodVO.Categoriy);
                }
            }
            if (string.IsNullOrEmpty(gemList))
            {
                return null;
            }
            string[] items = gemList.Split(new char[] { '|' });
            if (UtilityFunctions.IsNullOrEmpty<string>(items))
            {
                return new Dictionary<int, long>();
            }
            return ParseGemInfo(data, items);
        }

        /// <summary>
        /// ShouHuChong items hold 'key,value' pairs: the first key wins, pairs of the wrong length
        /// are skipped, and int.Parse and long.Parse throw on bad text. Other items map slot
        /// position to the gem ID in each part's first field, with 0 for an empty slot. E.g.
        /// '501|,|503' gives 0 to 501, 1 to 0 and 2 to 503.
        /// </summary>
        private static Dictionary<int, long> ParseGemInfo(Server.Data.GoodsData data, string[] items)
        {
            int index = 0;
            Dictionary<int, long> dictionary = new Dictionary<int, long>();
            if ((items == null) || (items.Length == 0))
            {
                return dictionary;
            }
            GoodVO goodVO = FlatBufferVO<GoodVO>.Instance.GetData(data.GoodsID);
            if ((goodVO != null) && (goodVO.Categoriy == (int)ItemCategories.ShouHuChong))
            {
                for (int i = 0; i < items.Length; i++)
                {
                    if (!string.IsNullOrEmpty(items[i]))
                    {
                        string[] pair = items[i].Split(new char[] { ',' });
                        if ((pair != null) && (pair.Length == 2))
                        {
                            int key = int.Parse(pair[0]);
                            long value = long.Parse(pair[1]);
                            if (!dictionary.ContainsKey(key))
                            {
                                dictionary.Add(key, value);
                            }
                        }
                    }
                }
                return dictionary;
            }
            for (int j = 0; j < items.Length; j++)
            {
                long gemID = 0L;
                string[] parts = items[j].Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                if ((parts != null) && (parts.Length != 0))
                {
                    gemID = ConvertExt.SafeConvertToInt64(parts[0]);
                }
                dictionary.Add(index++, gemID);
            }
            return dictionary;
        }

        public static string GetGoodsTitleByID(int goodsID)
        {
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsID);
            if (data == null)
            {
                return "";
            }
            return data.Title_Language;
        }

        /// <summary>
        /// Splits the store key into a RoleTipVO ID and a property key, e.g. 1230456 gives tip ID
        /// 45 and property key 123. The color level is read from jewellest by the property key.
        /// Integer properties print the value cast to int; others print the value times 100 with
        /// two decimals.
        /// </summary>
        public static string GetGuardZhuoyuePropStrWithColor(long key, double value, string jewellest)
        {
            int roleTipId = GetIDByStoreKey(key);
            int propKey = GetExcellentPropKey(key);
            string emptyText = "";
            RoleTipVO data = ConfigVO<RoleTipVO>.Instance.GetData(roleTipId);
            if (data == null)
            {
                return emptyText;
            }
            string ziDuan = data.ZiDuan;
            int level = -1;
            if (!string.IsNullOrEmpty(jewellest) && !string.IsNullOrEmpty(ziDuan))
            {
                Dictionary<int, int> splitDic = UIHelper.GetSplitDic(jewellest, '|', ',');
                if ((splitDic != null) && (splitDic.Count > 0) && splitDic.ContainsKey(propKey))
                {
                    level = splitDic[propKey];
                }
            }
            string color = "";
            switch (level)
            {
                case 0:
                    color = "[ffffff]";
                    break;

                case 1:
                    color = "[88f2a6]";
                    break;

                case 2:
                    color = "[89c1f5]";
                    break;

                case 3:
                    color = "[c982f8]";
                    break;

                case 4:
                    color = "[ffc259]";
                    break;

                case 6:
                    color = "[ff77ac]";
                    break;
            }
            string name = data.Name;
            if (RoleTipVO.IsInt(roleTipId))
            {
                if (!string.IsNullOrEmpty(color))
                {
                    return string.Format("{0}  +{1}", name, (int) value);
                }
                return string.Format("{0}  +{1}", name, (int) value);
            }
            double percent = value * 100.0;
            if (!string.IsNullOrEmpty(color))
            {
                return string.Format("{0}  +{1}%", name, percent.ToString("f2"));
            }
            return string.Format("{0}  +{1}%", name, percent.ToString("f2"));
        }

        /// <summary>
        /// Appends the GoodExterValue text when value reaches ShowGoodValue. A non-negative key
        /// picks a color from ExcellentPropVO, and when one is found the text is wrapped in it and
        /// closed with '&lt;/&gt;'. Without a RoleTipVO row, only the good text is returned.
        /// </summary>
        public static string GetZhuoyuePropStrWithColor(ExcellentPropVO excellentPropVO, int flag, double value, long key = -1L, bool onlyValue = false)
        {
            string propText = string.Empty;
            string goodText = "";
            if (value >= excellentPropVO.ShowGoodValue)
            {
                goodText = Global.GetLang("GoodExterValue");
            }
            RoleTipVO data = ConfigVO<RoleTipVO>.Instance.GetData(flag);
            if (data == null)
            {
                return propText + goodText;
            }
            string color = string.Empty;
            if (key >= 0L)
            {
                color = ExcellentPropVO.GetColorByKey((int) key, value);
            }
            propText = GetZhuoYueString(flag, value, onlyValue);
            if (string.IsNullOrEmpty(color))
            {
                return color + propText + goodText;
            }
            return color + propText + "</>" + goodText;
        }

        /// <summary>
        /// Integer properties round to the nearest int; others show the value times 100 with two
        /// decimals, e.g. 0.0525 gives '5.25%'. onlyValue drops the name. Returns an empty result
        /// when RoleTipVO has no row.
        /// </summary>
        public static string GetZhuoYueString(int roleTipId, double propertyValue, bool onlyValue)
        {
            string propText = string.Empty;
            RoleTipVO data = ConfigVO<RoleTipVO>.Instance.GetData(roleTipId);
            if (data != null)
            {
                string name = data.Name;
                if (RoleTipVO.IsInt(roleTipId))
                {
                    if (onlyValue)
                    {
                        propText = string.Format("{0}", Mathf.RoundToInt((float) propertyValue));
                    }
                    else
                    {
                        propText = string.Format("{0}  {1}", name, Mathf.RoundToInt((float) propertyValue));
                    }
                }
                else
                {
                    double percent = propertyValue * 100.0;
                    if (onlyValue)
                    {
                        propText = string.Format("{0}%", percent.ToString("f2"));
                    }
                    else
                    {
                        propText = string.Format("{0}  {1}%", name, percent.ToString("f2"));
                    }
                }
            }
            return propText;
        }

        /// <summary>
        /// Shows the hint when the last EquipIsOutEffect run recorded a failing item. The string is
        /// passed as it is, not through Global.GetLang.
        /// </summary>
        public static void ShowOutEquipTip()
        {
            if ((outEffectEquip != null) && (outEffectEquip.Count > 0))
            {
                Super.HintMainText("EquipUsingNoAttr", false, false);
            }
        }

        public static void ShowAwakenEquipTip()
        {
        }

        /// <summary>
        /// A store key packs a property key above 10000 with a tip ID in the digits below it. The
        /// tip ID is (key % 10000) / 10, so 1230456 gives 45 and the last digit is dropped.
        /// </summary>
        public static int GetIDByStoreKey(long storeKey)
        {
            return (int) ((storeKey % 10000L) / 10L);
        }

        /// <summary>
        /// Integer division keeps the upper part: 1230456 gives 123.
        /// </summary>
        public static int GetExcellentPropKey(long storeKey)
        {
            return (int) (storeKey / 10000L);
        }

        /// <summary>
        /// The reverse of GetExcellentPropKey for the upper part: 123 gives 1230000. The product is
        /// computed as a long and then cast, so IDs above 214748 wrap around in int.
        /// </summary>
        public static int GetExcellentPropertyStoreKey(long excellentPropId)
        {
            return (int) (excellentPropId * 10000L);
        }

        /// <summary>
        /// Keeps the lower four digits: 1230456 gives 456, which holds the tip ID and the dropped
        /// last digit.
        /// </summary>
        public static int GetExcellentPropRandomPart(long storeKey)
        {
            return (int) (storeKey % 10000L);
        }

        /// <summary>
        /// Returns the FontColor of the DropColorVO row for the item's quality; gives no color when
        /// either config row is missing.
        /// </summary>
        public static string GetGoodsColor(int goodid)
        {
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodid);
            if (data != null)
            {
                DropColorVO colorVO = ConfigVO<DropColorVO>.Instance.GetData(data.GoodsQuality);
                if (colorVO != null)
                {
                    return colorVO.FontColor;
                }
            }
            return "";
        }

        public static string GetGoodsColorRich(int goodid)
        {
            return DropColorVO.GetRichTextColorKey(GoodVOLogic.GetGoodsQuality(goodid));
        }

        /// <summary>
        /// Only jewel-category goods have points; other goods give 0.
        /// </summary>
        public static int GetBaoShiStonePoint(int goodId)
        {
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodId);
            if ((data == null) || (data.Categoriy != (int)ItemCategories.ItemJewel))
            {
                return 0;
            }
            return BaoShiVO.GetPointByGoodId(goodId);
        }

        /// <summary>
        /// Searches the role's worn gem list by database Id and returns null when not found.
        /// </summary>
        public static Server.Data.GoodsData GetUsingGemGoodsData(long gemDbId)
        {
            for (int i = 0; i < Global.Data.roleData.UsingGemGoodsList.Count; i++)
            {
                Server.Data.GoodsData item = Global.Data.roleData.UsingGemGoodsList[i];
                if ((item != null) && (item.Id == gemDbId))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Ignores the item and returns true while the leader's level is at most QuickUseEquip from
        /// SpecialPara.
        /// </summary>
        public static bool IsEquipCanPass(Server.Data.GoodsData g)
        {
            int maxLevel = UnifiedConfig.SpecialPara.GetIntData("QuickUseEquip");
            return GameInstance.Game.GameScene.Leader.CurRoleData.Level <= maxLevel;
        }

        public static string GetGemCaoWeiBgName(int gemCaoWeiQuality)
        {
            return EquipForgeHotfixGameInterface.GetJewelEmptyIconPath(gemCaoWeiQuality);
        }

        /// <summary>
        /// Finds a worn gem by database Id in the local or other role's normal or element gem list.
        /// When gem is a '|' list and gemIndex is in range, a bare item with that slot's goods ID
        /// is built as the fallback. E.g. gem '301|302' with index 1 gives goods ID 302. A database
        /// match always wins over the fallback.
        /// </summary>
        public static Server.Data.GoodsData GetBaoShiDataByID(long id, bool isSelfData = true, string gem = "", int gemIndex = -1, bool vIsElement = false)
        {
            List<Server.Data.GoodsData> gemList = null;
            if (!isSelfData)
            {
                if (GameInstance.LocalData.OtherRoleData != null)
                {
                    gemList = vIsElement ? GameInstance.LocalData.OtherRoleData.UsingElementGemGoodsList : GameInstance.LocalData.OtherRoleData.UsingGemGoodsList;
                }
            }
            else
            {
                gemList = vIsElement ? Global.Data.roleData.UsingElementGemGoodsList : Global.Data.roleData.UsingGemGoodsList;
            }
            Server.Data.GoodsData result = null;
            if (!string.IsNullOrEmpty(gem))
            {
                string[] gemIds = gem.Split(new char[] { '|' });
                if ((gemIds != null) && (gemIds.Length != 0) && (gemIndex < gemIds.Length) && (gemIndex >= 0))
                {
                    result = new Server.Data.GoodsData();
                    result.GoodsID = int.Parse(gemIds[gemIndex]);
                }
            }
            if ((gemList == null) || (gemList.Count <= 0))
            {
                return result;
            }
            foreach (Server.Data.GoodsData item in gemList)
            {
                if (item.Id == id)
                {
                    return item;
                }
            }
            return result;
        }

        /// <summary>
        /// Categories 1100 and 1110 get their own tip types and 91 the equipment tip. Other
        /// equipment and mount gear also use the equipment tip, and everything else the goods tip.
        /// </summary>
        public static TipsType GetShowTipType(int goodsID)
        {
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsID);
            if (data == null)
            {
                return TipsType.Good;
            }
            switch (data.Categoriy)
            {
                case 1100:
                    return TipsType.XingHun;

                case 1110:
                    return TipsType.Rune;

                case 91:
                    return TipsType.Equip;
            }
            if (IsEquip(goodsID) || EquipManager.IsMountEquip(data))
            {
                return TipsType.Equip;
            }
            return TipsType.Good;
        }

        /// <summary>
        /// Collects suit rows of one group whose occupation is occ or -1, in the enumeration order
        /// of the config dictionary. GetBasicSuitVO and GetAllSuitList depend on that order.
        /// </summary>
        public static List<EquipSuitConfigVO> GetOneSuitVOList(int GroupID, int occ)
        {
            List<EquipSuitConfigVO> list = new List<EquipSuitConfigVO>();
            Dictionary<int, EquipSuitConfigVO> allData = FlatBufferVO<EquipSuitConfigVO>.Instance.GetData("");
            foreach (KeyValuePair<int, EquipSuitConfigVO> pair in allData)
            {
                if ((pair.Value.SuitGroupID == GroupID) && ((pair.Value.Occupation == occ) || (pair.Value.Occupation == -1)))
                {
                    list.Add(pair.Value);
                }
            }
            return list;
        }

        /// <summary>
        /// Splits a suit group's tiers into activated and not activated from the worn items in
        /// goodsDataList, and returns how many worn items belong to the group. When the first row's
        /// AngelStar is 0 or below, tiers match CuiLianlevel against EquipLv. Otherwise each worn
        /// piece's AngelDevelopVO star level is matched against AngelStar.
        /// </summary>
        public static int GetAllSuitList(Server.Data.GoodsData goodsData, List<Server.Data.GoodsData> goodsDataList, int occ, out List<EquipSuitConfigVO> ActivityEquip, out List<EquipSuitConfigVO> UnActivityEquip)
        {
            ActivityEquip = new List<EquipSuitConfigVO>();
            UnActivityEquip = new List<EquipSuitConfigVO>();
            List<EquipSuitConfigVO> suitList = GetOneSuitVOList(goodsData.EquipSuitGroupID, occ);
            if ((suitList.Count == 0) || (goodsDataList == null))
            {
                return 0;
            }
            if (suitList[0].AngelStar <= 0)
            {
                int activatedLv = -1;
                EquipSuitConfigVO pending = null;
                int usingCount = 0;
                bool lowestUnActive = false;
                // Walks tiers from last to first. A met tier goes to the front of ActivityEquip
                // and raises activatedLv, so tiers with a lower EquipLv are skipped. E.g. with
                // EquipLv 1, 2 and 3 each needing 2 pieces and worn CuiLianlevel 2, 2 and 0: level
                // 3 fails, level 2 activates and level 1 is skipped, giving one activated tier and
                // a return of 3.
                for (int i = suitList.Count - 1; i >= 0; i--)
                {
                    EquipSuitConfigVO suit = suitList[i];
                    if (suit.EquipLv < activatedLv)
                    {
                        continue;
                    }
                    // A failed tier waits as pending. It is listed only if the next tier visited
                    // has an EquipLv at least as high; otherwise it is dropped when pending
                    // resets.
                    if ((pending != null) && (pending.EquipLv <= suit.EquipLv))
                    {
                        UnActivityEquip.Insert(0, pending);
                    }
                    pending = null;
                    int matchCount = 0;
                    for (int j = 0; j < goodsDataList.Count; j++)
                    {
                        if ((goodsDataList[j] != null) && (goodsDataList[j].Using > 0) && (goodsDataList[j].EquipSuitGroupID == goodsData.EquipSuitGroupID))
                        {
                            if (suit.EquipLv <= goodsDataList[j].CuiLianlevel)
                            {
                                matchCount++;
                            }
                            // Group members are counted only on the first pass, giving the number
                            // of worn pieces in the group.
                            if (i == (suitList.Count - 1))
                            {
                                usingCount++;
                            }
                        }
                    }
                    if (matchCount >= suit.EquipNum)
                    {
                        ActivityEquip.Insert(0, suit);
                        activatedLv = suit.EquipLv;
                    }
                    else
                    {
                        if (i == 0)
                        {
                            lowestUnActive = true;
                        }
                        pending = suit;
                    }
                }
                // If the first tier in the list was visited and failed, it is listed as not
                // activated.
                if (lowestUnActive)
                {
                    UnActivityEquip.Insert(0, pending);
                }
                return usingCount;
            }
            // Angel suits list every tier, in list order, as activated or not. The count of worn
            // group pieces is taken on the last tier's pass.
            int angelUsingCount = 0;
            for (int k = 0; k < suitList.Count; k++)
            {
                EquipSuitConfigVO suit = suitList[k];
                int matchCount = 0;
                for (int m = 0; m < goodsDataList.Count; m++)
                {
                    if ((goodsDataList[m] != null) && (goodsDataList[m].Using > 0) && (goodsDataList[m].EquipSuitGroupID == goodsData.EquipSuitGroupID))
                    {
                        AngelDevelopVO developVO = AngelDevelopVO.GetVoByWeaponID(goodsDataList[m].GoodsID);
                        if (suit.AngelStar <= developVO.StarLv)
                        {
                            matchCount++;
                        }
                        if (k == (suitList.Count - 1))
                        {
                            angelUsingCount++;
                        }
                    }
                }
                if (matchCount >= suit.EquipNum)
                {
                    ActivityEquip.Add(suit);
                }
                else
                {
                    UnActivityEquip.Add(suit);
                }
            }
            return angelUsingCount;
        }

        /// <summary>
        /// Formats one line per activated tier for each item, using STR_101542 with the color key,
        /// piece count, name plus SuitID and StarName, and the effect text. Each tier's icon is
        /// collected in the same order. Several items of the same suit group produce repeated
        /// lines.
        /// </summary>
        public static List<string> GetAllSuitListActivityStr(List<Server.Data.GoodsData> goodsData, List<Server.Data.GoodsData> goodsDataList, int occ, out List<string> iconPath)
        {
            iconPath = new List<string>();
            List<string> list = new List<string>();
            for (int i = 0; i < goodsData.Count; i++)
            {
                List<EquipSuitConfigVO> activityList;
                List<EquipSuitConfigVO> unActivityList;
                GetAllSuitList(goodsData[i], goodsDataList, occ, out activityList, out unActivityList);
                for (int j = 0; j < activityList.Count; j++)
                {
                    list.Add(string.Format(Global.GetLang("STR_101542"), new object[] { "EquipSuitAttrActivity", activityList[j].EquipNum, activityList[j].GetSuitGroupName_Language() + activityList[j].SuitID + activityList[j].StarName, activityList[j].GetSuitEffectDescribe_Language() }));
                    iconPath.Add(activityList[j].SuitIcon);
                }
            }
            return list;
        }

        /// <summary>
        /// Among worn suit pieces that have an angel development record, takes each piece's last
        /// activated tier and keeps the one with the highest AngelStar; the first one seen wins
        /// ties. Returns null when none qualify.
        /// </summary>
        public static EquipSuitConfigVO GetTopSuitVO(List<Server.Data.GoodsData> goodsDataList, int occ)
        {
            if (goodsDataList == null)
            {
                return null;
            }
            EquipSuitConfigVO topSuit = null;
            for (int i = 0; i < goodsDataList.Count; i++)
            {
                Server.Data.GoodsData item = goodsDataList[i];
                if ((item == null) || (item.Using <= 0) || (item.EquipSuitGroupID <= 0))
                {
                    continue;
                }
                AngelDevelopVO developVO = AngelDevelopVO.GetVoByWeaponID(item.GoodsID);
                if (developVO == null)
                {
                    continue;
                }
                List<EquipSuitConfigVO> activityList;
                List<EquipSuitConfigVO> unActivityList;
                GetAllSuitList(item, goodsDataList, occ, out activityList, out unActivityList);
                if ((activityList != null) && (activityList.Count > 0) && ((topSuit == null) || (activityList.Last().AngelStar > topSuit.AngelStar)))
                {
                    topSuit = activityList.Last();
                }
            }
            return topSuit;
        }

        /// <summary>
        /// Appends the role's suit equipment, leaving out archangel gear and non-equipment, to
        /// outSuitDataList. vShowUsing 1 keeps only Using 1 and 2 keeps only Using 0; other values
        /// keep all. The list is not cleared first.
        /// </summary>
        public static void GetAllSuitDatas(List<Server.Data.GoodsData> outSuitDataList, int vShowUsing = 0)
        {
            for (int i = 0; i < Global.Data.roleData.GoodsDataList.Count; i++)
            {
                Server.Data.GoodsData item = Global.Data.roleData.GoodsDataList[i];
                if ((item == null) || (item.EquipSuitGroupID == 0) || IsArchangelEquipments(item.GoodsID) || !IsEquip(item.GoodsID))
                {
                    continue;
                }
                if ((vShowUsing == 1) && (item.Using != 1))
                {
                    continue;
                }
                if ((vShowUsing == 2) && (item.Using != 0))
                {
                    continue;
                }
                outSuitDataList.Add(item);
            }
        }

        /// <summary>
        /// For either ring slot, returns the lower NewSuitID of the two rings, so an empty ring
        /// slot, which gives 0, makes the result 0.
        /// </summary>
        public static int GetFixedSuitIDByEquipIndex(EquipGridIndex pos)
        {
            int suitID = GetSuitIDByEquipIndex(pos);
            if (pos == EquipGridIndex.JieZhi_ZuoShou)
            {
                int otherSuitID = GetSuitIDByEquipIndex(EquipGridIndex.JieZhi_YouShou);
                suitID = Math.Min(suitID, otherSuitID);
            }
            else if (pos == EquipGridIndex.JieZhi_YouShou)
            {
                int otherSuitID = GetSuitIDByEquipIndex(EquipGridIndex.JieZhi_ZuoShou);
                suitID = Math.Min(suitID, otherSuitID);
            }
            return suitID;
        }

        /// <summary>
        /// Returns the NewSuitID of the piece worn at pos, or 0 for an empty slot or missing
        /// config.
        /// </summary>
        public static int GetSuitIDByEquipIndex(EquipGridIndex pos)
        {
            int suitID = 0;
            Server.Data.GoodsData goodsData = GetGoodsDataFormRoleData(Global.Data.roleData, pos);
            if (goodsData != null)
            {
                GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
                if (data != null)
                {
                    suitID = data.NewSuitID;
                }
            }
            return suitID;
        }

        /// <summary>
        /// For the local role it rebuilds the shared worn dictionary and searches the worn
        /// equipment. For another role it searches that role's whole GoodsDataList without checking
        /// Using. Returns the first item matching the slot rule for pos, but an item with no GoodVO
        /// row is returned at once, whatever pos asks for.
        /// </summary>
        public static Server.Data.GoodsData GetGoodsDataFormRoleData(Server.Data.RoleData roleData, EquipGridIndex pos)
        {
            List<Server.Data.GoodsData> list = new List<Server.Data.GoodsData>();
            if (roleData.RoleID == Global.Data.roleData.RoleID)
            {
                GetUsingGoodsDataList();
                foreach (KeyValuePair<long, Server.Data.GoodsData> pair in GameInstance.LocalData.RoleUsingGoodsDataList)
                {
                    if (IsEquip(pair.Value.GoodsID) && (pair.Value.Using > 0))
                    {
                        list.Add(pair.Value);
                    }
                }
            }
            else
            {
                list = roleData.GoodsDataList;
            }
            foreach (Server.Data.GoodsData item in list)
            {
                GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(item.GoodsID);
                if (data == null)
                {
                    return item;
                }
                int categoriy = data.Categoriy;
                int handType = data.GetHandType(roleData.OccupationID);
                int bagIndex = item.BagIndex;
                // The slot rules match GetEquipPosition: weapons go by hand type, with hand type 2
                // split on BagIndex and fashion excluded, and rings split on BagIndex 0. Positions
                // without a case here, such as the mount slots, return null.
                switch (pos)
                {
                    case EquipGridIndex.WuQi:
                        if ((categoriy >= (int)ItemCategories.EquipWeaponMin) && (categoriy <= (int)ItemCategories.EquipWeaponMax) && (handType == 1))
                        {
                            return item;
                        }
                        if ((handType == 2) && (bagIndex != 0) && !IsFashion(item))
                        {
                            return item;
                        }
                        break;

                    case EquipGridIndex.FuWuQi:
                        if ((categoriy >= (int)ItemCategories.EquipWeaponMin) && (categoriy <= (int)ItemCategories.EquipWeaponMax) && (handType == 0))
                        {
                            return item;
                        }
                        if ((handType == 2) && (bagIndex == 0) && !IsFashion(item))
                        {
                            return item;
                        }
                        break;

                    case EquipGridIndex.TouKui:
                        if (categoriy == (int)ItemCategories.TouKui)
                        {
                            // Logs an error every time the worn TouKui piece is found.
                            Debug.LogError("获取已经穿戴的数据   " + item.GoodsID, false, false);
                            return item;
                        }
                        break;

                    case EquipGridIndex.ShangYi:
                        if (categoriy == (int)ItemCategories.KaiJia)
                        {
                            return item;
                        }
                        break;

                    case EquipGridIndex.XiangLian:
                        if (categoriy == (int)ItemCategories.XiangLian)
                        {
                            return item;
                        }
                        break;

                    case EquipGridIndex.HuShou:
                        if (categoriy == (int)ItemCategories.HuShou)
                        {
                            return item;
                        }
                        break;

                    case EquipGridIndex.JieZhi_ZuoShou:
                        if ((categoriy == (int)ItemCategories.JieZhi) && (item.BagIndex == 0))
                        {
                            return item;
                        }
                        break;

                    case EquipGridIndex.JieZhi_YouShou:
                        if ((categoriy == (int)ItemCategories.JieZhi) && (item.BagIndex != 0))
                        {
                            return item;
                        }
                        break;

                    case EquipGridIndex.HuTui:
                        if (categoriy == (int)ItemCategories.HuTui)
                        {
                            return item;
                        }
                        break;

                    case EquipGridIndex.XieZi:
                        if (categoriy == (int)ItemCategories.XueZi)
                        {
                            return item;
                        }
                        break;

                    case EquipGridIndex.YaoDai:
                        if (categoriy == (int)ItemCategories.YaoDai)
                        {
                            return item;
                        }
                        break;
                }
            }
            return null;
        }

        /// <summary>
        /// An item needs identification when nIdentified is 0 and it is equipment, a rune or mount
        /// gear. Items without a database Id qualify only when flagged isAward. Optional checks add
        /// occupation and IdentifyLv.
        /// </summary>
        public static bool IsNeedJianDing(Server.Data.GoodsData goodsData, bool vJudgeLevel = false, bool checkOcc = false)
        {
            if (goodsData == null)
            {
                return false;
            }
            if ((goodsData.Id <= 0L) && !goodsData.isAward)
            {
                return false;
            }
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsData.GoodsID);
            if (data == null)
            {
                return false;
            }
            if (checkOcc && !data.OccupationIdIsContain(Global.Data.roleData.OccupationID, false))
            {
                return false;
            }
            if (vJudgeLevel && (Global.Data.roleData.Level < data.IdentifyLv))
            {
                return false;
            }
            return (goodsData.nIdentified == 0) && (IsEquip(data) || (data.Categoriy == (int)ItemCategories.Rune) || EquipManager.IsMountEquip(data));
        }

        /// <summary>
        /// Both operands of | are evaluated, so IsNeedJianDing always runs. Items with an angel
        /// development record always give false.
        /// </summary>
        public static bool IsSmallTop(Server.Data.GoodsData goodsData, bool Small = false)
        {
            return (IsNeedJianDing(goodsData, false, false) | Small) && (AngelDevelopVO.GetVoByWeaponID(goodsData.GoodsID) == null);
        }

        public static bool IsJinMangShi(Server.Data.GoodsData goodsData)
        {
            if (goodsData != null)
            {
                return IsJinMangShi(goodsData.GoodsID);
            }
            return false;
        }

        /// <summary>
        /// NoinNum is a comma list of entries whose first '|' part is a goods ID, e.g.
        /// '5001|3,5002|4' matches 5001 and 5002.
        /// </summary>
        public static bool IsJinMangShi(int goodsid)
        {
            string noinNum = UnifiedConfig.SpecialPara.GetStringData("NoinNum");
            if (!string.IsNullOrEmpty(noinNum))
            {
                string[] items = noinNum.Split(new char[] { ',' });
                for (int i = 0; i < items.Length; i++)
                {
                    string[] parts = items[i].Split(new char[] { '|' });
                    if (parts[0] == goodsid.ToString())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Sums the role's units of every NoinNum goods ID and compares the total with the second
        /// comma field of CoinExchange. E.g. a limit of 100 with stacks of 60 and 50 returns true.
        /// CoinExchange needs at least two fields.
        /// </summary>
        public static bool IsJinMangShiBeyondLimit()
        {
            if (Global.Data.roleData.GoodsDataList == null)
            {
                return false;
            }
            int count = 0;
            List<int> goodsIds = new List<int>();
            string exchange = UnifiedConfig.SpecialPara.GetStringData("CoinExchange");
            if (!string.IsNullOrEmpty(exchange))
            {
                int limit = Global.SafeConvertToInt32(exchange.Split(new char[] { ',' })[1]);
                string noinNum = UnifiedConfig.SpecialPara.GetStringData("NoinNum");
                if (!string.IsNullOrEmpty(noinNum))
                {
                    string[] items = noinNum.Split(new char[] { ',' });
                    for (int i = 0; i < items.Length; i++)
                    {
                        string[] parts = items[i].Split(new char[] { '|' });
                        goodsIds.Add(Global.SafeConvertToInt32(parts[0]));
                    }
                    for (int j = 0; j < Global.Data.roleData.GoodsDataList.Count; j++)
                    {
                        if (goodsIds.Contains(Global.Data.roleData.GoodsDataList[j].GoodsID))
                        {
                            count += Global.Data.roleData.GoodsDataList[j].GCount;
                        }
                    }
                    if (count >= limit)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Calls a static method of the hotfix assembly by name through HotfixManager and casts its
        /// result; a null result passes through as null.
        /// </summary>
        public static Dictionary<int, List<Server.Data.GoodsData>> GetStoreDicGoodsDataList()
        {
            object result = HotfixManager.Instance.InvokeStatic("HotfixGame.GameLogic.HotfixGoodsManager", "GetDicGoodsDataList");
            if (result == null)
            {
                return null;
            }
            return (Dictionary<int, List<Server.Data.GoodsData>>) result;
        }

        /// <summary>
        /// Only ThroneComponent goods get a description, again from the hotfix assembly; the result
        /// is cast to string.
        /// </summary>
        public static string GetStoreGoodsDesc(bool IsEquip, Dictionary<int, List<Server.Data.GoodsData>> mdata, int goodsid)
        {
            if (mdata == null)
            {
                return "";
            }
            GoodVO data = FlatBufferVO<GoodVO>.Instance.GetData(goodsid);
            if ((data != null) && (data.Categoriy == (int)ItemCategories.ThroneComponent))
            {
                object desc = HotfixManager.Instance.InvokeStatic("HotfixGame.GameLogic.HotfixGoodsManager", "GetStoreItemGoodsDesc", new object[] { IsEquip, mdata, goodsid });
                return (string) desc;
            }
            return "";
        }

        /// <summary>
        /// One planned spend produced by GetUseGoodsData: a stack's database Id and how many units
        /// to take from it.
        /// </summary>
        public class GoodsUseData
        {
            public long goodsDbId;
            public int count;
        }

        /// <summary>
        /// Bit flags: the values 1, 2, 4 and 8 combine, and callers test membership with &amp;.
        /// E.g. a medicine type of 5 matches AutoMedicineBlood and ManualMedicineBlood.
        /// </summary>
        public enum MedicineType
        {
            AutoMedicineBlood = 1,
            AutoMedicineMagic = 2,
            ManualMedicineBlood = 4,
            ManualMedicineMagic = 8
        }
    }
}
