/*
 * Runs the client side of the skill window. From role data and config tables it decides which
 * skills can be activated or levelled, lights the matching red dots, and sends the skill, aoyi,
 * potential and pet requests. The red-dot passes and the click handlers share the private Can*
 * checks, each of which returns the hint key of the first failing condition so a click can show
 * it. Static senders reach SendData through the instance ModuleManager returns. Server replies
 * arrive in the NetworkCallback handlers, which first write the new values into Global.Data or
 * SkillManager and only then fire UI events and rerun the red-dot checks that depend on them.
 */
using System.Collections.Generic;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.Network;
using Server.Data;
using Server.Tools;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Skill window logic: the skill level table by skill and level, the pet skills the server
    /// sent, the pet icon states, and the skill scheme requests.
    /// </summary>
    public class SkillUIModule : LogicModuleBase
    {
        /// <summary>
        /// Read and sorted in place by GetPetSkillData and OrderPetSkillDataList, which both return
        /// early if it is null.
        /// </summary>
        public static List<FairySkillData> PetSkillDataList = new List<FairySkillData>();
        public static FairyIconstateList PetIconSkillData = new FairyIconstateList();
        /// <summary>
        /// Null until InitLevelUpVO runs. The null check there is the only guard against building
        /// it twice, so setting it back to null forces a rebuild from the table.
        /// </summary>
        public static Dictionary<int, Dictionary<int, SkillLevelUpVO>> SkillLevelUpVODic = null;
        public static string[] ElementImagePath;
        public static string[] ActionImagePath;
        public static bool IsPetNoHint = false;

        /// <summary>
        /// Raised only for the span of ForceRefreshRed. ForceUpdateRed is the public view of it.
        /// </summary>
        private bool mForceUpdateRed = false;
        public bool ForceUpdateRed
        {
            get { return mForceUpdateRed; }
            set { mForceUpdateRed = value; }
        }

        /// <summary>
        /// Groups the skill level table by skill id, then by level. Built once.
        /// </summary>
        public static void InitLevelUpVO()
        {
            // Once built, the grouping is never refreshed, so later table contents are not seen
            // unless SkillLevelUpVODic is set back to null first.
            if (SkillLevelUpVODic != null)
            {
                return;
            }
            SkillLevelUpVODic = new Dictionary<int, Dictionary<int, SkillLevelUpVO>>();
            foreach (var item in FlatBufferVO<SkillLevelUpVO>.Instance.GetData())
            {
                Dictionary<int, SkillLevelUpVO> levels;
                if (!SkillLevelUpVODic.TryGetValue(item.Value.SKillID, out levels))
                {
                    levels = new Dictionary<int, SkillLevelUpVO>();
                    SkillLevelUpVODic[item.Value.SKillID] = levels;
                }
                // A second row with the same skill and level overwrites the first, so the last row
                // enumerated wins.
                levels[item.Value.Level] = item.Value;
            }
        }

        /// <summary>
        /// The table row of a skill at a level, or null.
        /// </summary>
        public static SkillLevelUpVO GetSkillLevelUpVO(int skillLevel, int star)
        {
            // Builds the grouping on first use, so callers need no separate init step.
            InitLevelUpVO();
            Dictionary<int, SkillLevelUpVO> levels;
            SkillLevelUpVO vo;
            // The first argument is matched against SKillID keys and the second against Level
            // keys. A missing skill and a missing level both give null.
            if (SkillLevelUpVODic.TryGetValue(skillLevel, out levels) && levels.TryGetValue(star, out vo))
            {
                return vo;
            }
            return null;
        }

        public static SkillLevelUpVO GetSkillLevelUpVO(SkillData skillData)
        {
            // A null SkillData gives null without touching the table.
            return skillData == null ? null : GetSkillLevelUpVO(skillData.SkillID, skillData.SkillLevel);
        }

        public static FairySkillData GetPetSkillData(long dbId)
        {
            if (PetSkillDataList == null)
            {
                return null;
            }
            // Linear search that returns the first entry whose dbId matches, or null when none
            // does.
            for (int i = 0; i < PetSkillDataList.Count; i++)
            {
                if (PetSkillDataList[i].dbId == dbId)
                {
                    return PetSkillDataList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Skills in use first, then by skill id, then by level, highest first.
        /// </summary>
        public static void OrderPetSkillDataList()
        {
            if (PetSkillDataList == null)
            {
                return;
            }
            PetSkillDataList.Sort((a, b) =>
            {
                // Using is compared b-to-a so the larger value sorts first. Skill ids then ascend,
                // and within one skill the level descends.
                if (a.Using != b.Using) return b.Using.CompareTo(a.Using);
                if (a.skillID != b.skillID) return a.skillID.CompareTo(b.skillID);
                return b.level.CompareTo(a.level);
            });
        }

        /// <summary>
        /// The icon state of the pet now fighting, or null.
        /// </summary>
        public static FairyIconstate FindUsingPetData(FairyIconstateList list)
        {
            // Any null input gives null rather than an exception.
            if (list == null || list.iconState == null || Global.Data.FightingPetList == null)
            {
                return null;
            }
            // The icon list's order decides. The first icon whose fairyID appears anywhere in
            // FightingPetList is returned, even when several pets are fighting.
            for (int i = 0; i < list.iconState.Count; i++)
            {
                for (int j = 0; j < Global.Data.FightingPetList.Count; j++)
                {
                    if (Global.Data.FightingPetList[j] == list.iconState[i].fairyID)
                    {
                        return list.iconState[i];
                    }
                }
            }
            return null;
        }

        public static void Send_GetSkillScheme()
        {
            // The payload is the bare role ID, sent through the module instance ModuleManager
            // returns.
            ModuleManager.Instance.GetUILogic<SkillUIModule>().SendData(string.Format("{0}", Global.Data.RoleID), TCPGameServerCmds.CMD_SPR_GET_SKILL_SCHEME);
        }

        public static void Send_UseSkillOrder(string order)
        {
            // Payload is "roleId:order". DealMainQuickBarKeys sends the rebuilt quick bar keys
            // through here.
            ModuleManager.Instance.GetUILogic<SkillUIModule>().SendData(string.Format("{0}:{1}", Global.Data.RoleID, order), TCPGameServerCmds.CMD_SPR_MODIFY_SKILL_SCHEME);
        }

        public void Send_SaveSkillOrder(int type, string order)
        {
            // Same command as Send_UseSkillOrder, but with the type between the role ID and the
            // order, e.g. "roleId:2:order".
            SendData(string.Format("{0}:{1}:{2}", Global.Data.RoleID, type, order), TCPGameServerCmds.CMD_SPR_MODIFY_SKILL_SCHEME);
        }

        public static void Send_ResetTabName(int pos, string name)
        {
            // Payload is "roleId:pos:name", with the name inserted as given.
            ModuleManager.Instance.GetUILogic<SkillUIModule>().SendData(string.Format("{0}:{1}:{2}", Global.Data.RoleID, pos, name), TCPGameServerCmds.CMD_SPR_MODIFY_SKILL_SCHEME_NAME);
        }

        public static void Send_UnLockTab(int pos)
        {
            ModuleManager.Instance.GetUILogic<SkillUIModule>().SendData(string.Format("{0}:{1}", Global.Data.RoleID, pos), TCPGameServerCmds.CMD_SPR_MODIFY_SKILL_SCHEME_UNLOCK);
        }

        public static int GetSpriteId()
        {
            // Forwards to SkillUIView; nothing is cached here.
            return SkillUIView.GetSpriteId();
        }

        public static string GetSkillCDDes(int skillId)
        {
            return SkillUIView.GetSkillCDDes(skillId);
        }

        /// <summary>
        /// The 3D camera of the open skill window, or null.
        /// </summary>
        public static Camera GetUICamera()
        {
            // The 'as' cast means a missing window and a window of another type both give null.
            SkillUIView view = UIViewManager.Instance.FindWindow(UIViewID.SkillUI) as SkillUIView;
            return view == null ? null : view.m3DModelCamera;
        }

        /// <summary>
        /// Extra levels a skill gets from attributes. The client keeps none: the
        /// CMD_SKILLLEVEL_EXTPROPS handler in GamePlayZone stores nothing.
        /// </summary>
        public static int GetSkillAttrLevel(int type)
        {
            return 0;
        }

        /// <summary>
        /// The active skills of the role's occupation and branch, then the passive skills of the
        /// second page.
        /// </summary>
        private static List<int> GetRoleSkillIDList()
        {
            // Active skill IDs from the occupation row come first, then the branch list, then
            // second-page passives. Only the second-page part is checked for duplicates.
            List<int> list = new List<int>();
            RoleSkillIDsVO vo = ConfigVO<RoleSkillIDsVO>.Instance.GetData(Global.Data.roleData.Occupation);
            if (vo != null)
            {
                if (vo.SkillList != null)
                    list.AddRange(vo.SkillList);
                // A branch of 0 or less adds no branch skills.
                int branch = SkillManager.GetOccupationBranchType();
                int[] branchList = branch > 0 ? vo.GetBranchSpecialList(branch) : null;
                if (branchList != null)
                    list.AddRange(branchList);
            }
            List<SecondPageSkillListVO> pages = ConfigVO<SecondPageSkillListVO>.Instance.GetDataList();
            if (pages != null)
            {
                for (int i = 0; i < pages.Count; i++)
                {
                    // The second-page text is chosen by branch and occupation; an empty result
                    // skips that page.
                    string ids = pages[i].GetSkillIdsInfo(SkillManager.GetOccupationBranchType(), Global.Data.roleData.Occupation);
                    if (string.IsNullOrEmpty(ids))
                        continue;
                    string[] arr = ids.Split(',');
                    for (int j = 0; j < arr.Length; j++)
                    {
                        // Example: "301,302,0,301" adds 301 and 302 once each. Entries that
                        // convert to 0 or less are skipped, as are IDs already in the list.
                        int id = ConvertExt.SafeConvertToInt32(arr[j]);
                        if (id > 0 && !list.Contains(id))
                            list.Add(id);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Level numbers above 100 count rebirths in the hundreds, as GetSkillIconLockLimit shows them.
        /// </summary>
        private static bool IsRoleLevelEnough(int needLevel)
        {
            // Zero or negative means no level requirement.
            if (needLevel <= 0)
                return true;
            if (needLevel <= 100)
                return Global.Data.roleData.Level >= needLevel;
            // Example: needLevel 250 passes with ChangeLifeCount 2 and Level 50 (200 + 50), but
            // fails with ChangeLifeCount 1 and Level 99 (199).
            return Global.Data.roleData.ChangeLifeCount * 100 + Global.Data.roleData.Level >= needLevel;
        }

        /// <summary>
        /// Whether a skill not yet learned can be activated now; hintKey is the hint for the first
        /// condition that fails.
        /// </summary>
        private static bool CanJiHuo(int skillId, out string hintKey)
        {
            // hintKey stays null for the silent failures (already learned, no SkillActVO row, or
            // Lock set), so callers show nothing for those.
            hintKey = null;
            if (SkillManager.GetSkillDataByID(skillId) != null)
                return false;
            SkillActVO act = ConfigVO<SkillActVO>.Instance.GetData(skillId);
            if (act == null || act.Lock)
                return false;
            // Checks run in a fixed order and the first failure sets the hint. A role short of
            // both school and level is told only about the school.
            if (act.NeedSchool > 0 && Global.Data.roleData.Zhuan < act.NeedSchool)
            {
                hintKey = "Skill_LimitSchooUnLock2";
                return false;
            }
            if (!IsRoleLevelEnough(act.NeedLevel))
            {
                hintKey = "Skill_UnlockLv";
                return false;
            }
            // A prerequisite skill must be learned and at least at NeedActSkillLevel. Not having
            // it and having it too low give the same hint.
            if (act.NeedActMainSkillID > 0)
            {
                SkillData main = SkillManager.GetSkillDataByID(act.NeedActMainSkillID);
                if (main == null || main.SkillLevel < act.NeedActSkillLevel)
                {
                    hintKey = "Skill_UnlockSkill";
                    return false;
                }
            }
            // The cost checks only compare what is held; nothing is deducted here.
            if (act.NeedMoney > 0 && Global.GetMoneyByType(MoneyTypes.BindJinBi) < act.NeedMoney)
            {
                hintKey = "Skill_HintUnEnough";
                return false;
            }
            if (act.NeedQN > 0 && Global.GetMoneyByType(MoneyTypes.QianNeng) < act.NeedQN)
            {
                hintKey = "Skill_HintUnEnough";
                return false;
            }
            if (act.NeedGoods > 0 && GoodsManager.GetTotalGoodsCountByID(act.NeedGoods) < act.NeedGoodsNum)
            {
                hintKey = "Skill_HintUnEnough";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Whether a learned skill can go up one level: below MaxUpLevel, role level reached, money,
        /// potential (or experience standing in for it) and item enough. checkCost false checks the
        /// level limits only.
        /// </summary>
        private static bool CanShengJi(SkillData skillData, bool checkCost, int useExp, out string hintKey)
        {
            hintKey = null;
            if (skillData == null)
                return false;
            SkillActVO act = ConfigVO<SkillActVO>.Instance.GetData(skillData.SkillID);
            SkillLevelUpVO vo = GetSkillLevelUpVO(skillData.SkillID, skillData.SkillLevel);
            // The row for the current level gives the cost of moving to the next one. Reaching
            // MaxUpLevel, a missing SkillActVO or a missing row all fail without a hint.
            if (act == null || vo == null || act.MaxUpLevel <= skillData.SkillLevel)
                return false;
            if (vo.NeedRoleLv > 0 && Global.Data.roleData.Level < vo.NeedRoleLv)
            {
                hintKey = "Skill_UnlockLv";
                return false;
            }
            // With checkCost false the caller learns only whether level limits allow the step;
            // IsShowAllUpButton and the exchange red dot rely on that.
            if (!checkCost)
                return true;
            if (vo.NeedMoney > 0 && Global.GetMoneyByType(MoneyTypes.BindJinBi) < vo.NeedMoney)
            {
                hintKey = "Skill_HintUnEnough";
                return false;
            }
            if (vo.NeedQiangNeng > 0)
            {
                long haveQN = Global.GetMoneyByType(MoneyTypes.QianNeng);
                if (useExp > 0)
                {
                    // Example: with ExpExchangeQianNeng_LimitExp 1000 and Experience 25,500,
                    // integer division adds 25 points. A non-positive setting adds nothing.
                    int expToQianNeng = UnifiedConfig.SpecialPara.GetIntData("ExpExchangeQianNeng_LimitExp");
                    if (expToQianNeng > 0)
                        haveQN += Global.Data.roleData.Experience / expToQianNeng;
                }
                // Experience only counts toward this comparison; no conversion is sent or stored.
                if (haveQN < vo.NeedQiangNeng)
                {
                    hintKey = "Skill_HintUnEnough";
                    return false;
                }
            }
            if (vo.NeedGoodsID > 0 && GoodsManager.GetTotalGoodsCountByID(vo.NeedGoodsID) < vo.NeedGoodsNum)
            {
                hintKey = "Skill_HintUnEnough";
                return false;
            }
            return true;
        }

        private static bool CanJiHuoAoYi(int mainSkillId, int aoYiId, out string hintKey)
        {
            hintKey = null;
            // An aoyi that already has data counts as activated and fails silently.
            if (SkillManager.GetAoYiSkillData(aoYiId) != null)
                return false;
            SkillData main = SkillManager.GetSkillDataByID(mainSkillId);
            // Activation is judged against the aoyi's level-1 row.
            AoYiActionsVO vo = SkillManager.GetAoYiActionsVO(aoYiId, 1);
            if (main == null || vo == null)
                return false;
            if (main.SkillLevel < vo.NeedMainSkillLevel)
            {
                hintKey = "Skill_UnlockSkill";
                return false;
            }
            if (vo.NeedGoods > 0 && GoodsManager.GetTotalGoodsCountByID(vo.NeedGoods) < vo.NeedGoodsNum)
            {
                hintKey = "Skill_HintUnEnough";
                return false;
            }
            return true;
        }

        private static bool CanAoYiJinJie(int mainSkillId, int aoYiId, out string hintKey)
        {
            hintKey = null;
            AoYiSkillData data = SkillManager.GetAoYiSkillData(aoYiId);
            AoYiActionsVO vo = SkillManager.GetAoYiActionsVO(data);
            AoYiActionsVO next = vo == null ? null : SkillManager.GetNextLevelAoYiActionsVO(vo);
            // No current row, or no next row, fails silently. Past this point vo is non-null
            // because next was derived from it.
            if (next == null)
                return false;
            SkillData main = SkillManager.GetSkillDataByID(mainSkillId);
            // The main skill must reach the next row's NeedMainSkillLevel, while the item cost
            // comes from the current row's JinJie fields.
            if (main == null || main.SkillLevel < next.NeedMainSkillLevel)
            {
                hintKey = "Skill_UnlockSkill";
                return false;
            }
            if (vo.JinJieNeedGoods > 0 && GoodsManager.GetTotalGoodsCountByID(vo.JinJieNeedGoods) < vo.JinJieNeedGoodsNum)
            {
                hintKey = "Skill_HintUnEnough";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Red dots of the skills (and aoyi of learned main skills) that can be activated. goodsId,
        /// when given, skips the check unless that item is a skill activation cost.
        /// </summary>
        public void CheckHongDianForJiHuo(int type = 0)
        {
            // A positive type that SkillActVO.IsActiveSkill rejects returns at once, leaving the
            // red dot and the states as they were. A type of 0 always runs the full pass.
            if (type > 0 && !SkillActVO.IsActiveSkill(type))
                return;
            Dictionary<int, bool> states = new Dictionary<int, bool>();
            bool any = false;
            string hint;
            List<int> ids = GetRoleSkillIDList();
            for (int i = 0; i < ids.Count; i++)
            {
                // Every candidate gets an entry, false included, so listeners can clear dots as
                // well as set them.
                bool can = CanJiHuo(ids[i], out hint);
                states[ids[i]] = can;
                any |= can;
                SkillRelateVO relate = SkillManager.GetMainSkillAoYiList(ids[i]);
                // Aoyi are only checked under main skills already learned; the main skill's own
                // state is still recorded above.
                if (relate == null || SkillManager.GetSkillDataByID(ids[i]) == null)
                    continue;
                for (int j = 0; j < relate.AoYiSkills.Length; j++)
                {
                    bool canAoYi = CanJiHuoAoYi(ids[i], relate.AoYiSkills[j], out hint);
                    states[relate.AoYiSkills[j]] = canAoYi;
                    any |= canAoYi;
                }
            }
            // The overall dot is set before the per-skill states are broadcast.
            RedDotModule.Instance.SetRedDotActive(RedDotId.SkillJiHuoTip, any);
            UIEventCenter.Instance.Execute(EventType.SkillJiHuoHongDian, states);
        }

        /// <summary>
        /// Red dots of the learned skills (and set aoyi) that can go up a level now.
        /// </summary>
        public void CheckHongDianForUpgrade()
        {
            Dictionary<int, bool> states = new Dictionary<int, bool>();
            bool any = false;
            string hint;
            List<SkillData> skills = Global.Data.roleData.SkillDataList;
            for (int i = 0; i < skills.Count; i++)
            {
                // Costs are included (checkCost true), and experience is not counted as potential
                // (useExp 0).
                bool can = CanShengJi(skills[i], true, 0, out hint);
                states[skills[i].SkillID] = can;
                any |= can;
                SkillRelateVO relate = SkillManager.GetMainSkillAoYiList(skills[i].SkillID);
                if (relate == null)
                    continue;
                // Each aoyi listed for a learned skill is checked for advancing; CanAoYiJinJie
                // fails for one without a next row.
                for (int j = 0; j < relate.AoYiSkills.Length; j++)
                {
                    bool canAoYi = CanAoYiJinJie(skills[i].SkillID, relate.AoYiSkills[j], out hint);
                    states[relate.AoYiSkills[j]] = canAoYi;
                    any |= canAoYi;
                }
            }
            RedDotModule.Instance.SetRedDotActive(RedDotId.SkillUpgradeTip, any);
            UIEventCenter.Instance.Execute(EventType.SkillUpgradeHongDian, states);
        }

        /// <summary>
        /// The exchange red dot: exchange open, experience for at least one point, and a learned
        /// skill whose upgrade lacks only potential.
        /// </summary>
        public void CheckHongDianForQianNengExchange()
        {
            bool active = false;
            int scale = UnifiedConfig.SpecialPara.GetIntData("ExpExchangeQianNeng");
            // Example: with ExpExchangeQianNeng 1000, 999 experience gives 0 points, and the dot
            // stays off without scanning skills. This key is separate from the
            // ExpExchangeQianNeng_LimitExp key read in CanShengJi.
            if (SystemOpen.IsGongNengOpend(SystemOpenID.QianNengDuiHuan) && scale > 0 && Global.Data.roleData.Experience / scale > 0)
            {
                long haveQN = Global.GetMoneyByType(MoneyTypes.QianNeng);
                long bindJinBi = Global.GetMoneyByType(MoneyTypes.BindJinBi);
                string hint;
                List<SkillData> skills = Global.Data.roleData.SkillDataList;
                // The loop stops at the first skill that qualifies.
                for (int i = 0; i < skills.Count && !active; i++)
                {
                    SkillLevelUpVO vo = GetSkillLevelUpVO(skills[i].SkillID, skills[i].SkillLevel);
                    // A skill qualifies when its level limits pass, it lacks potential, and bound
                    // money already covers the step. Exchanging experience is then what would
                    // unblock it.
                    active = vo != null && CanShengJi(skills[i], false, 0, out hint)
                        && vo.NeedQiangNeng > haveQN && bindJinBi >= vo.NeedMoney;
                }
            }
            RedDotModule.Instance.SetRedDotActive(RedDotId.QianNengExchangeTip, active);
        }

        public void ResetHongDianForQianNengExchange()
        {
            RedDotModule.Instance.SetRedDotActive(RedDotId.QianNengExchangeTip, false);
            CheckHongDianForQianNengExchange();
        }

        /// <summary>
        /// The potential level-up red dot: a next level unlocked by the max skill level and paid by
        /// the potential held.
        /// </summary>
        public void CheckHongDianForQianNengShengJi()
        {
            // The row for PotentialLevel + 1 describes the next step; no such row turns the dot
            // off.
            QianNengLevelVO vo = ConfigVO<QianNengLevelVO>.Instance.GetData(Global.Data.roleData.PotentialLevel + 1);
            // vo.SkillLevel is the max skill level the role must already have reached.
            // MAX_SKILLLEVEL_NOTIFYRespond updates MaxSkillLevel and reruns this check.
            bool active = vo != null && SystemOpen.IsGongNengOpend(SystemOpenID.QianNengZhuanJing)
                && vo.SkillLevel <= Global.Data.roleData.MaxSkillLevel
                && Global.GetMoneyByType(MoneyTypes.QianNeng) >= vo.UseQianNeng;
            RedDotModule.Instance.SetRedDotActive(RedDotId.QianNengShegnJi, active);
        }

        public void ResetSkillHongDianData()
        {
            // Reruns only the activation and upgrade dots; the two potential dots are left as they
            // are.
            CheckHongDianForJiHuo();
            CheckHongDianForUpgrade();
        }

        /// <summary>
        /// Rechecks every skill red dot after a potential change. ForceUpdateRed stays set meanwhile,
        /// so the skill window skips its own rebuild.
        /// </summary>
        public void ForceRefreshRed()
        {
            ForceUpdateRed = true;
            CheckHongDianForJiHuo();
            CheckHongDianForUpgrade();
            CheckHongDianForQianNengExchange();
            CheckHongDianForQianNengShengJi();
            ForceUpdateRed = false;
        }

        public bool IsShowAllUpButton()
        {
            if (!SystemOpen.IsGongNengOpend(SystemOpenID.SkillAllUp))
                return false;
            string hint;
            List<SkillData> skills = Global.Data.roleData.SkillDataList;
            for (int i = 0; i < skills.Count; i++)
            {
                // Passive skills never count. With checkCost false the button shows when level
                // limits allow a step even if money or potential are short; YiJianAllUp checks
                // costs afterwards.
                if (!SkillManager.IsPassiveSkill(skills[i].SkillID) && CanShengJi(skills[i], false, 0, out hint))
                    return true;
            }
            return false;
        }

        public string GetOpenConditionText(int skillId)
        {
            return Global.JoystickModule.GetSkillIconLockLimit(skillId);
        }

        public string GetUpgradeConditionText(int skillId, int level)
        {
            SkillLevelUpVO vo = GetSkillLevelUpVO(skillId, level);
            // No row, or no role level requirement, gives an empty string.
            if (vo == null || vo.NeedRoleLv <= 0)
                return "";
            if (vo.NeedRoleLv <= 100)
                return string.Format(Global.GetLang("Skill_UnlockLv"), vo.NeedRoleLv);
            // Example: NeedRoleLv 250 is shown through Skill_UnlockLv_2 with 2 and 50, while 80
            // goes through Skill_UnlockLv as 80.
            return string.Format(Global.GetLang("Skill_UnlockLv_2"), vo.NeedRoleLv / 100, vo.NeedRoleLv % 100);
        }

        public string GetAoYiOpenConditionText(AoYiActionsVO aoYiVO)
        {
            if (aoYiVO == null)
                return "";
            int mainSkillId = SkillManager.GetMainSkillId(aoYiVO.AoYiID);
            // The level hint for the main skill and the main skill's own lock text are joined by a
            // space.
            return string.Format(Global.GetLang("Skill_UnlockLv"), aoYiVO.NeedMainSkillLevel) + " " + GetOpenConditionText(mainSkillId);
        }

        /// <summary>
        /// The attribute rows of a skill level: names, values at that level, and values count
        /// levels higher ("" past the table).
        /// </summary>
        public void GetSkillPropList(int heroSkillId, int skillLevel, out List<string> monsterList, out List<string> heroList, out List<string> powerList, int count)
        {
            monsterList = new List<string>();
            heroList = new List<string>();
            powerList = new List<string>();
            // GetSkillAttrLevel returns 0, so the rows read are those of skillLevel and skillLevel
            // + count.
            int attrLevel = GetSkillAttrLevel(heroSkillId);
            SkillLevelUpVO vo = GetSkillLevelUpVO(heroSkillId, skillLevel + attrLevel);
            if (vo == null)
                return;
            // Example: skillLevel 3 and count 1 read rows 3 and 4. If row 4 is missing, the third
            // list gets "" while names and current values still show.
            SkillLevelUpVO next = GetSkillLevelUpVO(heroSkillId, skillLevel + attrLevel + count);
            // Only attributes with a non-empty Action key add a row, and each adds to all three
            // lists, so the lists stay aligned by index.
            if (!string.IsNullOrEmpty(vo.Action1))
            {
                monsterList.Add(vo.GetAction1_Language());
                heroList.Add(vo.GetValue1_Language());
                powerList.Add(next == null ? "" : next.GetValue1_Language());
            }
            if (!string.IsNullOrEmpty(vo.Action2))
            {
                monsterList.Add(vo.GetAction2_Language());
                heroList.Add(vo.GetValue2_Language());
                powerList.Add(next == null ? "" : next.GetValue2_Language());
            }
        }

        public void GetAoYiPropList(AoYiActionsVO aoYiVO, out List<string> monsterList, out List<string> heroList, out List<string> powerList)
        {
            monsterList = new List<string>();
            heroList = new List<string>();
            powerList = new List<string>();
            if (aoYiVO == null)
                return;
            // next is the following aoyi level, or null at the top. Rows are chosen by the raw
            // _attr keys but show the attr and value properties.
            AoYiActionsVO next = SkillManager.GetNextLevelAoYiActionsVO(aoYiVO);
            if (!string.IsNullOrEmpty(aoYiVO._attr1_Key))
            {
                monsterList.Add(aoYiVO.attr1);
                heroList.Add(aoYiVO.value1);
                powerList.Add(next == null ? "" : next.value1);
            }
            if (!string.IsNullOrEmpty(aoYiVO._attr2_Key))
            {
                monsterList.Add(aoYiVO.attr2);
                heroList.Add(aoYiVO.value2);
                powerList.Add(next == null ? "" : next.value2);
            }
        }

        /// <summary>
        /// How many levels in a row the held money and potential pay for, from the level of
        /// skillvo on, up to MaxUpLevel and the role level. onlyBind leaves JinBi out.
        /// </summary>
        public int GetMaxLevelUpLv(SkillLevelUpVO skillvo, bool onlyBind)
        {
            // Counts whole steps only. The loop stops at the first row that the role level or the
            // remaining funds cannot cover.
            if (skillvo == null)
                return 0;
            SkillActVO act = ConfigVO<SkillActVO>.Instance.GetData(skillvo.SkillID);
            long money = Global.GetMoneyByType(MoneyTypes.BindJinBi);
            // When onlyBind is false, JinBi is added to bound money and both are spent as one
            // pool.
            if (!onlyBind)
                money += Global.GetMoneyByType(MoneyTypes.JinBi);
            long qianNeng = Global.GetMoneyByType(MoneyTypes.QianNeng);
            int count = 0;
            SkillLevelUpVO vo = skillvo;
            // A null act removes the MaxUpLevel cap, leaving the end of the table as the limit.
            while (vo != null && (act == null || act.MaxUpLevel > skillvo.Level + count))
            {
                if (vo.NeedRoleLv > 0 && Global.Data.roleData.Level < vo.NeedRoleLv)
                    break;
                // Each row's cost is that of leaving its level; negative costs count as 0.
                money -= vo.NeedMoney > 0 ? vo.NeedMoney : 0;
                qianNeng -= vo.NeedQiangNeng > 0 ? vo.NeedQiangNeng : 0;
                if (money < 0 || qianNeng < 0)
                    break;
                count++;
                // Example: Level 5, MaxUpLevel 8, 300 money and 100 per step. Rows 5, 6 and 7 are
                // paid, leaving 0; then 8 is not below 8, and the result is 3.
                vo = GetSkillLevelUpVO(skillvo.SkillID, skillvo.Level + count);
            }
            return count;
        }

        /// <summary>
        /// The passive cost of a skill's activation, or for 0 the passive points the role has spent.
        /// </summary>
        public static int GetPassiveSkillCostNum(int skillId = 0)
        {
            // Zero or negative asks for the spent total, read straight from roleData.
            if (skillId <= 0)
                return Global.Data.roleData.SkillBDCostNum;
            SkillActVO act = ConfigVO<SkillActVO>.Instance.GetData(skillId);
            // A missing row and a negative NeedBDGoodsNum both give 0.
            return act == null || act.NeedBDGoodsNum < 0 ? 0 : act.NeedBDGoodsNum;
        }

        /// <summary>
        /// The first passive skill of the role that can be activated now, or 0.
        /// </summary>
        public static int GetKeJiHuoPassiveSkillID()
        {
            string hint;
            // The first qualifying passive in GetRoleSkillIDList order wins, so occupation skills
            // come before second-page ones.
            List<int> ids = GetRoleSkillIDList();
            for (int i = 0; i < ids.Count; i++)
            {
                if (SkillManager.IsPassiveSkill(ids[i]) && CanJiHuo(ids[i], out hint))
                    return ids[i];
            }
            return 0;
        }

        public static bool IsAoYiZhuangBei(int chongwuTypeId, int id)
        {
            SkillData main = SkillManager.GetSkillDataByID(chongwuTypeId);
            // An unlearned main skill gives false. Under IsUseAllAoYi every activated aoyi counts
            // as set; otherwise only the one in the main skill's RelateSkillID does.
            if (main == null)
                return false;
            if (MagicInfoVO.IsUseAllAoYi(chongwuTypeId))
                return SkillManager.GetAoYiSkillData(id) != null;
            return main.RelateSkillID == id;
        }

        public bool OnClick_NorSkillJiHuo(int skillId)
        {
            string hint;
            // On failure the hint, if any, is shown and false is returned without a request. The
            // server reply arrives in ACTIVE_SKILLRespond.
            if (!CanJiHuo(skillId, out hint))
            {
                if (hint != null)
                    Super.HintMainText(hint);
                return false;
            }
            ActiveSkillReq req = new ActiveSkillReq();
            req.roleId = Global.Data.RoleID;
            req.skillId = skillId;
            // option is left at its default here, while Send_ZhuangBeiAoYi sets 1 or 2 on the same
            // command.
            SendData(DataHelper.ObjectToBytes<ActiveSkillReq>(req), TCPGameServerCmds.CMD_SPR_ACTIVE_SKILL);
            return true;
        }

        /// <summary>
        /// Sends one level of a skill when send is set; otherwise only tells whether the skill can
        /// go up (the one-key window then works out the cost). useExp lets experience pay missing
        /// potential.
        /// </summary>
        public bool OnClick_NorSkillShengJi(int skillId, bool send, int useExp)
        {
            string hint;
            // send doubles as checkCost. A call without send checks level limits only, and can
            // still show the role-level hint.
            if (!CanShengJi(SkillManager.GetSkillDataByID(skillId), send, useExp, out hint))
            {
                if (hint != null)
                    Super.HintMainText(hint);
                return false;
            }
            if (send)
            {
                CSSkillLevelUp req = new CSSkillLevelUp();
                req.RoleID = Global.Data.RoleID;
                req.SkillID = skillId;
                // useExp goes into the request unchanged.
                req.useExp = useExp;
                SendData(DataHelper.ObjectToBytes<CSSkillLevelUp>(req), TCPGameServerCmds.CMD_SPR_UPSKILLLEVEL);
            }
            return true;
        }

        /// <summary>
        /// Raises one skill as far as the money pays (SkillYiJianUpView); useBind false lets JinBi stand in.
        /// </summary>
        public void SendYiJianShengJiCMD(int skillId, bool useBind)
        {
            CSRequestYiJianUpSkill req = new CSRequestYiJianUpSkill();
            req.RoleID = Global.Data.RoleID;
            // useJiBinInstead is 1 when useBind is false, so the flag is the inverse of the
            // parameter.
            req.useJiBinInstead = useBind ? 0 : 1;
            req.SkillID = skillId;
            SendData(DataHelper.ObjectToBytes<CSRequestYiJianUpSkill>(req), TCPGameServerCmds.CMD_SPR_ALL_UPSKILLLEVEL);
        }

        /// <summary>
        /// Raises every active skill that can go up now.
        /// </summary>
        public void YiJianAllUp()
        {
            // No local cost check is made by SendYiJianShengJiCMD; ALL_UPSKILLLEVELRespond reports
            // failures by ErrCode.
            if (!SystemOpen.IsGongNengOpend(SystemOpenID.SkillAllUp, true))
                return;
            // Only active skills whose full cost is held now go into the request. If none
            // qualifies, Skill_HintUnEnough is shown and nothing is sent.
            List<int> ids = new List<int>();
            string hint;
            List<SkillData> skills = Global.Data.roleData.SkillDataList;
            for (int i = 0; i < skills.Count; i++)
            {
                if (!SkillManager.IsPassiveSkill(skills[i].SkillID) && CanShengJi(skills[i], true, 0, out hint))
                    ids.Add(skills[i].SkillID);
            }
            if (ids.Count == 0)
            {
                Super.HintMainText("Skill_HintUnEnough");
                return;
            }
            CSAllSkillLevelUp1 req = new CSAllSkillLevelUp1();
            // The request carries only the ID list, not the role ID.
            req.SkillID = ids;
            SendData(DataHelper.ObjectToBytes<CSAllSkillLevelUp1>(req), TCPGameServerCmds.CMD_SPR_ALL_UPSKILLLEVEL1);
        }

        /// <summary>
        /// Asks to reset a learned skill to level 1, after a confirm box.
        /// </summary>
        public void OnClickChongZhi(int skillId)
        {
            SkillData skillData = SkillManager.GetSkillDataByID(skillId);
            // Unlearned skills, and skills at level 1 or below, get no confirm box.
            if (skillData == null || skillData.SkillLevel <= 1)
                return;
            // The first callback only closes the box. The second sends the reset and then closes
            // it, and RESET_SKILLRespond applies level 1 locally.
            MessageBoxView.ShowMessageBox(Global.GetLang("Skill_ChongZhiBtn"), Global.GetLang("STR_101243"), messageBoxView =>
            {
                messageBoxView.CloseWindow();
            }, Global.GetLang("STR_101244"), messageBoxView =>
            {
                CSResetSkillReq req = new CSResetSkillReq();
                req.RoleID = Global.Data.RoleID;
                req.SkillID = skillId;
                SendData(DataHelper.ObjectToBytes<CSResetSkillReq>(req), TCPGameServerCmds.CMD_SPR_RESET_SKILL);
                messageBoxView.CloseWindow();
            });
        }

        public void CheckJiHuoAoYi(int chongwuTypeId, int id)
        {
            string hint;
            if (!CanJiHuoAoYi(chongwuTypeId, id, out hint))
            {
                if (hint != null)
                    Super.HintMainText(hint);
                return;
            }
            // Aoyi activation uses the same CMD_SPR_ACTIVE_SKILL request as a normal skill, with
            // the aoyi id as skillId.
            ActiveSkillReq req = new ActiveSkillReq();
            req.roleId = Global.Data.RoleID;
            req.skillId = id;
            SendData(DataHelper.ObjectToBytes<ActiveSkillReq>(req), TCPGameServerCmds.CMD_SPR_ACTIVE_SKILL);
        }

        public void CheckAoYiJinJie(int chongwuTypeId, int skillId)
        {
            string hint;
            if (!CanAoYiJinJie(chongwuTypeId, skillId, out hint))
            {
                if (hint != null)
                    Super.HintMainText(hint);
                return;
            }
            // Advancing an aoyi reuses the skill level-up command with the aoyi id; useExp keeps
            // its default.
            CSSkillLevelUp req = new CSSkillLevelUp();
            req.RoleID = Global.Data.RoleID;
            req.SkillID = skillId;
            SendData(DataHelper.ObjectToBytes<CSSkillLevelUp>(req), TCPGameServerCmds.CMD_SPR_UPSKILLLEVEL);
        }

        public void Send_ZhuangBeiAoYi(int chongwuTypeId, int id)
        {
            // The two-argument form always sets.
            Send_ZhuangBeiAoYi(chongwuTypeId, id, true);
        }

        /// <summary>
        /// Sets (jinJie true) or takes off an activated aoyi on its main skill: option 1 sets, 2 takes off.
        /// </summary>
        public void Send_ZhuangBeiAoYi(int chongwuTypeId, int id, bool jinJie)
        {
            // Both the main skill and the aoyi must have data; otherwise nothing is sent and no
            // hint is shown.
            if (SkillManager.GetSkillDataByID(chongwuTypeId) == null || SkillManager.GetAoYiSkillData(id) == null)
                return;
            ActiveSkillReq req = new ActiveSkillReq();
            req.roleId = Global.Data.RoleID;
            req.skillId = id;
            req.option = jinJie ? 1 : 2;
            SendData(DataHelper.ObjectToBytes<ActiveSkillReq>(req), TCPGameServerCmds.CMD_SPR_ACTIVE_SKILL);
        }

        public void SendPotentialLvUp(int count)
        {
            PotentialLvUp_Request req = new PotentialLvUp_Request();
            // count goes into Lv unchanged.
            req.Lv = count;
            SendData(DataHelper.ObjectToBytes<PotentialLvUp_Request>(req), TCPGameServerCmds.CMD_SPR_POTENTIAL_LEVELUP);
        }

        /// <summary>
        /// Sends the mastery allocation; an empty list resets it.
        /// </summary>
        public void SendPotential_Mastery(List<int> typelist)
        {
            Potential_Mastery_Request req = new Potential_Mastery_Request();
            req.MasteryList = typelist;
            SendData(DataHelper.ObjectToBytes<Potential_Mastery_Request>(req), TCPGameServerCmds.CMD_SPR_POTENTIAL_MASTERY_SET);
        }

        public static void Send_ExchangeQianNeng(int num)
        {
            CSExchangePotency req = new CSExchangePotency();
            req.RoleID = Global.Data.RoleID;
            req.ExchangeNum = num;
            // Sent through the module instance, since this sender is static.
            ModuleManager.Instance.GetUILogic<SkillUIModule>().SendData(DataHelper.ObjectToBytes<CSExchangePotency>(req), TCPGameServerCmds.CMD_SPR_EXCHANGE_POTENCY);
        }

        /// <summary>
        /// Switches the fighting pet to the next one of the formation.
        /// </summary>
        public static void PetSkillSwitch()
        {
            ModuleManager.Instance.GetUILogic<SkillUIModule>().SendData(string.Format("{0}", Global.Data.RoleID), TCPGameServerCmds.CMD_FAIRY_SWITCH_FAIRYBATTLE);
        }

        /// <summary>
        /// Puts a newly learned active skill into the first empty slot of the main quick bar
        /// ("a,b,c,d,e|page|1"). send false only keeps the keys here; the skill bar sends them
        /// when it rebuilds.
        /// </summary>
        public static void DealMainQuickBarKeys(int skillId, bool send = true)
        {
            // Passive skills and an empty key string are ignored.
            if (SkillManager.IsPassiveSkill(skillId) || string.IsNullOrEmpty(Global.Data.roleData.MainQuickBarKeys))
                return;
            string[] parts = Global.Data.roleData.MainQuickBarKeys.Split('|');
            string[] slots = parts[0].Split(',');
            // A skill already on the bar leaves it unchanged, and a bar with no "0" slot is left
            // as it is.
            if (System.Array.IndexOf(slots, skillId.ToString()) >= 0)
                return;
            int empty = System.Array.IndexOf(slots, "0");
            if (empty < 0)
                return;
            // Example: "101,0,0,0,0|2|1" with skill 205 becomes "101,205,0,0,0|2|1". Only the
            // first section changes; the rest is joined back as it was.
            slots[empty] = skillId.ToString();
            parts[0] = string.Join(",", slots);
            string keys = string.Join("|", parts);
            // With send true, the keys are sent and MainQuickBarKeys is left unchanged locally;
            // with send false they are only stored.
            if (send)
                Send_UseSkillOrder(keys);
            else
                Global.Data.roleData.MainQuickBarKeys = keys;
        }

        /// <summary>
        /// Applies the passive effects of every learned passive skill to the skills they advance.
        /// </summary>
        public static void DealInitSkillExtraEffect()
        {
            // Distinct advanced skill IDs are gathered first, so each MagicInfoVO is updated once
            // however many passives point to it.
            List<int> advanced = new List<int>();
            List<SkillData> skills = Global.Data.roleData.SkillDataList;
            for (int i = 0; i < skills.Count; i++)
            {
                if (!SkillManager.IsPassiveSkill(skills[i].SkillID))
                    continue;
                List<RolePassiveSkillVO> list = RolePassiveSkillVO.GetRolePassiveSkillVOList(skills[i].SkillID, skills[i].SkillLevel);
                if (list == null)
                    continue;
                for (int j = 0; j < list.Count; j++)
                {
                    if (!advanced.Contains(list[j].AdvanceSkillID))
                        advanced.Add(list[j].AdvanceSkillID);
                }
            }
            for (int i = 0; i < advanced.Count; i++)
            {
                MagicInfoVO vo = MagicInfoVO.GetMagicInfoVO(advanced[i]);
                // Advanced IDs without a MagicInfoVO are skipped.
                if (vo != null)
                    vo.UpdateAoYiPassiveAddEffect();
            }
        }

        /// <summary>
        /// Once the leader's unlock animation is over, every learned skill is usable again.
        /// </summary>
        public static void CheckLeaderAnimationSkill()
        {
            bool changed = false;
            List<SkillData> skills = Global.Data.roleData.SkillDataList;
            for (int i = 0; i < skills.Count; i++)
            {
                if (!skills[i].IsRealActive)
                {
                    skills[i].IsRealActive = true;
                    changed = true;
                }
            }
            // The skill list action fires, with true, only when at least one skill changed.
            if (changed && Global.JoystickModule.Action_UpdateSkillList != null)
                Global.JoystickModule.Action_UpdateSkillList(true);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_ACTIVE_SKILL)]
        public static void ACTIVE_SKILLRespond(SocketConnectEventArgs e)
        {
            ActiveSkillRsp rsp = DataHelper.BytesToObject<ActiveSkillRsp>(e.bytesData, 0, e.bytesData.Length);
            // Every handler returns quietly when the bytes do not deserialize to an object.
            if (rsp == null)
                return;
            // A negative result shows the error hint. A non-negative result only raises
            // AoYiAction, and only for aoyi skills.
            if (rsp.result < 0)
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_ACTIVE_SKILL, rsp.result);
            else if (MagicInfoVO.IsAoYiSkill(rsp.skillId))
                UIEventCenter.Instance.Execute(EventType.AoYiAction, rsp.skillId);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_UPSKILLLEVEL)]
        public static void UPSKILLLEVELRespond(SocketConnectEventArgs e)
        {
            SCSkillLevelUp msg = DataHelper.BytesToObject<SCSkillLevelUp>(e.bytesData, 0, e.bytesData.Length);
            if (msg == null)
                return;
            // A negative return from UpdateRoleSkillList stops the handler before any event or
            // red-dot recheck.
            if (SkillManager.UpdateRoleSkillList(msg) < 0)
                return;
            UIEventCenter.Instance.Execute(EventType.SkillShengJiAction, msg.SkillID);
            SkillUIModule module = ModuleManager.Instance.GetUILogic<SkillUIModule>();
            // Only the upgrade and exchange dots are rechecked; activation dots are left as they
            // were.
            module.CheckHongDianForUpgrade();
            module.CheckHongDianForQianNengExchange();
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_ALL_UPSKILLLEVEL)]
        public static void ALL_UPSKILLLEVELRespond(SocketConnectEventArgs e)
        {
            SCAllSkillLevelUp msg = DataHelper.BytesToObject<SCAllSkillLevelUp>(e.bytesData, 0, e.bytesData.Length);
            if (msg == null)
                return;
            // A missing LevelUpInfo is handled like an error code: the hint is shown with ErrCode
            // and no skill data is touched.
            if (msg.ErrCode != 0 || msg.LevelUpInfo == null)
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_ALL_UPSKILLLEVEL, msg.ErrCode);
                return;
            }
            SkillManager.UpdateRoleSkillList(msg.LevelUpInfo);
            UIEventCenter.Instance.Execute(EventType.SkillYiJianUpgrade, msg);
            ModuleManager.Instance.GetUILogic<SkillUIModule>().CheckHongDianForUpgrade();
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_ALL_UPSKILLLEVEL1)]
        public static void ALL_UPSKILLLEVEL1Respond(SocketConnectEventArgs e)
        {
            SCAllSkillLevelUp1 msg = DataHelper.BytesToObject<SCAllSkillLevelUp1>(e.bytesData, 0, e.bytesData.Length);
            if (msg == null)
                return;
            // Handled like the other one-key reply, with code and skillDataList in place of
            // ErrCode and LevelUpInfo.
            if (msg.code != 0 || msg.skillDataList == null)
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_ALL_UPSKILLLEVEL1, msg.code);
                return;
            }
            SkillManager.UpdateRoleSkillList(msg.skillDataList);
            UIEventCenter.Instance.Execute(EventType.SkillYiJianUpgrade, msg);
            ModuleManager.Instance.GetUILogic<SkillUIModule>().CheckHongDianForUpgrade();
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_RESET_SKILL)]
        public static void RESET_SKILLRespond(SocketConnectEventArgs e)
        {
            SCResetSkillRsp rsp = DataHelper.BytesToObject<SCResetSkillRsp>(e.bytesData, 0, e.bytesData.Length);
            if (rsp == null)
                return;
            if (rsp.ErrCode != 0)
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_RESET_SKILL, rsp.ErrCode);
                return;
            }
            SkillData skillData = SkillManager.GetSkillDataByID(rsp.SkillID);
            // The local level is set here rather than taken from the reply. An unknown skill ID
            // still raises the event.
            if (skillData != null)
                skillData.SkillLevel = 1;
            UIEventCenter.Instance.Execute(EventType.SkillShengJiAction, rsp.SkillID);
            ModuleManager.Instance.GetUILogic<SkillUIModule>().CheckHongDianForUpgrade();
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_EXCHANGE_POTENCY)]
        public static void EXCHANGE_POTENCYRespond(SocketConnectEventArgs e)
        {
            SCExchangePotency rsp = DataHelper.BytesToObject<SCExchangePotency>(e.bytesData, 0, e.bytesData.Length);
            // The reply goes straight to listeners; no role data or red dot is touched here.
            if (rsp != null)
                UIEventCenter.Instance.Execute(EventType.ExchangeQianNeng, rsp);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_POTENTIAL_LEVELUP)]
        public static void POTENTIAL_LEVELUPRespond(SocketConnectEventArgs e)
        {
            PotentialLvUp_Reply rsp = DataHelper.BytesToObject<PotentialLvUp_Reply>(e.bytesData, 0, e.bytesData.Length);
            if (rsp == null)
                return;
            if (rsp.ErrorCode != 0)
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_POTENTIAL_LEVELUP, rsp.ErrorCode);
                return;
            }
            // The server's level replaces the local one before the event, so listeners read the
            // new value.
            Global.Data.roleData.PotentialLevel = rsp.Lv;
            UIEventCenter.Instance.Execute(EventType.POTENTIAL_LEVELUP);
            ModuleManager.Instance.GetUILogic<SkillUIModule>().CheckHongDianForQianNengShengJi();
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_POTENTIAL_MASTERY_SET)]
        public static void POTENTIAL_MASTERY_SETRespond(SocketConnectEventArgs e)
        {
            Potential_Mastery_Reply rsp = DataHelper.BytesToObject<Potential_Mastery_Reply>(e.bytesData, 0, e.bytesData.Length);
            if (rsp == null)
                return;
            if (rsp.ErrorCode != 0)
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_POTENTIAL_MASTERY_SET, rsp.ErrorCode);
                return;
            }
            Global.Data.roleData.ProgrammaMasteryList = rsp.MasteryList;
            // A null LastMateryNum keeps the previous CurrentMateryNum; the mastery list is
            // replaced either way.
            if (rsp.LastMateryNum != null)
                Global.Data.roleData.CurrentMateryNum = rsp.LastMateryNum;
            UIEventCenter.Instance.Execute(EventType.POTENTIAL_MASTERY);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_MAX_SKILLLEVEL_NOTIFY)]
        public static void MAX_SKILLLEVEL_NOTIFYRespond(SocketConnectEventArgs e)
        {
            Protocol_MaxSkillChange rsp = DataHelper.BytesToObject<Protocol_MaxSkillChange>(e.bytesData, 0, e.bytesData.Length);
            if (rsp == null)
                return;
            // MaxSkillLevel gates the potential level-up dot, which is rechecked right away.
            Global.Data.roleData.MaxSkillLevel = rsp.SkillLevel;
            UIEventCenter.Instance.Execute(EventType.MAX_SKILLLEVEL_NOTIFY);
            ModuleManager.Instance.GetUILogic<SkillUIModule>().CheckHongDianForQianNengShengJi();
        }
    }
}
