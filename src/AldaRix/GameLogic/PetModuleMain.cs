/*
 * Keeps the client's pet state in static dictionaries and builds sort orders, red-dot hints and
 * stat totals from it. DicPetData holds owned pet data by ID, DicFormation maps each formation tab
 * to its slot-to-pet-ID map, and DicFuShen maps a pet ID to a bound pet ID. The sorting helpers
 * order pets for lists and formation icons. The skill section checks the pets placed in formations
 * against the player's unused skills to set the pet-skill red dot and, when the skill view is
 * open, to send an event naming the slots to highlight. The attribute section adds up a pet's
 * stats in a fixed order: flat level values and percentage increases first, then the multiplier,
 * then flat star and skill values. Every call reads the shared static state as it stands, so it
 * must be filled before any of these methods run.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using Server.Data;
using AldaRix.GameFramework;
namespace AldaRix.GameLogic
{

    /// <summary>
    /// All members are static, so the state is shared by every caller and is never reset here.
    /// </summary>
    public class PetModuleMain
    {
        #region Data

        /// <summary>
        /// 精灵数据
        /// Key 精灵ID
        /// </summary>
        public static Dictionary<int, FairyData> DicPetData = new Dictionary<int, FairyData>();

        /// <summary>
        /// 阵法数据
        /// Key 阵法Tab
        /// Value[Key 阵位ID，Value 精灵ID]
        /// </summary>
        public static Dictionary<int, Dictionary<int, int>> DicFormation = new Dictionary<int, Dictionary<int, int>>();

        /// <summary>
        /// 伏神关系字典
        /// Key 本体精灵id
        /// value 附身精灵id
        /// </summary>
        public static Dictionary<int, int> DicFuShen = new Dictionary<int, int>();

        /// <summary>
        /// 精灵技能升级可用货币
        /// Key 货币类型，Value 折算比例
        /// </summary>
        public static Dictionary<int, int> PetSkillMoneyDic = new Dictionary<int, int>();

        /// <summary>
        /// 精灵技能替换所需玩家货币ID列表
        /// </summary>
        public static List<int> PetSkillMoney
        {
            // Parses the Fairy_Dust_Coin special parameter the first time it is read; later reads
            // return the cached list without parsing again, as long as mPetSkillMoney stays
            // non-null.
            get
            {
                if (null == mPetSkillMoney)
                {
                    // The list is assigned before parsing, so an empty or malformed parameter
                    // still leaves a non-null empty list and the parse is not retried.
                    mPetSkillMoney = new List<int>();
                    //Fairy_Dust_Coin        货币类型,消耗数量|货币类型,消耗数量
                    string[] petSkillMoneyArray = UnifiedConfig.SpecialPara.GetStringData("Fairy_Dust_Coin").Split('|');
                    for (int i = 0; i < petSkillMoneyArray.Length; i++)
                    {
                        string[] moneyArray = petSkillMoneyArray[i].Split(',');
                        // Entries that do not split into exactly two parts are skipped; for
                        // example "3,10|bad|5,1" yields the list [3, 5] with rates 10 and 1.
                        if (moneyArray.Length == 2)
                        {
                            int moneyType = ConvertExt.SafeConvertToInt32(moneyArray[0]);
                            // A currency type listed twice is added to the list twice while the
                            // dictionary keeps only the later rate, so the money-total loops count
                            // that currency twice.
                            mPetSkillMoney.Add(moneyType);
                            // PetSkillMoneyDic is filled only here, so it stays empty until
                            // PetSkillMoney is read; the money loops read PetSkillMoney.Count
                            // first, which triggers this parse.
                            PetSkillMoneyDic[moneyType] = ConvertExt.SafeConvertToInt32(moneyArray[1]);
                        }
                    }
                }
                return mPetSkillMoney;
            }
        }

        /// <summary>
        /// Cache behind PetSkillMoney; setting it back to null makes the next read parse the
        /// parameter again, overwriting existing rates in PetSkillMoneyDic.
        /// </summary>
        public static List<int> mPetSkillMoney = null;

        #endregion

        #region Init

        /// <summary>
        /// 通过精灵ID获得精灵数据
        /// </summary>
        /// <param name="id">精灵ID</param>
        public static FairyData GetFairyDataByID(int id)
        {
            // Returns null both when the dictionary is null and when the ID is not owned; callers
            // treat null as not owned.
            if (DicPetData == null) return null;
            FairyData data = null;
            DicPetData.TryGetValue(id, out data);
            return data;
        }

        /// <summary>
        /// True when some formation slot holds petID and that ID resolves to owned pet data; unlike
        /// OnFormation(int), a slot holding an unowned ID does not count.
        /// </summary>
        public static bool IsPetEquip(int petID)
        {
            foreach (var item in DicFormation)
            {
                if (item.Value != null)
                {
                    foreach (var slot in item.Value)
                    {
                        FairyData temp = GetFairyDataByID(slot.Value);
                        if (temp != null && temp.ID == petID)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        #endregion

        #region 排序

        /// <summary>
        /// Size of the attribute index space: CalculateAttribute pre-fills indices 0 to 399, and
        /// the += lookups in the helpers throw KeyNotFoundException for any key outside that range.
        /// </summary>
        public static readonly int MAX_ATTRIBUTE_INDEX = 400;

        /// <summary>
        /// Builds the display order for the formation pet list. Pets in fighting positions come
        /// first, then pets in other positions; each group follows tab order and the slot order of
        /// each tab's FairyArrayID. All other owned pets follow, sorted by level, quality, star and
        /// display order, all descending.
        /// </summary>
        public static List<PetVO> GetFormationVOsByOrder()
        {
            Dictionary<int, FairyData> dataDict = DicPetData;
            List<PetVO> initList = new List<PetVO>();

            List<PetVO> vos = ConfigVO<PetVO>.Instance.GetDataList();
            for (int i = 0; i < vos.Count; i++)
            {
                if (vos[i].Open)
                {
                    if (dataDict.ContainsKey(vos[i].ID))
                        initList.Add(vos[i]);
                }
            }

            List<PetVO> sortFormationList = new List<PetVO>();

            //出战
            List<PetVO> fightingList = new List<PetVO>();

            //未出战
            List<PetVO> placedList = new List<PetVO>();

            //出战并且上阵的
            for (int i = 1; i <= DicFormation.Count; i++)
            {
                // The loop reads tab keys 1 through Count, so DicFormation keys must run
                // consecutively from 1; a tab whose value is null is skipped.
                if (DicFormation[i] == null)
                {
                    continue;
                }
                // Tab config is looked up by the same key as the formation tab and must exist for
                // every tab read.
                PetFormationTabVO tab = ConfigVO<PetFormationTabVO>.Instance.GetData(i);

                for (int j = 0; j < tab.FairyArrayID.Length; j++)
                {
                    int weiziID = tab.FairyArrayID[j];

                    // Slots missing from this tab's map, or holding 0 or a negative ID, are empty
                    // and are skipped.
                    if (!DicFormation[i].ContainsKey(weiziID)
                    || DicFormation[i][weiziID] <= 0) continue;
                    PetVO vo = ConfigVO<PetVO>.Instance.GetData(DicFormation[i][weiziID]);
                    if (null != vo && !fightingList.Contains(vo) && !placedList.Contains(vo))
                    {
                        PetFormationVO formationVO = ConfigVO<PetFormationVO>.Instance.GetData(weiziID);
                        // Whether a slot is a fighting position comes from that slot's
                        // PetFormationVO, not from the tab, so one tab can feed both groups.
                        if (formationVO.isFighting)
                        {
                            fightingList.Add(vo);
                        }
                        else
                        {
                            placedList.Add(vo);
                        }
                        // The contains check tests both groups, so a pet placed in several tabs
                        // is added to fightingList or placedList only once.
                        initList.Remove(vo);
                    }
                }
            }
            // Fighting pets come before placed pets whatever tab they came from.
            sortFormationList.AddRange(fightingList);
            sortFormationList.AddRange(placedList);

            //剩余的进行排序
            List<PetVO> remainSort = new List<PetVO>();
            // Owned pets not placed above form the remainder; an owned pet with no PetVO entry is
            // left out of the result entirely.
            foreach (var item in DicPetData)
            {
                PetVO vo = ConfigVO<PetVO>.Instance.GetData(item.Key);
                if (vo != null)
                {
                    if (!sortFormationList.Contains(vo))
                    {
                        remainSort.Add(vo);
                        initList.Remove(vo);
                    }
                }
            }
            if (remainSort.Count > 0)
            {
                // Example: pets at level 30 and 25 sort 30 first; at equal level, quality 5 comes
                // before quality 4, then the higher star, then the higher Order.
                remainSort.Sort(
                    delegate (
                        PetVO a,
                        PetVO b) {
                    // Every ID here comes from a DicPetData key, so both lookups find data.
                    FairyData dataA = GetFairyDataByID(a.ID);
                    FairyData dataB = GetFairyDataByID(b.ID);

                    //等级
                    if (dataA.Level != dataB.Level) return dataB.Level.CompareTo(dataA.Level);

                    //品级
                    if (a.Quality != b.Quality) return b.Quality.CompareTo(a.Quality);

                    //星级
                    if (dataA.Star != dataB.Star) return dataB.Star.CompareTo(dataA.Star);

                    //显示优先级
                    return b.Order.CompareTo(a.Order);
                }
                );

                sortFormationList.AddRange(remainSort);
            }
            return sortFormationList;
        }

        #endregion

        #region Fairy Data

        /// <summary>
        /// 精灵是否已上阵
        /// </summary>
        /// <param name="petID"></param>
        /// <returns></returns>
        public static bool OnFormation(int petID)
        {
            // Matches the raw slot value only; it does not look at DicFuShen or check ownership.
            foreach (var item in DicFormation)
            {
                if (item.Value != null)
                {
                    foreach (var slot in item.Value)
                    {
                        if (slot.Value == petID)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 精灵是否已上阵
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool OnFormation(FairyData data)
        {
            if (data == null)
                return false;
            // A pet also counts as placed when the pet bound to it in DicFuShen holds a slot; 0
            // means no binding and is never matched.
            int fushenId = GetFuShenIdByPetId(data.ID);
            foreach (var item in DicFormation)
            {
                if (item.Value != null)
                {
                    foreach (var slot in item.Value)
                    {
                        if (slot.Value == data.ID
                           || (fushenId > 0 && slot.Value == fushenId))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        #endregion

        #region 技能

        /// <summary>
        /// 检查精灵技能红点
        /// </summary>
        /// <param name="noCheck">红点已激活时跳过检查</param>
        public static void CheckPetSkillUseRed(bool noCheck = false)
        {
            // 系统未开放
            if (!SystemOpen.IsGongNengOpend(SystemOpenID.Pet, false)) return;
            // When noCheck is set and red dot 102010 is already active, the whole scan is skipped.
            if (noCheck && RedDotModule.Instance.GetRedDotIsActive(102010)) return;
            bool hasCheck = false;
            // While the skill view is closed only the red dot matters, so each check below returns
            // at its first hit; while it is open, every hit is gathered into per-pet lists of slot
            // numbers for the event.
            bool uiIsOpen = UIViewManager.Instance.GetView(UIViewID.PetSkillMain) != null;
            // The four maps are passed to the PetSkillRed event, keyed by pet ID and holding slot
            // numbers 1 to 4; a map with no hit stays null.
            Dictionary<int, List<int>> pointDicGet = null;
            Dictionary<int, List<int>> pointDicReplace = null;
            Dictionary<int, List<int>> pointDicLevelUp = null;
            Dictionary<int, List<int>> pointDicStep = null;

            List<FairyData> usingPet = GetUsingPetData();
            // With no pet in any formation, the red dot is cleared and an open view still receives
            // the event with four null maps.
            if (null == usingPet || usingPet.Count == 0)
            {
                RedDotModule.Instance.SetRedDotActive((int)RedDotId.PetSkillMain, false);
                if (uiIsOpen)
                {
                    UIEventCenter.Instance.Execute(EventType.PetSkillRed, pointDicGet, pointDicReplace, pointDicLevelUp, pointDicStep);
                }
                return;
            }
            // Filled on first need with the player's unused candidate skills, and shared by the
            // empty-slot and level-up checks.
            List<FairySkillData> fairySkillDataList = null;
            //检查是否有槽位可以装备新技能
            for (int i = 0; i < usingPet.Count; i++)
            {
                // Slots are numbered 1 to 4 in both the slot config and EquipSkillID, hence index
                // + 1.
                for (int index = 0; index < 4; index++)
                {
                    FairySlotVO fairySlotVO = ConfigVO<FairySlotVO>.Instance.GetData(index + 1);
                    // A slot qualifies when it is unlocked for the pet's star and level and holds
                    // no skill: the dictionary is null, the key is missing, or the value is 0 or
                    // less.
                    if (fairySlotVO.IsUnLock(usingPet[i].Star, usingPet[i].Level)
                        && (usingPet[i].EquipSkillID == null || !usingPet[i].EquipSkillID.ContainsKey(index + 1) || usingPet[i].EquipSkillID[index + 1] <= 0))
                    {
                        if (fairySkillDataList == null)
                            fairySkillDataList = GetPetSkillDataList();
                        if (null == fairySkillDataList || fairySkillDataList.Count == 0)
                        {
                            // With no unused candidate, this pet's remaining slots are skipped;
                            // the list stays null, so the next pet fetches it again.
                            break;
                        }
                        for (int skillIndex = 0; skillIndex < fairySkillDataList.Count; skillIndex++)
                        {
                            // IsCanEquip applies only the slot and type rules against this pet's
                            // other equipped skills.
                            if (IsCanEquip(usingPet[i], index + 1, FairySkillVO.GetFairySkillVO(fairySkillDataList[skillIndex])))
                            {
                                hasCheck = true;
                                if (!uiIsOpen)
                                {
                                    RedDotModule.Instance.SetRedDotActive((int)RedDotId.PetSkillMain, hasCheck);
                                    return;
                                }
                                if (pointDicGet == null)
                                    pointDicGet = new Dictionary<int, List<int>>();
                                List<int> indexList = null;
                                if (!pointDicGet.TryGetValue(usingPet[i].ID, out indexList))
                                {
                                    indexList = new List<int>();

                                    pointDicGet.Add(usingPet[i].ID, indexList);
                                }
                                // Several candidate skills can fit the same slot, so each slot
                                // number is recorded once.
                                if (!indexList.Contains(index + 1))
                                {
                                    indexList.Add(index + 1);
                                }
                            }
                        }
                    }
                }
            }

            //是否有技能可以提升品质
            if (SkillUIModule.PetSkillDataList != null && SkillUIModule.PetSkillDataList.Count > 0)
            {
                // Candidate lists are cached by minimum quality, because pets whose weakest
                // equipped skill has the same quality need the same filtered list.
                Dictionary<int, List<FairySkillData>> dataDict = null;
                for (int i = 0; i < usingPet.Count; i++)
                {
                    FairyData petData = usingPet[i];
                    if (null == petData.EquipSkillID)
                    {
                        continue;
                    }
                    // minQual ends as the lowest quality among the pet's resolvable equipped
                    // skills; if none resolve, it stays 100 and the candidate list is filtered at
                    // quality 100.
                    int minQual = 100;
                    foreach (var equipSkill in petData.EquipSkillID)
                    {
                        if (equipSkill.Value <= 0L)
                        {
                            continue;
                        }
                        FairySkillData petSkillData = SkillUIModule.GetPetSkillData(equipSkill.Value);
                        if (null == petSkillData)
                        {
                            continue;
                        }
                        FairySkillVO vo = FairySkillVO.GetFairySkillVO(petSkillData);
                        if (null == vo)
                        {
                            continue;
                        }
                        if (vo.Quality < minQual)
                            minQual = vo.Quality;
                    }

                    List<FairySkillData> temp = null;
                    // A null list is cached as well, so a later pet with the same minQual finds
                    // the key and stops at the null check without scanning again.
                    if (dataDict == null || !dataDict.TryGetValue(minQual, out temp))
                    {
                        temp = GetPetSkillDataList(minQual);
                        if (null == dataDict)
                        {
                            dataDict = new Dictionary<int, List<FairySkillData>>();
                        }
                        dataDict.Add(minQual, temp);
                    }
                    if (null == temp)
                    {
                        continue;
                    }
                    for (int r = 0; r < temp.Count; r++)
                    {
                        FairySkillVO VO = FairySkillVO.GetFairySkillVO(temp[r]);
                        int index = 0;
                        // index receives the slot the candidate would replace; it is reset to 0
                        // for each candidate, so only a slot set by this call is recorded.
                        if (CanReplaceFairyData(petData, VO, ref index))
                        {
                            hasCheck = true;
                            if (!uiIsOpen)
                            {
                                RedDotModule.Instance.SetRedDotActive((int)RedDotId.PetSkillMain, hasCheck);
                                return;
                            }
                            // Only a positive slot number goes into pointDicReplace; the true
                            // result alone has already decided the red dot.
                            if (index > 0)
                            {
                                if (pointDicReplace == null)
                                    pointDicReplace = new Dictionary<int, List<int>>();
                                List<int> indexList = null;
                                if (!pointDicReplace.TryGetValue(usingPet[i].ID, out indexList))
                                {
                                    indexList = new List<int>();

                                    pointDicReplace.Add(usingPet[i].ID, indexList);
                                }
                                if (!indexList.Contains(index))
                                {
                                    indexList.Add(index);
                                }
                            }
                        }
                    }
                }
            }

            //是否有技能可以升级
            for (int i = 0; i < usingPet.Count; i++)
            {
                if (usingPet[i].EquipSkillID == null)
                {
                    continue;
                }
                // Reuses the list fetched by the empty-slot check, or fetches it here if that
                // check never needed it.
                if (fairySkillDataList == null)
                    fairySkillDataList = GetPetSkillDataList();
                if (null == fairySkillDataList)
                {
                    // Without unused candidates no pet can level a skill this way, so the whole
                    // loop ends.
                    break;
                }
                foreach (var equipSkill in usingPet[i].EquipSkillID)
                {
                    if (equipSkill.Value <= 0L)
                    {
                        continue;
                    }
                    FairySkillData petSkillData = SkillUIModule.GetPetSkillData(equipSkill.Value);
                    if (null == petSkillData)
                    {
                        continue;
                    }
                    for (int r = 0; r < fairySkillDataList.Count; r++)
                    {
                        // A level-up is flagged when an unused copy of the same skill ID exists at
                        // a higher level than the equipped one; for example, equipped level 3 with
                        // an unused level 5 copy flags that slot.
                        if (fairySkillDataList[r].skillID != petSkillData.skillID)
                        {
                            continue;
                        }
                        if (fairySkillDataList[r].level > petSkillData.level)
                        {
                            hasCheck = true;
                            if (!uiIsOpen)
                            {
                                RedDotModule.Instance.SetRedDotActive((int)RedDotId.PetSkillMain, hasCheck);
                                return;
                            }
                            if (pointDicLevelUp == null)
                                pointDicLevelUp = new Dictionary<int, List<int>>();
                            List<int> indexList = null;
                            if (!pointDicLevelUp.TryGetValue(usingPet[i].ID, out indexList))
                            {
                                indexList = new List<int>();

                                pointDicLevelUp.Add(usingPet[i].ID, indexList);
                            }
                            // The value recorded is the EquipSkillID key, which is the slot
                            // number.
                            if (!indexList.Contains(equipSkill.Key))
                            {
                                indexList.Add(equipSkill.Key);
                            }
                        }
                    }
                }
            }
            // The currency upgrade check runs only when none of the three earlier checks found
            // anything, and it marks at most one slot.
            if (!hasCheck)
            {
                //玩家拥有的货币总数
                long playerMoney = 0;
                // Converts the listed currencies into one total by adding balance times rate for
                // each; with balances 50 and 20 at rates 10 and 1, the total is 520.
                for (int i = 0; i < PetSkillMoney.Count; i++)
                {
                    if (PetSkillMoneyDic.ContainsKey(PetSkillMoney[i]))
                    {
                        long temp = AldaRix.GameFramework.Global.GetMoneyByType(PetSkillMoney[i]);
                        playerMoney += (temp * PetSkillMoneyDic[PetSkillMoney[i]]);
                    }
                }

                //是否有没升级的技能
                FairySkillData skillData = null;
                FairySkillVO VO = null;
                int usePetID = 0;
                int usePetSkillIndex = 0;
                for (int i = 0; i < usingPet.Count; i++)
                {
                    FairyData petData = usingPet[i];
                    if (petData.EquipSkillID == null)
                    {
                        continue;
                    }
                    foreach (var equipSkill in petData.EquipSkillID)
                    {
                        if (equipSkill.Value <= 0L)
                        {
                            continue;
                        }
                        FairySkillData petSkillData = SkillUIModule.GetPetSkillData(equipSkill.Value);
                        if (null == petSkillData)
                        {
                            continue;
                        }
                        FairySkillVO vo = FairySkillVO.GetFairySkillVO(petSkillData);
                        if (null == vo)
                        {
                            continue;
                        }
                        // Among equipped skills that can still level up, keeps the one with the
                        // lowest level and breaks ties by higher quality. A later skill replaces
                        // the kept one only when its level is lower, or equal with a higher
                        // quality.
                        if (skillData != null && petSkillData.level >= skillData.level)
                        {
                            if (petSkillData.level == skillData.level
                                 && vo.Quality > VO.Quality)
                            {

                            }
                            else
                            {
                                continue;
                            }
                        }
                        //判断是否满级
                        FairySkillVO maxVO = FairySkillVO.GetFairySkillVO(petSkillData.skillID, petSkillData.level + 1);
                        // A skill with no config entry at level + 1 is at its max level and cannot
                        // be chosen.
                        if (null == maxVO)
                        {
                            continue;
                        }
                        skillData = petSkillData;
                        VO = vo;
                        usePetID = petData.ID;
                        usePetSkillIndex = equipSkill.Key;
                    }
                }
                //判断能否升级
                if (VO != null && VO.Value > 0
                    && playerMoney >= VO.Value)
                {
                    // Value is compared with the converted currency total above; when CostType is
                    // positive, that currency's own balance must also cover CostNum.
                    if (VO.CostType <= 0 || AldaRix.GameFramework.Global.GetMoneyByType(VO.CostType) >= VO.CostNum)
                    {
                        hasCheck = true;
                        if (!uiIsOpen)
                        {
                            RedDotModule.Instance.SetRedDotActive((int)RedDotId.PetSkillMain, hasCheck);
                            return;
                        }
                        if (pointDicStep == null) pointDicStep = new Dictionary<int, List<int>>();
                        List<int> temp = new List<int>();
                        temp.Add(usePetSkillIndex);
                        // Only the single chosen skill is reported, as one slot for one pet.
                        pointDicStep.Add(usePetID, temp);
                    }
                }
            }
            // Reached when the view is open or when nothing was found on the closed-view path;
            // either way the red dot takes hasCheck.
            RedDotModule.Instance.SetRedDotActive((int)RedDotId.PetSkillMain, hasCheck);

            if (uiIsOpen)
            {
                UIEventCenter.Instance.Execute(EventType.PetSkillRed, pointDicGet, pointDicReplace, pointDicLevelUp, pointDicStep);
            }
        }

        /// <summary>
        /// 使用中的精灵技能列表
        /// </summary>
        /// <param name="minQual">品质限制（低于这个品质的技能将排除）</param>
        /// <returns></returns>
        public static List<FairySkillData> GetPetSkillDataList(int minQual = 0)
        {
            // Returns null, not an empty list, both when the skill list is missing and when no
            // skill passes, so callers test for null.
            if (null == SkillUIModule.PetSkillDataList)
                return null;
            Dictionary<int, FairySkillData> dataDict = null;
            for (int i = 0; i < SkillUIModule.PetSkillDataList.Count; i++)
            {
                FairySkillData data = SkillUIModule.PetSkillDataList[i];
                // Skills with Using above 0 are counted as equipped and left out; only unused
                // skills become candidates.
                if (data.Using > 0)
                {
                    continue;
                }
                FairySkillVO fairySkillVO = FairySkillVO.GetFairySkillVO(data);
                // Only Types 4, 7, 8 and 9 can be candidates, and skills below minQual or without
                // a config entry are dropped.
                if (null == fairySkillVO
                    || fairySkillVO.Quality < minQual
                    || fairySkillVO.Type != 4 && fairySkillVO.Type != 9 && fairySkillVO.Type != 8 && fairySkillVO.Type != 7)
                {
                    continue;
                }
                // The key packs skill ID and level, so skill 12 at level 3 gives 1203; among
                // duplicate copies of the same skill level only the first is kept, and keys stay
                // distinct only while level is below 100.
                int oIndex = data.skillID * 100 + data.level;
                if (dataDict != null && dataDict.ContainsKey(oIndex))
                {
                    continue;
                }
                if (null == dataDict)
                {
                    dataDict = new Dictionary<int, FairySkillData>();
                }
                dataDict.Add(oIndex, data);
            }
            if (dataDict != null && dataDict.Count > 0)
            {
                List<FairySkillData> list = new List<FairySkillData>();
                foreach (var item in dataDict)
                {
                    list.Add(item.Value);
                }
                return list;
            }
            return null;
        }

        /// <summary>
        /// 仙宠技能替换提示条件
        /// </summary>
        /// <param name="data"></param>
        /// <param name="fairySkillVO"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static bool CanReplaceFairyData(FairyData data, FairySkillVO fairySkillVO, ref int index)
        {
            // Returns false without touching index when the pet, its skill map or the candidate is
            // null.
            if (!(data != null && data.EquipSkillID != null) || fairySkillVO == null)
                return false;
            foreach (var item in data.EquipSkillID)
            {
                if (item.Value <= 0L)
                {
                    continue;
                }
                FairySkillData petSkillData = SkillUIModule.GetPetSkillData(item.Value);
                if (null == petSkillData)
                {
                    continue;
                }
                FairySkillVO vo = FairySkillVO.GetFairySkillVO(petSkillData);
                if (null == vo)
                {
                    continue;
                }
                // First pass: the first equipped skill with the same Type and SubType decides
                // alone. It sets index to that slot and returns whether the candidate's quality is
                // higher. The second pass is not reached even when that result is false.
                if (fairySkillVO.Type == vo.Type && fairySkillVO.SubType == vo.SubType)
                {
                    index = item.Key;
                    return fairySkillVO.Quality > vo.Quality;
                }
            }
            // Second pass, used only when no equipped skill shares Type and SubType: the first
            // equipped skill in dictionary order whose quality is below the candidate's gives the
            // slot reported.
            foreach (var item in data.EquipSkillID)
            {
                if (item.Value <= 0L)
                {
                    continue;
                }
                FairySkillData petSkillData = SkillUIModule.GetPetSkillData(item.Value);
                if (null == petSkillData)
                {
                    continue;
                }
                FairySkillVO vo = FairySkillVO.GetFairySkillVO(petSkillData);
                if (null == vo)
                {
                    continue;
                }
                if (fairySkillVO.Quality > vo.Quality)
                {
                    index = item.Key;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 检查技能是否可以装备到精灵
        /// </summary>
        /// <param name="fairyData">精灵数据</param>
        /// <param name="index">技能槽位</param>
        /// <param name="VO">技能数据</param>
        /// <returns></returns>
        public static bool IsCanEquip(FairyData fairyData, int index, FairySkillVO VO)
        {
            // Slot 4 accepts only Type 4 skills and ignores what the other slots hold.
            if (index == 4)///第四格只有天赋
            {
                return VO.Type == 4;
            }
            else
            {
                if (fairyData.EquipSkillID == null)
                {
                    return true;
                }
                // For slots 1 to 3, a skill is refused if any other slot, slot 4 included, holds a
                // skill of the same Type; the target slot itself is skipped, so swapping out its
                // own skill is allowed.
                foreach (var item in fairyData.EquipSkillID)
                {
                    if (item.Key == index)
                    {
                        continue;
                    }
                    FairySkillData skillData = SkillUIModule.GetPetSkillData(item.Value);
                    if (skillData != null)
                    {
                        FairySkillVO vo = FairySkillVO.GetFairySkillVO(skillData);
                        if (vo != null)
                        {
                            if (VO.Type == vo.Type)
                            {
                                return false;
                            }
                        }
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Collects distinct owned FairyData for every formation slot across all tabs, replacing
        /// each quality-6 pet with the normal pet bound to it.
        /// </summary>
        public static List<FairyData> GetUsingPetData()
        {
            List<FairyData> pets = new List<FairyData>();
            foreach (var item in DicFormation)
            {
                if (item.Value != null)
                {
                    foreach (var formationPet in item.Value)
                    {
                        FairyData temp = GetFairyDataByID(formationPet.Value);
                        // The red-pet checks are called through HotfixGameInterface by type and
                        // method name, and their results are cast to bool and int, so those
                        // methods must exist and return those types.
                        if ((bool)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.PetModule", "IsRedPet", new object[] { formationPet.Value }))
                        {
                            int normalID = (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.PetModule", "GetNormalIdByRedPetId", new object[] { formationPet.Value });
                            // When no normal pet is bound, the red pet's own data is kept.
                            if (normalID > 0)
                            {
                                temp = GetFairyDataByID(normalID);
                            }
                        }
                        // A pet reached from several tabs, or from both a red pet and its normal
                        // pet, is added only once.
                        if (temp != null && !pets.Contains(temp))
                        {
                            pets.Add(temp);
                        }
                    }
                }
            }
            return pets;
        }
        /// <summary>
        /// True only when all of these hold: the skill is equipped (Using above 0) and its extra
        /// cost is covered. Its Value must be positive, and no unused skill of the same Type
        /// outranks it. The converted currency total must also reach that Value.
        /// </summary>
        public static bool IsCanLevelUp(FairySkillData skillData)
        {
            if (null == skillData)
                return false;
            if (skillData.Using <= 0)
            {
                return false;
            }
            FairySkillVO VO = FairySkillVO.GetFairySkillVO(skillData);
            if (null == VO)
            {
                return false;
            }
            // A positive CostType requires that currency's balance to be at least CostNum; 0 or
            // below means there is no such cost.
            if (VO.CostType > 0 && AldaRix.GameFramework.Global.GetMoneyByType(VO.CostType) < VO.CostNum)
            {
                return false;
            }
            if (VO.Value > 0)
            {
                //判断有没有更高进度的技能
                if (SkillUIModule.PetSkillDataList != null)
                {
                    for (int i = 0; i < SkillUIModule.PetSkillDataList.Count; i++)
                    {
                        FairySkillData data = SkillUIModule.PetSkillDataList[i];
                        if (data.Using > 0)
                        {
                            continue;
                        }
                        FairySkillVO skillVO = FairySkillVO.GetFairySkillVO(data);
                        if (null == skillVO || skillVO.Type != VO.Type)
                        {
                            continue;
                        }
                        // An unused skill of the same Type with higher quality, or with equal
                        // quality and a higher level, blocks the upgrade.
                        if (skillVO.Quality > VO.Quality)
                        {
                            return false;
                        }
                        else if (skillVO.Quality == VO.Quality)
                        {
                            if (skillVO.Level > VO.Level) return false;
                        }
                    }
                }
                //判断是否有足够的道具升级
                int value = VO.Value;
                //玩家拥有的货币总数
                long playerMoney = 0;
                for (int i = 0; i < PetSkillMoney.Count; i++)
                {
                    if (PetSkillMoneyDic.ContainsKey(PetSkillMoney[i]))
                    {
                        long temp = AldaRix.GameFramework.Global.GetMoneyByType(PetSkillMoney[i]);
                        playerMoney += (temp * PetSkillMoneyDic[PetSkillMoney[i]]);
                        // Returns as soon as the running total reaches Value, so later currencies
                        // are not read; with Value 300 and the first currency giving 50 × 10 =
                        // 500, it returns true at once.
                        if (playerMoney >= value)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
        #endregion

        #region Attribute

        /// <summary>
        /// 计算精灵属性
        /// </summary>
        /// <param name="id">精灵ID</param>
        /// <param name="level">精灵等级</param>
        /// <param name="star">精灵星级</param>
        /// <param name="skillDBIDs">装备技能DB</param>
        public static Dictionary<int, double> CalculateAttribute(int id, int level, int star, int starSub, Dictionary<int, long> skillDBIDs)
        {
            // dic is the result and keeps only indices whose final value is positive.
            Dictionary<int, double> dic = new Dictionary<int, double>();

            Dictionary<int, double> total = new Dictionary<int, double>();
            Dictionary<int, double> increase = new Dictionary<int, double>();
            // Both accumulators are pre-filled for indices 0 to 399 so the helpers can use += on
            // any key in that range.
            for (int i = 0; i < MAX_ATTRIBUTE_INDEX; i++)
            {
                total.Add(i, 0);
            }
            for (int i = 0; i < MAX_ATTRIBUTE_INDEX; i++)
            {
                increase.Add(i, 0);
            }

            // 是否橙将
            if (IsRedPet(id))
            {
                //寻找对应的原型精灵
                int normalID = GetNormalIdByRedPetId(id);
                // A red pet with a bound normal pet takes its base values, percentages, star
                // values and skills from the normal pet's owned data. It adds its own Possession
                // as an extra multiplier term, then adds its own star values on top.
                if (normalID > 0)
                {
                    //计算原型精灵属性
                    FairyData data = GetFairyDataByID(normalID);
                    if (null == data)
                    {
                        ZalbeRia.Debug.LogError("计算精灵属性出错，得到的橙色精灵数据为空！！！", false, false);
                        // Missing normal pet data returns an empty result rather than partial
                        // values.
                        return dic;
                    }
                    PetSubPercentCalculateAttribute(data.ID, data.Level, data.Star, data.StarProgress, data.EquipSkillID, total, increase);
                    //附加红将的潜能、技能属性加成
                    double redPetPossession = GetRedPetPossession(id);
                    // Example: a base of 1000 with increase 0.2 and Possession 0.1 becomes 1000 ×
                    // 1.3 = 1300 before the flat star and skill values are added.
                    for (int i = 0; i < MAX_ATTRIBUTE_INDEX; i++)
                    {
                        //先计算 等级基础属性和 精灵自身可以提升的属性百分比 然后计算红将累加的属性剩余部分 最后计算橙将自身属性
                        total[i] *= (increase[i] + redPetPossession + 1);
                    }
                    // 计算原型橙将的等级属性和星级属性（原型橙将属性中可能会有红色精灵带来的星阶属性）
                    PetSubStarValueCalculateAttribute(data.ID, data.Level, data.Star, data.StarProgress, total);

                    // 计算红将自身等级属性和星级属性
                    PetSubStarValueCalculateAttribute(id, level, star, starSub, total);

                    // 计算原型精灵技能属性
                    PetSubSkillValueCaculateAttribute(data.ID, data.EquipSkillID, total);
                }
                else//没有对应的原型精灵
                {
                    // Without a bound normal pet, only the red pet's own star values count; no
                    // level base values, percentages or skills are applied.
                    PetSubStarValueCalculateAttribute(id, level, star, starSub, total);
                }
            }
            else
            {
                //计算精灵基础属性和 精灵自身可以提升的属性百分比
                PetSubPercentCalculateAttribute(id, level, star, starSub, skillDBIDs, total, increase);
                // Multiplying before the star and skill helpers run means those flat values are
                // not scaled by increase.
                for (int i = 0; i < MAX_ATTRIBUTE_INDEX; i++)
                {
                    //先计算 等级基础属性和 精灵自身可以提升的属性百分比 然后计算精灵自身属性
                    total[i] *= (increase[i] + 1);
                }
                //计算星级属性
                PetSubStarValueCalculateAttribute(id, level, star, starSub, total);
                //计算技能
                PetSubSkillValueCaculateAttribute(id, skillDBIDs, total);

                //缓存精灵是否有专属伏神，如果有伏神，下一次计算属性时，需重新计算属性值
                int fushenid = GetFuShenIdByPetId(id);
                if (fushenid > 0)
                {
                    FairyData data = GetFairyDataByID(fushenid);
                    data.DicAttribute = null;
                }
            }
            //整理数据
            foreach (var item in total)
            {
                // 1.401298E-45f is float.Epsilon, the smallest positive float, so zero and
                // negative totals are dropped.
                if (item.Value > 1.401298E-45f)
                {
                    dic.Add(item.Key, item.Value);
                }
            }
            return dic;
        }

        /// <summary>
        /// 精灵基础属性和百分比增加属性
        /// </summary>
        /// <param name="id"></param>
        /// <param name="level"></param>
        /// <param name="star"></param>
        /// <param name="skillDBIDs"></param>
        /// <param name="total"></param>
        /// <param name="increase"></param>
        public static void PetSubPercentCalculateAttribute(int id, int level, int star, int starSub, Dictionary<int, long> skillDBIDs, Dictionary<int, double> total, Dictionary<int, double> increase)
        {
            PetAttributeVO petAttributeVO = ConfigVO<PetAttributeVO>.Instance.GetData(id);
            //基础属性
            int i = 1;
            // Level base values come in tiers, and each pass multiplies one tier's per-level
            // values by the levels it covers. Example with tiers 1–20 and 21–40 at level 25: the
            // first pass sets i to 21 and adds 20 times the values, the second sets i to 26 and
            // adds 5 times, and the loop ends.
            while (i <= level)
            {
                PetAttributeVO vo = PetAttributeVO.GetVO(id, i);
                i = level > vo.MaxLevel ? vo.MaxLevel + 1 : level + 1;
                foreach (var item in vo.DicAttribute)
                {
                    total[item.Key] += item.Value * (i - vo.MinLevel);
                }
            }

            //精灵星级属性增加比例
            if (star > 0)
            {
                // Each star adds ListIncrease[star - 1] / 100 - 1 to every index, so an entry of
                // 120 adds 0.2; only the entry for the current star is used, not a sum of entries.
                PetStarVO starVo = ConfigVO<PetStarVO>.Instance.GetData(id);
                for (int j = 0; j < MAX_ATTRIBUTE_INDEX; j++)
                {
                    increase[j] += starVo.ListIncrease[star - 1] / 100f - 1;
                }
            }

            //属性增加比例
            Dictionary<int, FairyData> dataDict = DicPetData;
            //精灵阵灵增加属性
            PetLinkVO petLinkVO = ConfigVO<PetLinkVO>.Instance.GetData(id);
            // A link bonus applies for each listed pet the player owns, using the attribute at the
            // same position in Attribute.
            if (petLinkVO != null && petLinkVO.FairyID != null)
            {
                for (int j = 0; j < petLinkVO.FairyID.Count; j++)
                {
                    if (!dataDict.ContainsKey(petLinkVO.FairyID[j]))
                    {
                        continue;
                    }
                    int key = petLinkVO.Attribute[j].Key;
                    float value = petLinkVO.Attribute[j].Value;
                    if (key == 97)
                    {
                        //攻击速度提升 -> 增加远程攻击速度和近战攻击速度
                        int[] ids = new int[] { 272, 273 };
                        foreach (int attributeId in ids)
                        {
                            increase[attributeId] += value;
                        }
                    }
                    else if (key == 101)
                    {
                        //物攻提升 -> 增加近战物攻和远程物攻
                        int[] ids = new int[] { 3, 4, 5, 6 };
                        foreach (int attributeId in ids)
                        {
                            increase[attributeId] += value;
                        }
                    }
                    else if (key == 14)
                    {
                        //暗黑伤害比例提升 -> 增加暗黑伤害比例提升
                        increase[13] += value;
                    }
                    else
                    {
                        // Any other key is added at its own index and must lie below 400.
                        increase[key] += value;
                    }
                }
            }

            // Skill keys use the same skillID * 100 + level packing that FairySkillVO config is
            // looked up by.
            List<int> skillIDs = new List<int>();
            if (null != skillDBIDs)
            {
                foreach (var equipSkill in skillDBIDs)
                {
                    FairySkillData skillData = SkillUIModule.GetPetSkillData(equipSkill.Value);
                    if (skillData != null)
                    {
                        skillIDs.Add(skillData.skillID * 100 + skillData.level);
                    }
                }
            }
            foreach (var item in skillIDs)
            {
                FairySkillVO skillVO = ConfigVO<FairySkillVO>.Instance.GetData(item);
                if (skillVO == null)
                {
                    continue;
                }
                // Only keys 97, 101 and 14 of a skill's pet attributes add percentages here; other
                // keys have no effect in this method.
                foreach (var attr in skillVO.dicAttrPet)
                {
                    if (attr.Key == 97)
                    {
                        //攻击速度提升 -> 增加远程攻击速度和近战攻击速度
                        int[] ids = new int[] { 272, 273 };
                        foreach (int attributeId in ids)
                        {
                            increase[attributeId] += attr.Value;
                        }
                    }
                    else if (attr.Key == 101)
                    {
                        //物攻提升 -> 增加近战物攻和远程物攻
                        int[] ids = new int[] { 3, 4, 5, 6 };
                        foreach (int attributeId in ids)
                        {
                            increase[attributeId] += attr.Value;
                        }
                    }
                    else if (attr.Key == 14)
                    {
                        //暗黑伤害比例提升 -> 增加暗黑伤害比例提升
                        increase[13] += attr.Value;
                    }
                }
            }

            //角色属性影响精灵固定属性
            Dictionary<int, double> dicRoleAttr = AldaRix.GameFramework.Global.Data.CurrentPropData.DicProperty;
            // Three role properties, when present, add to the same increase entries as the link
            // and skill bonuses.
            if (dicRoleAttr.ContainsKey(276))
            {//精灵暗黑系伤害提升(万分比)
                increase[13] += dicRoleAttr[276];
            }
            if (dicRoleAttr.ContainsKey(277))
            {//精灵攻击速度提升(万分比)
                increase[272] += dicRoleAttr[277];

                increase[273] += dicRoleAttr[277];
            }
            if (dicRoleAttr.ContainsKey(278))
            {//精灵物理攻击力提升(万分比)增加近战和远程物理攻击
                increase[3] += dicRoleAttr[278];
                increase[4] += dicRoleAttr[278];
                increase[5] += dicRoleAttr[278];
                increase[6] += dicRoleAttr[278];
            }
        }

        /// <summary>
        /// 精灵星级属性
        /// </summary>
        /// <param name="id"></param>
        /// <param name="star"></param>
        /// <param name="total"></param>
        public static void PetSubStarValueCalculateAttribute(int id, int level, int star, int starSub, Dictionary<int, double> total)
        {
            // Star values add up over every star reached: each completed star gives all 6 of its
            // entries and the current star gives starSub entries. With star 2 and starSub 3 that
            // is 6 + 6 + 3 = 15 entries from rows 0, 1 and 2.
            if (star > 0 || starSub > 0)
            {
                // vo.Attribute needs a row for each star from 0 to star, with 6 entries in each
                // completed row and at least starSub in the last.
                PetStarProgressVO vo = ConfigVO<PetStarProgressVO>.Instance.GetData(id);
                for (int j = 0; j <= star; j++)
                {
                    for (int k = 0; k < ((j == star) ? starSub : 6); k++)
                    {
                        int key = vo.Attribute[j][k].Key;
                        float value = vo.Attribute[j][k].Value;
                        if (key == 45)// SS攻速提升 -> 远程 近战攻速
                        {
                            int[] ids = new int[] { 272, 273 };
                            foreach (int attributeId in ids)
                            {
                                total[attributeId] += value;
                            }
                        }
                        else if (key == 46)//SS物攻提升 -> 远程 物攻
                        {
                            int[] ids = new int[] { 3, 4, 5, 6 };
                            foreach (int attributeId in ids)
                            {
                                total[attributeId] += value;
                            }
                        }
                        else
                        {
                            total[key] += value;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 精灵技能属性
        /// </summary>
        /// <param name="id"></param>
        /// <param name="skillDBIDs"></param>
        /// <param name="total"></param>
        public static void PetSubSkillValueCaculateAttribute(int id, Dictionary<int, long> skillDBIDs, Dictionary<int, double> total)
        {
            // Adds every equipped skill's pet attributes flat to total; keys 45 and 46 spread to
            // several indices, and each other key goes to its own index.
            List<int> skillIDs = new List<int>();
            if (null != skillDBIDs)
            {
                foreach (var equipSkill in skillDBIDs)
                {
                    FairySkillData skillData = SkillUIModule.GetPetSkillData(equipSkill.Value);
                    if (skillData != null)
                    {
                        skillIDs.Add(skillData.skillID * 100 + skillData.level);
                    }
                }
            }
            foreach (var item in skillIDs)
            {
                FairySkillVO skillVO = ConfigVO<FairySkillVO>.Instance.GetData(item);
                if (skillVO == null)
                {
                    continue;
                }
                foreach (var attr in skillVO.dicAttrPet)
                {
                    if (attr.Key == 45)// SS攻速提升 -> 远程 近战攻速
                    {
                        int[] ids = new int[] { 272, 273 };
                        foreach (int attributeId in ids)
                        {
                            total[attributeId] += attr.Value;
                        }
                    }
                    else if (attr.Key == 46)//SS物攻提升 -> 远程 物攻
                    {
                        int[] ids = new int[] { 3, 4, 5, 6 };
                        foreach (int attributeId in ids)
                        {
                            total[attributeId] += attr.Value;
                        }
                    }
                    else
                    {
                        total[attr.Key] += attr.Value;
                    }
                }
            }
        }

        #endregion

        #region Red Pet
        /// <summary>
        /// 是否为红色精灵
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static bool IsRedPet(int id)
        {
            PetVO data = ConfigVO<PetVO>.Instance.GetData(id);
            if (data == null)
            {
                ZalbeRia.Debug.LogError(string.Format("Fairy.xml 中不存在ID为{0}的数据！！！", id), false, false);
                return false;
            }
            // Quality 6 is what this module treats as a red pet; a missing config entry logs an
            // error and counts as not red.
            return data.Quality == 6;
        }

        /// <summary>
        /// 获得精灵拥有值
        /// </summary>
        /// <returns></returns>
        public static double GetRedPetPossession(int id)
        {
            // Returns 0 when the pet has no config entry, which leaves the red-pet multiplier
            // unchanged.
            double value = 0;

            PetVO data = ConfigVO<PetVO>.Instance.GetData(id);
            if (data != null)
                value = data.Possession;

            return value;
        }

        /// <summary>
        /// 根据精灵ID获得伏神ID
        /// </summary>
        /// <param name="petId">精灵ID</param>
        /// <returns></returns>
        public static int GetFuShenIdByPetId(int petId)
        {
            // 0 means the pet has no binding; callers check > 0 before using the ID.
            if (DicFuShen.ContainsKey(petId))
                return DicFuShen[petId];
            return 0;
        }

        /// <summary>
        /// 根据红将ID获得精灵ID
        /// </summary>
        /// <param name="petId">精灵ID</param>
        /// <returns></returns>
        public static int GetNormalIdByRedPetId(int petId)
        {
            //检查该红将所带的伏神为谁
            if (petId < 1)
            {
                return 0;
            }
            // Reverse lookup over owned pets: returns the first owned pet whose binding points at
            // petId, or 0 when none does; the cost grows with the number of owned pets.
            foreach (var petEntry in DicPetData)
            {
                int i = petEntry.Key;
                //所绑定的伏神ID
                int fushenid = GetFuShenIdByPetId(i);
                if (petId == fushenid)
                {
                    return i;
                }
            }
            return 0;
        }

        #endregion

        #region Tool

        /// <summary>
        /// Comparison for pet icon lists: owned pets come before unowned ones, and unowned pets
        /// sort by quality then Order. Owned pets sort by position in the fighting list, then
        /// placed before unplaced, then level, quality, star and Order, higher first.
        /// </summary>
        public static int SortIcon(int idA, int idB)
        {
            PetVO a = ConfigVO<PetVO>.Instance.GetData(idA);
            PetVO b = ConfigVO<PetVO>.Instance.GetData(idB);

            FairyData dataA = GetFairyDataByID(a.ID);
            FairyData dataB = GetFairyDataByID(b.ID);

            if (dataA != null && dataB == null)
                return -1;
            else if (dataA == null && dataB != null)
                return 1;
            else if (dataA == null && dataB == null)
            {
                if (a.Quality != b.Quality) return b.Quality.CompareTo(a.Quality);
                return b.Order.CompareTo(a.Order);
            }
            // Pets absent from the fighting list both get 100 and tie here, falling through to the
            // formation check.
            int aIndex = GetFightPetIndex(idA);
            int bIndex = GetFightPetIndex(idB);
            if (aIndex != bIndex) return aIndex.CompareTo(bIndex);

            bool isOnA = OnFormation(dataA);
            bool isOnB = OnFormation(dataB);
            // isOnB.CompareTo(isOnA) is negative when only A is placed, which puts placed pets
            // first.
            if (isOnA != isOnB) return isOnB.CompareTo(isOnA);

            //等级
            if (dataA.Level != dataB.Level) return dataB.Level.CompareTo(dataA.Level);

            //品级
            if (a.Quality != b.Quality) return b.Quality.CompareTo(a.Quality);

            //星级
            if (dataA.Star != dataB.Star) return dataB.Star.CompareTo(dataA.Star);

            //显示优先级
            return b.Order.CompareTo(a.Order);
        }

        /// <summary>
        /// Returns the position of the pet, or of its bound pet, in the fighting list; 100 when
        /// absent or when the list is null, so it sorts after any position below 100.
        /// </summary>
        public static int GetFightPetIndex(int petID)
        {
            int fushen = GetFuShenIdByPetId(petID);
            if (AldaRix.GameFramework.Global.Data.FightingPetList == null) return 100;
            for (int i = 0; i < AldaRix.GameFramework.Global.Data.FightingPetList.Count; i++)
            {
                if (AldaRix.GameFramework.Global.Data.FightingPetList[i] == petID
                    || (fushen > 0 && AldaRix.GameFramework.Global.Data.FightingPetList[i] == fushen))
                {
                    return i;
                }
            }
            return 100;
        }

        /// <summary>
        /// 精灵阵法图标排序
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static int SortFormationIcon(FairyData a, FairyData b, List<int> relations, List<PetFormationVO> list, int m_index)
        {
            // A null relations list is treated as empty, which makes the first rule a tie for
            // every pair.
            if (relations == null) relations = new List<int>();
            bool isXieZhenA = relations.Contains(a.ID);
            bool isXieZhenB = relations.Contains(b.ID);

            bool isRedA = IsRedPet(a.ID);
            // For a quality-6 pet with a bound normal pet, membership is decided by the normal
            // pet's ID instead of its own.
            if (isRedA)
            {
                int normalid = GetNormalIdByRedPetId(a.ID);

                if (normalid > 0)
                    isXieZhenA = relations.Contains(normalid);
            }

            bool isRedB = IsRedPet(b.ID);
            if (isRedB)
            {
                int normalbid = GetNormalIdByRedPetId(b.ID);

                if (normalbid > 0)
                    isXieZhenB = relations.Contains(normalbid);
            }
            //1.如果A或者B能和光环里配置的祭法的某一个成对，就排最前。
            if (isXieZhenA != isXieZhenB)
            {
                return isXieZhenB.CompareTo(isXieZhenA);
            }
            //2.如果祭法是多宠祭法，就根据战力降序排
            else if (list[m_index - 1].isSingle == false)
            {
                // m_index is 1-based into list; for a multi-pet entry, pets are ordered by Combat,
                // higher first.
                return b.Combat.CompareTo(a.Combat);
            }
            //3.如果祭法不是多宠祭法，就根据祭法属性加成降序排
            else
            {
                double powerA = 0, powerB = 0;
                // For a single-pet entry, each pet's DicAttribute values are summed over the
                // entry's attribute IDs and compared, higher first; DicAttribute must be non-null
                // for both pets here.
                foreach (int attributeId in list[m_index - 1].Attribute)
                {
                    if (a.DicAttribute.ContainsKey(attributeId))
                        powerA += a.DicAttribute[attributeId];
                    if (b.DicAttribute.ContainsKey(attributeId))
                        powerB += b.DicAttribute[attributeId];
                }
                return powerB.CompareTo(powerA);
            }
        }

        #endregion
    }
}
