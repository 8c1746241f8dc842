/*
 * Tracks which configured features (SystemOpenVO entries) the player has unlocked and announces
 * the ones that newly open. The update methods scan the config list, skip IDs already held in
 * currentOpenList and test each entry's trigger conditions. New IDs are then reported and sent out
 * with a SystemOpenMsg event. IsGongNengOpend is the central gate: it checks a server-wide limit,
 * an override hook, the HasOpenedSystemList cache, occupation, and finally an And/Or evaluation of
 * conditions through IsConditionReached, with GetConditionTipStr building the hint text on
 * failure. All state is static, and until CheckAllGongNengIsOpened has filled currentOpenList, an
 * incremental update treats every passing feature as new and announces it.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using ZalbeRia.MSDK;
using Server.Data;
using AldaRix.GameFramework;

#pragma warning disable 1591,0436
namespace AldaRix.GameLogic
{
    //功能开启检测
    public class SystemOpen
    {
        /// <summary>
        /// Scratch buffer for the IDs found new in the current pass. It is cleared before each scan
        /// and again right after the SystemOpenMsg call returns. It is also handed to the override
        /// hooks.
        /// </summary>
        public static List<int> tempNewOpenList = new List<int>();
        /// <summary>
        /// Cache of IDs that passed the full check in IsGongNengOpend for the local role. Later
        /// checks return true from it without re-evaluating conditions. Only
        /// CheckAllGongNengIsOpened clears it; ClearData leaves it intact.
        /// </summary>
        public static List<int> HasOpenedSystemList = new List<int>();
        /// <summary>
        /// IDs already known to be open. Both update passes skip them, so each feature is announced
        /// at most once until this list is cleared.
        /// </summary>
        public static List<int> currentOpenList = new List<int>();

        /// <summary>
        /// System id of the Vip window (SystemViewVO.SystemID).
        /// </summary>
        public static int Vip;

        /// <summary>
        /// Replaces UpdateSystemOpenData when it returns true: the built-in scan, the report and
        /// the event are all skipped. It receives the mode and tempNewOpenList before that list is
        /// cleared.
        /// </summary>
        public static Func<SystemHelpModes, List<int>, bool> OverrideUpdateSystemOpenDataEvent;
        /// <summary>
        /// Same replacement rule for the task-driven update, receiving the finished task id and the
        /// scratch list.
        /// </summary>
        public static Func<int, List<int>, bool> OverrideUpdateSystemOpenDataForZhiXianTaskEvent;
        /// <summary>
        /// Key true makes Value the answer of IsGongNengOpend. It is consulted after the
        /// server-limit check, so it cannot open a feature that the limit closes.
        /// </summary>
        public static Func<int, bool, bool, bool, KeyValuePair<bool, bool>> OverrideIsGongNengOpendEvent;
        /// <summary>
        /// Key true makes Value the answer of IsConditionReached before any role data is read.
        /// </summary>
        public static Func<SystemHelpModes, int, bool, KeyValuePair<bool, bool>> OverrideIsConditionReachedEvent;
        /// <summary>
        /// Key true makes Value the tip string, before any bounds or type handling.
        /// </summary>
        public static Func<SystemOpenVO, int, bool, KeyValuePair<bool, string>> OverrideGetConditionTipStrEvent;

        /// <summary>
        /// Incremental scan for features opened by one kind of progress. Each mode tests only its
        /// own trigger type; None tries level, main task, school and pet count in that order, but
        /// not money or orange gems. An entry with one trigger opens as soon as its checker passes,
        /// while an entry with several must also pass IsGongNengOpend, so its And/Or logic and
        /// other conditions are respected. Modes with no case leave everything unchanged.
        /// </summary>
        public static void UpdateSystemOpenData(SystemHelpModes mode = SystemHelpModes.None)
        {
            // A null config list means nothing can be checked; the method returns without touching
            // any list or raising events.
            List<SystemOpenVO> voList = ConfigVO<SystemOpenVO>.Instance.GetDataList();
            if (voList == null)
                return;
            // A hook returning true has taken over the whole update, including any notification.
            if (OverrideUpdateSystemOpenDataEvent != null)
            {
                if (OverrideUpdateSystemOpenDataEvent(mode, tempNewOpenList))
                    return;
            }
            tempNewOpenList.Clear();

            switch (mode)
            {
                case SystemHelpModes.None:
                    for (int i = 0; i < voList.Count; i++)
                    {
                        // Already-known IDs are skipped so they are neither rechecked nor
                        // announced twice.
                        if (currentOpenList.Contains(voList[i].ID))
                            continue;
                        if (CheckIsOpenToLevel(voList[i]))
                        {
                            // Example: an entry with triggers [ToLevel 30, CompTask 1200] under
                            // And, at level 30 but main task 1000. CheckIsOpenToLevel passes, but
                            // the length 2 sends it to IsGongNengOpend, which fails on the task.
                            // The ID stays out of currentOpenList and is tried again on a later
                            // pass.
                            if (voList[i].FixedTriggerCondition().Length > 1 && !IsGongNengOpend(voList[i].ID))
                                continue;
                            tempNewOpenList.Add(voList[i].ID);
                            currentOpenList.Add(voList[i].ID);
                        }
                        else if (CheckIsOpenToCompTask(voList[i]))
                        {
                            if (voList[i].FixedTriggerCondition().Length > 1 && !IsGongNengOpend(voList[i].ID))
                                continue;
                            tempNewOpenList.Add(voList[i].ID);
                            currentOpenList.Add(voList[i].ID);
                        }
                        else if (CheckIsOpenToSchool(voList[i]))
                        {
                            if (voList[i].FixedTriggerCondition().Length > 1 && !IsGongNengOpend(voList[i].ID))
                                continue;
                            tempNewOpenList.Add(voList[i].ID);
                            currentOpenList.Add(voList[i].ID);
                        }
                        else if (CheckIsOpenToPetCount(voList[i]))
                        {
                            if (voList[i].FixedTriggerCondition().Length > 1 && !IsGongNengOpend(voList[i].ID))
                                continue;
                            tempNewOpenList.Add(voList[i].ID);
                            currentOpenList.Add(voList[i].ID);
                        }
                    }
                    break;
                // The single-type modes repeat the same add-or-skip pattern with only one checker.
                case SystemHelpModes.ToLevel:
                    for (int i = 0; i < voList.Count; i++)
                    {
                        if (currentOpenList.Contains(voList[i].ID))
                            continue;
                        if (CheckIsOpenToLevel(voList[i]))
                        {
                            if (voList[i].FixedTriggerCondition().Length > 1 && !IsGongNengOpend(voList[i].ID))
                                continue;
                            tempNewOpenList.Add(voList[i].ID);
                            currentOpenList.Add(voList[i].ID);
                        }
                    }
                    break;
                case SystemHelpModes.CompTask:
                    for (int i = 0; i < voList.Count; i++)
                    {
                        if (currentOpenList.Contains(voList[i].ID))
                            continue;
                        if (CheckIsOpenToCompTask(voList[i]))
                        {
                            if (voList[i].FixedTriggerCondition().Length > 1 && !IsGongNengOpend(voList[i].ID))
                                continue;
                            tempNewOpenList.Add(voList[i].ID);
                            currentOpenList.Add(voList[i].ID);
                        }
                    }
                    break;
                case SystemHelpModes.School:
                    for (int i = 0; i < voList.Count; i++)
                    {
                        if (currentOpenList.Contains(voList[i].ID))
                            continue;
                        if (CheckIsOpenToSchool(voList[i]))
                        {
                            if (voList[i].FixedTriggerCondition().Length > 1 && !IsGongNengOpend(voList[i].ID))
                                continue;
                            tempNewOpenList.Add(voList[i].ID);
                            currentOpenList.Add(voList[i].ID);
                        }
                    }
                    break;
                case SystemHelpModes.PetCount:
                    for (int i = 0; i < voList.Count; i++)
                    {
                        if (currentOpenList.Contains(voList[i].ID))
                            continue;
                        if (CheckIsOpenToPetCount(voList[i]))
                        {
                            if (voList[i].FixedTriggerCondition().Length > 1 && !IsGongNengOpend(voList[i].ID))
                                continue;
                            tempNewOpenList.Add(voList[i].ID);
                            currentOpenList.Add(voList[i].ID);
                        }
                    }
                    break;
                // MoneyNum uses TotalMoneyNum, which compares against the total paid amount.
                case SystemHelpModes.MoneyNum:
                    for (int i = 0; i < voList.Count; i++)
                    {
                        if (currentOpenList.Contains(voList[i].ID))
                            continue;
                        if (TotalMoneyNum(voList[i]))
                        {
                            if (voList[i].FixedTriggerCondition().Length > 1 && !IsGongNengOpend(voList[i].ID))
                                continue;
                            tempNewOpenList.Add(voList[i].ID);
                            currentOpenList.Add(voList[i].ID);
                        }
                    }
                    break;
                // Orange-gem mode uses the count of inlaid orange gems.
                case SystemHelpModes.TRIGGER_GEM_GoodsQuality_Orange:   //检查背包橙色宝石  橙色
                    for (int i = 0; i < voList.Count; i++)
                    {
                        if (currentOpenList.Contains(voList[i].ID))
                            continue;
                        if (CheckIsOpenToGemGoodsQualityOrange(voList[i]))
                        {
                            if (voList[i].FixedTriggerCondition().Length > 1 && !IsGongNengOpend(voList[i].ID))
                                continue;
                            tempNewOpenList.Add(voList[i].ID);
                            currentOpenList.Add(voList[i].ID);
                        }
                    }
                    break;
            }

            // Only when something new opened: report the IDs through GallenexAdjustReportMgr,
            // raise SystemOpenMsg with the list, then empty it for the next pass.
            if (tempNewOpenList.Count > 0)
            {
                GallenexAdjustReportMgr.SystemOpenReport(tempNewOpenList);
                UIEventCenter.Instance.Execute(EventType.SystemOpenMsg, tempNewOpenList);
                tempNewOpenList.Clear();
            }
        }

        /// <summary>
        /// True when the occupation fits and any MoneyNum trigger's parameter is at or below the
        /// total from YunYingActivityHotfixGameInterface.GetTotalPayNum. For example, parameter 100
        /// with a total of 150 passes. Other trigger types on the entry are ignored, and
        /// FixedTimeParameters is indexed in step with FixedTriggerCondition.
        /// </summary>
        public static bool TotalMoneyNum(SystemOpenVO vo)
        {
            if (!vo.CheckOccIsValid(Global.Data.roleData.OccupationID))
                return false;

            for (int i = 0; i < vo.FixedTriggerCondition().Length; i++)
            {
                if (vo.FixedTriggerCondition()[i] == (int)SystemHelpModes.MoneyNum && vo.FixedTimeParameters()[i] <= YunYingActivityHotfixGameInterface.GetTotalPayNum())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs after a task finishes. It opens entries that have a ZhiXianTask trigger naming
        /// exactly that task id and that also pass the full IsGongNengOpend check. It reads the raw
        /// TriggerCondition and TimeParameters arrays rather than the Fixed* accessors. New IDs are
        /// reported and announced in the same way as in UpdateSystemOpenData.
        /// </summary>
        public static void UpdateSystemOpenDataForZhiXianTask(int taskId)
        {
            List<SystemOpenVO> voList = ConfigVO<SystemOpenVO>.Instance.GetDataList();
            // No config list means no scan and no event.
            if (voList == null)
                return;
            if (OverrideUpdateSystemOpenDataForZhiXianTaskEvent != null)
            {
                if (OverrideUpdateSystemOpenDataForZhiXianTaskEvent(taskId, tempNewOpenList))
                    return;
            }
            // Cleared only after the hook declined, so a hook sees the list as left by earlier
            // passes.
            tempNewOpenList.Clear();
            for (int j = 0; j < voList.Count; j++)
            {
                bool matched = false;
                bool gongNengOpened = false;
                // Only the first trigger that matches this task is used; the break stops the
                // search there.
                for (int i = 0; i < voList[j].TriggerCondition.Length; i++)
                {
                    if (voList[j].TriggerCondition[i] == (int)SystemHelpModes.ZhiXianTask && voList[j].TimeParameters[i] == taskId)
                    {
                        // IsGongNengOpend runs only for an entry tied to this task. Entries whose
                        // triggers name other tasks are never considered here, even if they are
                        // open.
                        gongNengOpened = IsGongNengOpend(voList[j].ID);
                        matched = true;
                        break;
                    }
                }
                if (matched && gongNengOpened)
                {
                    // The duplicate check comes after IsGongNengOpend, so that call still runs and
                    // may add the ID to HasOpenedSystemList.
                    if (currentOpenList.Contains(voList[j].ID))
                        continue;
                    tempNewOpenList.Add(voList[j].ID);
                    currentOpenList.Add(voList[j].ID);
                }
            }

            // Same report-announce-clear sequence as the general update.
            if (tempNewOpenList.Count > 0)
            {
                GallenexAdjustReportMgr.SystemOpenReport(tempNewOpenList);
                UIEventCenter.Instance.Execute(EventType.SystemOpenMsg, tempNewOpenList);
                tempNewOpenList.Clear();
            }
        }

        /// <summary>
        /// Full rebuild: clears both caches, then runs IsGongNengOpend on every entry. This refills
        /// HasOpenedSystemList as a side effect and leaves currentOpenList holding every open ID.
        /// Only SystemOpenCheckedAll is raised, so features found open here are recorded silently
        /// rather than announced as new.
        /// </summary>
        public static void CheckAllGongNengIsOpened()
        {
            currentOpenList.Clear();
            // The cache must be emptied first; otherwise IsGongNengOpend would return cached trues
            // instead of re-evaluating each ID.
            HasOpenedSystemList.Clear();
            List<SystemOpenVO> voList = ConfigVO<SystemOpenVO>.Instance.GetDataList();
            // If the config list is null, the caches stay empty and SystemOpenCheckedAll is not
            // raised.
            if (voList == null)
                return;
            for (int i = 0; i < voList.Count; i++)
            {
                // Null config entries are skipped rather than dereferenced.
                if (voList[i] == null)
                    continue;
                int id = voList[i].ID;
                if (IsGongNengOpend(id))
                {
                    if (!currentOpenList.Contains(id))
                    {
                        currentOpenList.Add(id);
                    }
                }
            }

            // Raised once after the pass, even when no feature is open.
            UIEventCenter.Instance.Execute(EventType.SystemOpenCheckedAll);
        }
        /// <summary>
        /// 清除功能开启的缓存数据
        /// </summary>
        public static void ClearData()
        {
            // Only the two announcement lists are emptied. IsGongNengOpend keeps answering true
            // for IDs in HasOpenedSystemList, while the next update pass sees currentOpenList as
            // empty.
            if (currentOpenList != null)
            {
                currentOpenList.Clear();
            }
            if (tempNewOpenList != null)
            {
                tempNewOpenList.Clear();
            }
        }


        /// <summary>
        /// 重新检测和显示支线功能任务
        /// </summary>
        public static void CheckZhiXianTaskGongNengIsOpened()
        {
            // Silently marks as known-open every open entry that has a ZhiXianTask trigger. It
            // adds them to currentOpenList without raising SystemOpenMsg.
            List<SystemOpenVO> voList = ConfigVO<SystemOpenVO>.Instance.GetDataList();
            if (voList == null)
                return;
            for (int i = 0; i < voList.Count; i++)
            {
                if (voList[i] == null)
                    continue;
                int triggerCount = voList[i].TriggerCondition.Length;
                // There is no break, so an entry with several ZhiXianTask triggers is checked once
                // per trigger. The Contains test keeps currentOpenList free of duplicates.
                for (int j = 0; j < triggerCount; j++)
                {
                    if (voList[i].TriggerCondition[j] == (int)SystemHelpModes.ZhiXianTask)
                    {
                        if (IsGongNengOpend(voList[i].ID))
                        {
                            if (!currentOpenList.Contains(voList[i].ID))
                            {
                                currentOpenList.Add(voList[i].ID);
                            }
                            // When the entry with ID 421 is open, the pet joystick icon visibility
                            // is refreshed as well, provided the joystick view and its skill
                            // joystick exist. This runs on every call where that entry is open,
                            // even if it was already listed.
                            if (voList[i].ID == 421)
                            {
                                JoystickUIView ui = Global.JoystickModule.mJoystickUIView;
                                if (ui != null && ui.SkillJoystick != null)
                                    ui.SkillJoystick.PetJoyStick.UpdateIconVisible();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when the occupation fits and any ToLevel trigger's threshold is at or below the
        /// role level. A threshold of 30 passes at level 30 and above. Other trigger types on the
        /// entry are ignored.
        /// </summary>
        public static bool CheckIsOpenToLevel(SystemOpenVO vo)
        {
            if (!vo.CheckOccIsValid(Global.Data.roleData.OccupationID))
                return false;
            for (int i = 0; i < vo.FixedTriggerCondition().Length; i++)
            {
                if (vo.FixedTriggerCondition()[i] == (int)SystemHelpModes.ToLevel && vo.FixedTimeParameters()[i] <= Global.Data.roleData.Level)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Compares against CompletedMainTaskID, so main task ids are treated as ordered. A
        /// threshold of 1200 passes once CompletedMainTaskID reaches 1200 or more.
        /// </summary>
        public static bool CheckIsOpenToCompTask(SystemOpenVO vo)
        {
            if (!vo.CheckOccIsValid(Global.Data.roleData.OccupationID))
                return false;
            for (int i = 0; i < vo.FixedTriggerCondition().Length; i++)
            {
                if (vo.FixedTriggerCondition()[i] == (int)SystemHelpModes.CompTask && vo.FixedTimeParameters()[i] <= Global.Data.roleData.CompletedMainTaskID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Compares the trigger parameter against roleData.Zhuan; any matching trigger at or below
        /// it passes.
        /// </summary>
        public static bool CheckIsOpenToSchool(SystemOpenVO vo)
        {
            if (!vo.CheckOccIsValid(Global.Data.roleData.OccupationID))
                return false;
            for (int i = 0; i < vo.FixedTriggerCondition().Length; i++)
            {
                if (vo.FixedTriggerCondition()[i] == (int)SystemHelpModes.School && vo.FixedTimeParameters()[i] <= Global.Data.roleData.Zhuan)
                {
                    return true;
                }
            }
            return false;
        }

        //进行橙色宝石的 判断  条件检测
        public static bool CheckIsOpenToGemGoodsQualityOrange(SystemOpenVO vo)
        {
            // The orange-gem count from GemStarHotfixGameInterface is fetched for each matching
            // trigger. It passes when that count is at least the parameter.
            if (!vo.CheckOccIsValid(Global.Data.roleData.OccupationID))
                return false;

            for (int i = 0; i < vo.FixedTriggerCondition().Length; i++)
            {
                if (vo.FixedTriggerCondition()[i] == (int)SystemHelpModes.TRIGGER_GEM_GoodsQuality_Orange)
                {
                    int targetValue = vo.FixedTimeParameters()[i];
                    int gemsize = GemStarHotfixGameInterface.GetRoleXiangQianOrangeGemSize();
                    if (gemsize >= targetValue)
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Compares against PetInterface.GetPetTotalCount. Unlike the PetCount case in
        /// IsConditionReached, it does not also require the Pet feature to be open.
        /// </summary>
        public static bool CheckIsOpenToPetCount(SystemOpenVO vo)
        {
            if (!vo.CheckOccIsValid(Global.Data.roleData.OccupationID))
                return false;
            for (int i = 0; i < vo.FixedTriggerCondition().Length; i++)
            {
                if (vo.FixedTriggerCondition()[i] == (int)SystemHelpModes.PetCount && vo.FixedTimeParameters()[i] <= PetInterface.GetPetTotalCount())
                {
                    return true;
                }
            }
            return false;
        }

        //--------------------------------------判断是否开启的方法-----------------------------------------------------
        /// <summary>
        /// 功能是否开启
        /// </summary>
        public static bool IsGongNengOpend(SystemOpenID id, bool isHintMsg = false, bool isOther = false, bool showOnFullGame = false)
        {
            // Forwards the enum's integer value with all flags unchanged.
            return IsGongNengOpend((int)id, isHintMsg, isOther, showOnFullGame);
        }

        /// <summary>
        /// The checks run in this order: server limit, override hook, local cache, role and config
        /// presence, occupation, then conditions. Checks for another role (isOther) read
        /// GameInstance.LocalData.OtherRoleData and the isOther variants of the trigger arrays, and
        /// they are never cached. With isHintMsg set, the first failing reason is shown through
        /// Super.HintMainText, with showOnFullGame passed through.
        /// </summary>
        public static bool IsGongNengOpend(int id, bool isHintMsg = false, bool isOther = false, bool showOnFullGame = false)
        {
            //全局关闭功能
            bool isSystemServerLimit = (bool)HotfixGameInterface.InvokeModuleStatic("SystemServerLimitVO", "IsSystemServerLimit", id);
            // The limit comes from SystemServerLimitVO.IsSystemServerLimit, invoked by name
            // through HotfixGameInterface. When it returns true, the feature is closed before the
            // override or the cache is consulted.
            if (isSystemServerLimit)
                return false;
            //通过Event检查
            if (OverrideIsGongNengOpendEvent != null)
            {
                KeyValuePair<bool, bool> pair = OverrideIsGongNengOpendEvent(id, isHintMsg, isOther, showOnFullGame);
                bool isOverrided = pair.Key;
                bool isOpened = pair.Value;
                if (isOverrided)
                    return isOpened;
            }

            RoleData roleData = null;
            if (isOther)
            {
                roleData = GameInstance.LocalData.OtherRoleData;
            }
            else
            {
                // A cache hit returns true without re-checking conditions. An ID that opened once
                // for the local role stays open until CheckAllGongNengIsOpened clears the cache.
                if (HasOpenedSystemList.Contains(id))
                {
                    return true;
                }
                roleData = Global.Data.roleData;
            }
            // Missing role data counts as open, and so does an ID with no config entry.
            if (roleData == null)
                return true;

            SystemOpenVO vo = ConfigVO<SystemOpenVO>.Instance.GetData(id);
            if (vo == null)
                return true;
            // Under And every condition must hold; under Or the first condition that holds is
            // enough.
            int logic = vo.logic;
            // On an occupation mismatch the feature is closed. The hint formats the
            // SystemOpen_LevelTips text with the name of the required occupation.
            if (!vo.CheckOccIsValid(roleData.Occupation))
            {
                if (isHintMsg)
                {
                    Super.HintMainText(string.Format(Global.GetLang("SystemOpen_LevelTips"), OccupationVO.GetNameById(vo.occupationId)), showOnFullGame, false);
                }
                return false;
            }

            bool haveCondition = false;
            // Example: triggers [ToLevel 30, CompTask 1200] at level 35 with main task 1000. Under
            // And, i=0 passes and i=1 fails, so the tip for index 1 is shown and false is
            // returned. Under Or, i=0 passes, haveCondition is set and the loop ends.
            for (int i = 0; i < vo.FixedTriggerCondition(isOther).Length; i++)
            {
                if (logic == (int)LogicSymbol.And)
                {
                    if (!IsConditionReached((SystemHelpModes)vo.FixedTriggerCondition(isOther)[i], vo.FixedTimeParameters(isOther)[i], isOther))
                    {
                        if (isHintMsg)
                        {
                            Super.HintMainText(GetConditionTipStr(vo, i, true), showOnFullGame, false);
                        }
                        return false;
                    }
                }
                else
                {
                    if (IsConditionReached((SystemHelpModes)vo.FixedTriggerCondition(isOther)[i], vo.FixedTimeParameters(isOther)[i], isOther))
                    {
                        haveCondition = true;
                        break;
                    }
                }
            }

            // Under Or with nothing reached, the hint always uses the tip for index 0. An Or entry
            // with no triggers also lands here and is closed, whereas an And entry with no
            // triggers opens.
            if ((!haveCondition) && logic == (int)LogicSymbol.Or)
            {
                if (isHintMsg)
                {
                    Super.HintMainText(GetConditionTipStr(vo, 0, true), showOnFullGame, false);
                }
                return false;
            }

            // Only successes for the local role are cached.
            if (!isOther && !HasOpenedSystemList.Contains(id))
            {
                HasOpenedSystemList.Add(id);
            }
            return true;
        }

        public static bool IsGongNengOpend(UIViewID uIViewID, bool isHintMsg = false, bool isOther = false, bool showOnFullGame = false)
        {
            // A view with no SystemViewVO entry counts as open; otherwise its SystemOpenId
            // decides.
            SystemViewVO countItem = ConfigSystemUI.GetSystemViewVOByViewId((int)uIViewID);
            if (countItem == null)
                return true;
            return IsGongNengOpend(countItem.SystemOpenId, isHintMsg, isOther, showOnFullGame);
        }

        public static bool IsGongNengOpendByViewID(int uIViewID, bool isHintMsg = false, bool isOther = false, bool showOnFullGame = false)
        {
            // Same lookup as the UIViewID overload, for a raw view id.
            SystemViewVO countItem = ConfigSystemUI.GetSystemViewVOByViewId(uIViewID);
            if (countItem == null)
                return true;
            return IsGongNengOpend(countItem.SystemOpenId, isHintMsg, isOther, showOnFullGame);
        }

        /// <summary>
        /// 玩家是否达到某一个开启条件
        /// </summary>
        public static bool IsConditionReached(SystemHelpModes inConditionType, int inTargetValue, bool inIsOther = false)
        {
            // A hook returning Key true decides the result before any role data is read.
            if (OverrideIsConditionReachedEvent != null)
            {
                KeyValuePair<bool, bool> pair = OverrideIsConditionReachedEvent(inConditionType, inTargetValue, inIsOther);
                bool isOverrided = pair.Key;
                bool isReached = pair.Value;
                if (isOverrided)
                    return isReached;
            }

            RoleData roleData = null;
            if (inIsOther)
            {
                roleData = GameInstance.LocalData.OtherRoleData;
            }
            else
            {
                roleData = Global.Data.roleData;
            }
            // Missing role data counts as reached.
            if (roleData == null)
                return true;

            // Most cases compare a role value against the target with >=. ServerDaysBefore is the
            // inverse: it holds while the open-server day is at or below the target. EmpireTask
            // and DiGuoJiaoGuan ignore the target.
            switch (inConditionType)
            {
                case SystemHelpModes.ToLevel:
                    return roleData.Level >= inTargetValue;
                case SystemHelpModes.CompTask:
                // XinFuKuangHuan shares the completed-main-task comparison with CompTask.
                case SystemHelpModes.XinFuKuangHuan:
                    return roleData.CompletedMainTaskID >= inTargetValue;
                // With a task list, the condition holds if any listed task id is at least the
                // target; for example, target 500 with tasks [320, 510] holds. A non-null list
                // with no qualifying task breaks out and returns false. Only a null list falls
                // back to CompletedMainTaskID.
                case SystemHelpModes.NewTask:
                    if (roleData.TaskDataList != null)
                    {
                        for (int i = 0; i < roleData.TaskDataList.Count; i++)
                        {
                            if (roleData.TaskDataList[i].TaskID >= inTargetValue)
                                return true;
                        }
                    }
                    else {
                        return roleData.CompletedMainTaskID >= inTargetValue;
                    }
                    break;
                case SystemHelpModes.WinUpGrade:
                    // No wing data means not reached; otherwise the wing id is compared against
                    // the target.
                    if (roleData.MyWingData == null) return false;
                    return roleData.MyWingData.wingid >= inTargetValue;
                case SystemHelpModes.School:
                    return roleData.Zhuan >= inTargetValue;
                case SystemHelpModes.ServerDays:
                    return Global.GetOpenServerDay2() >= inTargetValue;
                case SystemHelpModes.ZhiXianTask:
                    // Holds when the target task id is in Global.Data.CompleteZhiXianTask; a null
                    // set means not reached.
                    return Global.Data.CompleteZhiXianTask != null && Global.Data.CompleteZhiXianTask.Contains(inTargetValue);
                case SystemHelpModes.EmpireTask:
                    return EmpireTaskInterface.IsCanPlay();
                case SystemHelpModes.PetCount:
                    // Also requires the Pet feature to be open, via IsGongNengOpend, which may add
                    // it to HasOpenedSystemList.
                    return IsGongNengOpend(SystemOpenID.Pet) && PetInterface.GetPetTotalCount() >= inTargetValue;
                case SystemHelpModes.MoneyNum: //充值功能给的条件
                    return inTargetValue <= YunYingActivityHotfixGameInterface.GetTotalPayNum();
                case SystemHelpModes.PetFullStarCount: //携带xx个xx星级灵宠
                    return PetInterface.PetFullStarCount >= inTargetValue;
                case SystemHelpModes.ZMLevel: //本魂到多少级
                    return roleData.ZMData.BHLevel >= inTargetValue;
                case SystemHelpModes.MaxSkillLevel:
                    return roleData.MaxSkillLevel >= inTargetValue;
                case SystemHelpModes.DiGuoJiaoGuan:
                    return DiGuoJiaoGuanHotfixGameInterface.CanSkip();
                case SystemHelpModes.ServerDaysBefore:
                    return Global.GetOpenServerDay2() <= inTargetValue;
                case SystemHelpModes.TRIGGER_GEM_GoodsQuality_Orange: //添加专用宝石相关检测
                    // The orange-gem count is obtained by invoking GemStarUpModule's method by
                    // name through HotfixGameInterface.
                    int count = (int)HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.GemStarUpModule","GetRoleXiangQianOrangeGemSize");
                    return count >= inTargetValue;
            }
            // Types without a case, and NewTask with no qualifying task, are not reached.
            return false;
        }

        /// <summary>
        /// Builds the hint for the trigger at inTipIndex. The override is applied first, then the
        /// index must lie inside both parallel arrays. An out-of-range index, a null entry or a
        /// type without a case gives string.Empty. For several types, isRichText chooses between
        /// two format keys.
        /// </summary>
        public static string GetConditionTipStr(SystemOpenVO inSystemOpenVO, int inTipIndex, bool isRichText = false)
        {
            if (OverrideGetConditionTipStrEvent != null)
            {
                KeyValuePair<bool, string> pair = OverrideGetConditionTipStrEvent(inSystemOpenVO, inTipIndex, isRichText);
                bool isOverrided = pair.Key;
                string conditionStr = pair.Value;
                if (isOverrided)
                    return conditionStr;
            }

            // Both arrays are bounds-checked because the trigger type and its parameter are read
            // at the same index.
            if (inSystemOpenVO != null
                && inTipIndex < inSystemOpenVO.FixedTimeParameters().Length
                && inTipIndex < inSystemOpenVO.FixedTriggerCondition().Length)
            {
                switch (inSystemOpenVO.FixedTriggerCondition()[inTipIndex])
                {
                    // The level parameter goes through Global.GetShowLevel before formatting.
                    case (int)SystemHelpModes.ToLevel:
                        if (isRichText)
                            return string.Format(Global.GetLang("SystemOpen_LevelTips"), Global.GetShowLevel(inSystemOpenVO.FixedTimeParameters()[inTipIndex]));
                        else
                            return string.Format(Global.GetLang("STR_101464"), Global.GetShowLevel(inSystemOpenVO.FixedTimeParameters()[inTipIndex]));
                    // With a found task and isRichText set, the tip names the task title together
                    // with the entry's FixedOpenLevel. Otherwise it shows the level only. The
                    // level shown is the entry's open level, not the trigger parameter.
                    case (int)SystemHelpModes.CompTask:
                    case (int)SystemHelpModes.NewTask:
                        TaskVO vo = FlatBufferVO<TaskVO>.Instance.GetData(inSystemOpenVO.FixedTimeParameters()[inTipIndex]);
                        if (vo != null && isRichText)
                            return string.Format(Global.GetLang("SystemLevelOpenTips"), Global.GetShowLevel(inSystemOpenVO.FixedOpenLevel()), vo.GetTitle_Language());
                        else
                            return string.Format(Global.GetLang("STR_101465"), Global.GetShowLevel(inSystemOpenVO.FixedOpenLevel()));
                    // Same shape as the task case, but the rich text uses the SystemOpen_TaskTips
                    // key.
                    case (int)SystemHelpModes.XinFuKuangHuan:
                        TaskVO xinFuTaskVO = FlatBufferVO<TaskVO>.Instance.GetData(inSystemOpenVO.FixedTimeParameters()[inTipIndex]);
                        if (xinFuTaskVO != null && isRichText)
                            return string.Format(Global.GetLang("SystemOpen_TaskTips"), Global.GetShowLevel(inSystemOpenVO.FixedOpenLevel()), xinFuTaskVO.GetTitle_Language());
                        else
                            return string.Format(Global.GetLang("STR_101465"), Global.GetShowLevel(inSystemOpenVO.FixedOpenLevel()));
                    case (int)SystemHelpModes.WinUpGrade:
                        // Only the WingOpenLevelReq entry gets wing text; any other entry with
                        // this trigger gets an empty tip.
                        if (inSystemOpenVO.ID == (int)SystemOpenID.WingOpenLevelReq)
                        {
                            return string.Format(Global.GetLang("FlySprintLockHit"), inSystemOpenVO.FixedTimeParameters()[inTipIndex]);
                        }
                        return string.Empty;
                    case (int)SystemHelpModes.School:
                        // The first SchoolupVO of the current occupation whose ZhuanId equals the
                        // target and whose BranchId matches the role's current school is used. Its
                        // localized name, or an empty name if none is found, fills the message,
                        // with dedicated keys for Shouhufashen and ShangshengWing.
                        int inTargetValue = inSystemOpenVO.FixedTimeParameters()[inTipIndex];
                        SchoolupVO targetSpecifyVo = null;
                        SchoolupVO data = FlatBufferVO<SchoolupVO>.Instance.GetData(Global.Data.roleData.SchoolID);
                        foreach (SchoolupVO item in SchoolupVO.GetCurrentOccAllList())
                        {
                            if (item.ZhuanId == inTargetValue)
                                if (item.BranchId == data.BranchId)
                                {
                                    targetSpecifyVo = item;
                                    break;
                                }
                        }
                        string name = targetSpecifyVo == null ? "" : targetSpecifyVo.GetName_Language();
                        if (inSystemOpenVO.ID == (int)SystemOpenID.Shouhufashen)
                        {
                            return string.Format(Global.GetLang("System_SchoolTips"), name);
                        }
                        else if (inSystemOpenVO.ID == (int)SystemOpenID.ShangshengWing)
                        {
                            return string.Format(Global.GetLang("FlyLimit"), name);
                        }
                        else
                        {
                            return string.Format(Global.GetLang("STR_101463"), inTargetValue, name);
                        }
                    case (int)SystemHelpModes.ServerDays:
                        // Shows the days remaining: target minus the current open-server day. A
                        // target of 7 on day 3 shows 4.
                        return string.Format(Global.GetLang("System_OpenServerHint"), inSystemOpenVO.FixedTimeParameters()[inTipIndex] - Global.GetOpenServerDay2());
                    case (int)SystemHelpModes.ZhiXianTask:
                        TaskVO zhiXianTaskVO = FlatBufferVO<TaskVO>.Instance.GetData(inSystemOpenVO.FixedTimeParameters()[inTipIndex]);
                        if (zhiXianTaskVO != null && isRichText)
                        {
                            return string.Format(Global.GetLang("SystemLevelOpenTips"), Global.GetShowLevel(inSystemOpenVO.FixedOpenLevel()), zhiXianTaskVO.GetTitle_Language());
                        }
                        else
                        {
                            return string.Format(Global.GetLang("STR_101465"), Global.GetShowLevel(inSystemOpenVO.FixedOpenLevel()));
                        }
                    case (int)SystemHelpModes.EmpireTask:
                        return Global.GetLang("EmpireTaskMessage");
                    case (int)SystemHelpModes.PetCount:
                        return string.Format(Global.GetLang("SystemOpenFairyHint"), inSystemOpenVO.FixedTimeParameters()[inTipIndex]);
                    case (int)SystemHelpModes.MoneyNum: //充值功能给的条件
                        return string.Format(Global.GetLang("STR_111025"), inSystemOpenVO.FixedTimeParameters()[inTipIndex]);
                    case (int)SystemHelpModes.PetFullStarCount: //携带xx个xx星级灵宠
                        return string.Format(Global.GetLang("STR_111364"), inSystemOpenVO.FixedTimeParameters()[inTipIndex]);
                    case (int)SystemHelpModes.ZMLevel: //本魂到多少级
                        return string.Format(Global.GetLang("ZMSkill_NotOpenTips"), inSystemOpenVO.FixedTimeParameters()[inTipIndex]);
                    case (int)SystemHelpModes.MaxSkillLevel:
                        // Shows the role's current MaxSkillLevel next to the required value.
                        return string.Format(Global.GetLang("QianNengLevel_29"), Global.Data.roleData.MaxSkillLevel, inSystemOpenVO.FixedTimeParameters()[inTipIndex]);
                    case (int)SystemHelpModes.DiGuoJiaoGuan:
                        // Ignores the trigger parameter and shows the DiGuoJiaoGuan_RightQuestion
                        // value from UnifiedConfig.SpecialPara.
                        return string.Format(Global.GetLang("MopTips"), UnifiedConfig.SpecialPara.GetIntData("DiGuoJiaoGuan_RightQuestion"));
                    case (int)SystemHelpModes.TRIGGER_GEM_GoodsQuality_Orange:
                        // Reuses the level-tip keys but passes the raw parameter, without
                        // GetShowLevel.
                        if (isRichText)
                            return string.Format(Global.GetLang("SystemOpen_LevelTips"), inSystemOpenVO.FixedTimeParameters()[inTipIndex]);
                        else
                            return string.Format(Global.GetLang("STR_101464"), inSystemOpenVO.FixedTimeParameters()[inTipIndex]);
                }
            }
            return string.Empty;
        }

        public static string GetGongNengName(SystemOpenID id)
        {
            // Returns the configured Name when the id has an entry.
            SystemOpenVO OpenList = ConfigVO<SystemOpenVO>.Instance.GetData((int)id);
            if (OpenList != null)
            {
                return OpenList.Name;
            }
            return Global.GetLang("");
        }
        /// <summary>
        /// 气泡或者tips提示功能开启的过程
        /// </summary>
        public static string HintSystemOpenCondition(SystemOpenID id, bool isRichText = false)
        {
            // No local role data means no hint.
            if (Global.Data.roleData == null)
                return string.Empty;

            SystemOpenVO vo = ConfigVO<SystemOpenVO>.Instance.GetData((int)id);
            if (vo == null)
                return string.Empty;
            // Walks the triggers in order and returns the tip for the first unmet one, using the
            // local role. The entry's And/Or logic and occupation are not considered. An empty
            // result means every listed condition is met.
            for (int i = 0; i < vo.FixedTriggerCondition().Length; i++)
            {
                if (!IsConditionReached((SystemHelpModes)vo.FixedTriggerCondition()[i], vo.FixedTimeParameters()[i]))
                {
                    return GetConditionTipStr(vo, i, isRichText);
                }
            }
            return string.Empty;
        }
    }
}
