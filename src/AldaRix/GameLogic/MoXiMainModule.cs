/*
 * Tracks a staged reward chain. Config entries are grouped by step. The player's unlocked periods
 * decide how many leading steps are open, and the claimed entry IDs decide which open step still
 * has an award waiting. InitConfig must run first, because StepConfigs is static and every step
 * query indexes it. UpdateUnlockNumber sets unLockNum and then calls UpdateHasAwardStep, which
 * sets mHasAwardIndex and refreshes the red dot. A successful claim reply from the server adds to
 * GotAwardMXList and runs UpdateHasAwardStep again. SendCMD_MoXiGua_Compelete is named as strings
 * by MoXiGuaUIView, and it raises the RefreshGua event that view listens for.
 */
using System.Collections.Generic;
using System.Linq;
using Server.Data;
using Server.Tools;
using AldaRix.UI;
using AldaRix.GameFramework;
using AldaRix.Network;
using AldaRix.GameData;
using PELLAREX;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 知识通
    /// </summary>
	public class MoXiMainModule : LogicModuleBase
	{
        /// <summary>
        /// 分解后的
        /// </summary>
        public static List<MoXiMainVO>[] StepConfigs = null;

        /// <summary>
        /// 记录照射的记录
        /// </summary>
        public static MoXiMainVO mLastGetAwardVO = null;

        /// <summary>
        /// 记录解锁的
        /// </summary>
        public int unLockNum = 0;

        /// <summary>
        /// 是否有未领取的奖励
        /// </summary>
        public int mHasAwardIndex = -1;

        /// <summary>
        /// 信件列表
        /// </summary>
        public Dictionary<int, LetterListItemData> letterListItemDataDic = new Dictionary<int, LetterListItemData>();

        /// <summary>
        /// 奖励列表
        /// </summary>
        public Dictionary<int, JiangLiItemData> jiangLiItemDataDic = new Dictionary<int, JiangLiItemData>();

        /// <summary>
        /// Set to true by each successful claim reply, even one that arrives while knowledgeData is
        /// null; nothing here sets it back to false.
        /// </summary>
        public static bool IsGetNew = false;
        /// <summary>
        /// 初始化配置
        /// </summary>
        public static void InitConfig()
        {
            // Builds StepConfigs only once, so later calls keep the first grouping; index k holds
            // the entries whose Step is k + 1, and the array stays null until this runs.
            if (StepConfigs == null)
            {
                // Starts at 1, so an empty config still yields a one-slot array whose slot stays
                // null.
                int maxStep = 1;
                foreach (var item in ConfigVO<MoXiMainVO>.Instance)
                {
                    MoXiMainVO moXiVO = item.Value;
                    if (maxStep < moXiVO.Step)
                    {
                        maxStep = moXiVO.Step;
                    }
                }
                // The array length equals the highest Step: entries at steps 1, 2 and 3 give three
                // slots, and a step number that no entry uses leaves its slot null.
                StepConfigs = new List<MoXiMainVO>[maxStep];
                foreach (var item in ConfigVO<MoXiMainVO>.Instance)
                {
                    MoXiMainVO moXiVO = item.Value;
                    // Step is 1-based, so an entry with Step 1 goes to index 0; Step must be at
                    // least 1 to land inside the array.
                    List<MoXiMainVO> list = StepConfigs[moXiVO.Step - 1];
                    if (list == null)
                    {
                        list = new List<MoXiMainVO>();
                        StepConfigs[moXiVO.Step - 1] = list;
                    }
                    list.Add(moXiVO);
                }
            }
        }

        /// <summary>
        /// 是否已解释完毕
        /// </summary>
        public bool isLastUnLock()
        {
            // True only when every step is unlocked, because UpdateUnlockNumber leaves unLockNum
            // at Length + 1 in that case; with three open steps unLockNum is 4.
            return unLockNum > StepConfigs.Length;
        }
        /// <summary>
        /// 刷新解锁
        /// </summary>
        /// <returns></returns>
        public bool UpdateUnlockNumber()
        {
            // count ends as the number of leading steps where every entry has its unLockPeriod
            // among the player's unlocked periods.
            int count = 0;
            YueLiEntryData yuliData = ModuleManager.Instance.GetUILogic<YueLiEntryModule>().GetData();
            for (; count < StepConfigs.Length; count++)
            {
                bool isAllUnlock = true;
                // A step counts as unlocked only if all its entries are; the first missing period
                // ends the check for that step.
                for (int i = 0; i < StepConfigs[count].Count; i++)
                {
                    if (!yuliData.unlockPeriodVODict.ContainsKey(StepConfigs[count][i].unLockPeriod))
                    {
                        isAllUnlock = false;
                        break;
                    }
                }
                if (!isAllUnlock)
                {
                    // This decrement and the increment after the loop cancel out, so a failure at
                    // index k leaves count at k: with three steps where step 3 fails, count
                    // reaches 2, drops to 1, then returns to 2.
                    count--;
                    break;
                }
            }
            // When no step fails, the loop stops at Length and this pushes count to Length + 1,
            // which marks all steps unlocked; three open steps give 4.
            count++;
            // True only when the count grew, so calling again with unchanged data returns false.
            bool isNewUnlock = unLockNum < count;
            unLockNum = count;
            // Run after every unlock refresh because a newly opened step may carry an unclaimed
            // award; this also refreshes the red dot.
            UpdateHasAwardStep();
            return isNewUnlock;
        }

        /// <summary>
        /// 获取奖励
        /// </summary>
        /// <param name="targetId"></param>
        public void GetReward(int targetId)
        {
            // Only sends the request; GotAwardMXList and mHasAwardIndex change when the server
            // reply reaches GetRewardEnd, which listens on the same command id.
            GetMoXiAwardReq req = new GetMoXiAwardReq();
            req.targetMoXiId = targetId;
            byte[] bytes = DataHelper.ObjectToBytes<GetMoXiAwardReq>(req);
            SendData(bytes, (int)TCPGameServerCmds.CMD_SPR_KNOWLEDGE_GOT_MX_AWARD, true);
        }

        /// <summary>
        /// 领取奖励返回消息
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(AldaRix.Network.TCPGameServerCmds.CMD_SPR_KNOWLEDGE_GOT_MX_AWARD)]
        public static void GetRewardEnd(SocketConnectEventArgs e)
        {
            // Static because it is bound through the NetworkCallback attribute; it reaches the
            // module instance through ModuleManager at the end.
            GetMoXiAwardRsp rsp = DataHelperEx.BytesToObject<GetMoXiAwardRsp>(e.bytesData, 0, e.bytesData.Length);
            // A body that fails to deserialize is dropped without a hint.
            if (rsp == null)
            {
                return;
            }
            // A nonzero errorCode only shows a hint, and the local claim state stays unchanged.
            if (rsp.errorCode != 0)
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_KNOWLEDGE_GOT_MX_AWARD, rsp.errorCode);
            }
            else
            {
                // The reply id must exist in the MoXiMainVO config, or nothing is recorded.
                MoXiMainVO moXiMainVO = ConfigVO<MoXiMainVO>.Instance.GetData(rsp.targetMoXiId);
                if (moXiMainVO == null)
                {
                    return;
                }
                IsGetNew = true;
                // With no knowledgeData the claim is not recorded and mHasAwardIndex is not
                // recomputed, although IsGetNew is already set.
                if (Global.Data.roleData.knowledgeData == null)
                {
                    return;
                }
                // Creates the list on the first claim; ids are added without a duplicate check.
                if (Global.Data.roleData.knowledgeData.GotAwardMXList == null)
                {
                    Global.Data.roleData.knowledgeData.GotAwardMXList = new List<int>();
                    Global.Data.roleData.knowledgeData.GotAwardMXList.Add(rsp.targetMoXiId);
                }
                else
                {
                    Global.Data.roleData.knowledgeData.GotAwardMXList.Add(rsp.targetMoXiId);
                }
                // The entry returned by GetMaxConfigID never becomes mLastGetAwardVO, so after
                // that claim the static field still holds the entry claimed before it.
                if (moXiMainVO.ID != GetMaxConfigID())
                {
                    mLastGetAwardVO = moXiMainVO;
                }

                // Recomputes the waiting step on the registered module instance, which also
                // updates the red dot.
                ModuleManager.Instance.GetUILogic<MoXiMainModule>().UpdateHasAwardStep();
            }
        }

        /// <summary>
        /// 获取物品
        /// </summary>
        /// <param name="moXiMainVO"></param>
        /// <returns></returns>
        public static int GetAwardID(MoXiMainVO moXiMainVO)
        {
            // The award id is stored as text in the UnlockInfo of the entry's UnlockPeriodVO; a
            // missing period gives 0.
            UnlockPeriodVO unlockPeriodVO = ConfigVO<UnlockPeriodVO>.Instance.GetData(moXiMainVO.unLockPeriod);
            if (unlockPeriodVO == null)
            {
                return 0;
            }
            int id = 0;
            // TryParse writes 0 on failure, so text that is not an integer also gives 0.
            int.TryParse(unlockPeriodVO.UnlockInfo, out id);
            return id;
        }

        /// <summary>
        /// 根据id获取一封信数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public LetterListItemData getLetterDataByID(int id)
        {
            LetterListItemData letterData = null;
            // Creates a locked, unselected entry on first request and caches it, so later calls
            // return the same object and changes made to it persist.
            if (!letterListItemDataDic.TryGetValue(id, out letterData))
            {
                letterData = new LetterListItemData();
                letterData.id = id;
                letterData.isSelected = false;
                letterData.isUnlocked = false;
                letterListItemDataDic[id] = letterData;
            }
            return letterData;
        }

        /// <summary>
        /// 生成奖励列表里的数据
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public JiangLiItemData getJiangLiItemDataByID(int id)
        {
            JiangLiItemData jiangLiData = null;
            // A missing id gets a new item with goodsId set, both flags false and type 1; it is
            // not added to jiangLiItemDataDic, so each such call returns a separate object.
            if (!jiangLiItemDataDic.TryGetValue(id, out jiangLiData))
            {
                jiangLiData = new JiangLiItemData();
                jiangLiData.goodsId = id;
                jiangLiData.isAdvance = false;
                jiangLiData.isSpecial = false;
                jiangLiData.type = 1;
            }
            return jiangLiData;
        }
        /// <summary>
        /// 获取组件id
        /// </summary>
        public int getCompID()
        {
            // Read from the MoXiKnowledgeId key of the special parameter table.
            return UnifiedConfig.SpecialPara.GetIntData("MoXiKnowledgeId");
        }

        /// <summary>
        /// 获取挂任务
        /// </summary>
        /// <returns></returns>
        public static bool HasTaskGua()
        {
            // True when the leader task data holds a task whose target type is MXClue;
            // RefreshIconRedPoint uses this.
            return LeaderTaskDataHelper.GetIsHaveTaskByTargetType(TaskTypes.MXClue);
        }

        /// <summary>
        /// 获取任务id
        /// </summary>
        /// <returns></returns>
        public static int GetGuaTaskID()
        {
            // Picks the largest unLockPeriod across all entries and returns the Parameter of that
            // UnlockPeriodVO: with periods 3, 7 and 5 the lookup uses 7.
            int max = -1;
            foreach (var item in ConfigVO<MoXiMainVO>.Instance)
            {
                if (item.Value.unLockPeriod > max)
                    max = item.Value.unLockPeriod;
            }
            return ConfigVO<UnlockPeriodVO>.Instance.GetData(max).Parameter;
        }

        /// <summary>
        /// 获取表中最大的id
        /// </summary>
        /// <returns></returns>
        public static int GetMaxConfigID()
        {
            // Needs InitConfig to have run and the last slot to be non-empty. It returns the ID of
            // the last entry placed in the highest step, which follows config enumeration order
            // and does not compare IDs.
            List<MoXiMainVO>[] c = StepConfigs;
            List<MoXiMainVO> temp = c[c.Length - 1];
            return temp[temp.Count - 1].ID;
        }

        /// <summary>
        /// 通知挂任务去系统日常
        /// </summary>
        public static void SendCMD_MoXiGua_Compelete()
        {
            // MoXiGuaUIView passes this method's namespace, class and name to its draw-mask
            // component as strings, so renaming any of them breaks that link. The steps run in
            // order: pause auto path-finding, talk to the NPC for GetGuaTaskID, refresh the red
            // dot, then raise RefreshGua, which starts the view's close sequence, and
            // RefreshMxEntryIcon.
            TaskModule.StartSafePauseAutoFindRoad();
            GameGuideModule.RequestTalkToNpc(GetGuaTaskID());
            RefreshIconRedPoint();
            UIEventCenter.Instance.Execute(EventType.RefreshGua);
            UIEventCenter.Instance.Execute(EventType.RefreshMxEntryIcon);
        }


        /// <summary>
        /// 刷新免费按钮红点
        /// </summary>
        public static void RefreshIconRedPoint()
        {
            // Static so the completion hook can call it; returns quietly when the module is not
            // registered.
            MoXiMainModule logic = ModuleManager.Instance.GetUILogic<MoXiMainModule>();
            if (logic == null)
                return;
            // Before any step is unlocked, the red dot is neither set nor cleared.
            if (logic.unLockNum <= 0)
                return;
            // The dot is shown when some unlocked step has an unclaimed award or an MXClue task
            // exists.
            bool isShowRedIcon = logic.mHasAwardIndex >= 0 || HasTaskGua();
            RedDotModule.Instance.SetRedDotActive(RedDotId.Moxi, isShowRedIcon);
        }

        /// <summary>
        /// 是否领取此步骤的奖励
        /// </summary>
        /// <param name="stepId"></param>
        /// <returns></returns>
        public bool IsThisStepGot(int stepId)
        {
            // Missing knowledge data or a missing claim list means nothing has been claimed yet.
            if (Global.Data.roleData.knowledgeData == null ||
       Global.Data.roleData.knowledgeData.GotAwardMXList == null)
                return false;
            List<int> gotList = Global.Data.roleData.knowledgeData.GotAwardMXList;
            // Claims are stored per entry ID, so any claimed entry that belongs to stepId marks
            // the whole step as got; IDs not found in the config are skipped.
            for (int i = 0; i < gotList.Count; i++)
            {
                MoXiMainVO vo = ConfigVO<MoXiMainVO>.Instance.GetData(gotList[i]);
                if (vo == null)
                {
                    continue;
                }
                if (vo.Step == stepId)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 是否本奖励有效
        /// </summary>
        /// <param name="vo"></param>
        /// <returns></returns>
        public bool IsUnlocked(MoXiMainVO vo)
        {
            // The same period test that UpdateUnlockNumber applies to whole steps, applied here to
            // a single entry.
            YueLiEntryData yuliData = ModuleManager.Instance.GetUILogic<YueLiEntryModule>().GetData();
            return yuliData.unlockPeriodVODict.ContainsKey(vo.unLockPeriod);
        }

        /// <summary>
        /// 此步骤
        /// </summary>
        /// <param name="stepId"></param>
        /// <returns></returns>
        public bool IsThisStepCanGet(int stepId)
        {
            // stepId is 1-based: with unLockNum 2, steps 1 and 2 pass this check and step 3 does
            // not.
            if (Global.Data.roleData.knowledgeData == null)
                return false;
            if (unLockNum < stepId)
                return false;
            return !IsThisStepGot(stepId);
        }

        /// <summary>
        /// 是否全部领取完
        /// </summary>
        /// <returns></returns>
        public bool IsGotAllAward()
        {
            // Both conditions are needed: every step is unlocked (unLockNum reaches Length + 1)
            // and no unlocked step has an unclaimed award.
            return unLockNum > StepConfigs.Length && mHasAwardIndex == -1;
        }

        /// <summary>
        /// 更新
        /// </summary>
        public void UpdateHasAwardStep()
        {
            // Reset first so the result is -1 when nothing is waiting; otherwise it holds the
            // zero-based index of the waiting step.
            mHasAwardIndex = -1;
            // Without knowledge data no award counts as waiting, and the red dot is still
            // refreshed.
            if (Global.Data.roleData.knowledgeData == null)
            {
                RefreshIconRedPoint();
                return;
            }

            List<int> gotList = Global.Data.roleData.knowledgeData.GotAwardMXList;
            // The Length bound matters because unLockNum is Length + 1 once all steps are open.
            for (int i = 0; i < unLockNum && i < StepConfigs.Length; i++)
            {
                List<MoXiMainVO> list = StepConfigs[i];
                for (int j = 0; j < list.Count; j++)
                {
                    MoXiMainVO vo = list[j];
                    // Entries with no award items never count as waiting.
                    if (vo.awardItem == null || vo.awardItem.Length == 0)
                    {
                        continue;
                    }
                    // A null claim list means the first entry with awards is waiting. Example:
                    // step 1 fully claimed and step 2 holding an unclaimed entry gives index 1.
                    if (gotList == null || !gotList.Contains(vo.ID))
                    {
                        mHasAwardIndex = i;
                        RefreshIconRedPoint();
                        return;
                    }
                }
            }
            // Every path through this method ends with a red-dot refresh.
            RefreshIconRedPoint();
        }



    }
}
