/*
 * Handles the server's task messages for the play zone. Each NetworkCallback method decodes
 * e.bytesData into a response object. It then updates the shared role data in
 * Global.Data.roleData, the session state in GameInstance.LocalData and the TaskModule singleton,
 * and drives windows, guide plots and auto-run. Progress updates and deletions arrive through
 * MODTASKRespond and completions through COMPTASKRespond. NPC task markers are refreshed from a
 * full list or one update at a time, using sprite keys made by adding 2130706432 to an NPC ID.
 * Three static tables map login and game-init error codes to message key strings.
 */
using System;
using System.Collections.Generic;
using AldaRix.GameData;
using ZalbeRia;
using Server.Tools;
using Server.Data;
using AldaRix.Network;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using PELLAREX;
using Object = System.Object;
using AldaRix.Audio;

namespace AldaRix.GameLogic
{
    //游戏玩法 类
    public partial class GamePlayZone
    {
        #region TCP协议
        /// <summary>
        /// 消息：修改任务, CMD_SPR_MODTASK
        /// </summary>
        /// <param name="e"> 消息 </param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_MODTASK)]
        public void MODTASKRespond(SocketConnectEventArgs e)
        {
            // Decodes the whole payload. A null result means the bytes gave no ModTaskRsp, so the
            // handler logs the problem and stops before touching any state.
            ModTaskRsp modTaskRsp = DataHelperEx.BytesToObject<ModTaskRsp>(e.bytesData, 0,
                e.bytesData.Length);

            if (modTaskRsp == null)
            {
                Debug.LogError("ModTaskRsp is Null");
                return;
            }

            int taskID = modTaskRsp.taskID;
            // The role's live progress record must exist. If it is missing, the message is dropped
            // silently, while a missing config entry below is logged as an error.
            TaskData systemTaskData = LeaderTaskDataHelper.GetTaskDataByID(taskID, false);

            if (systemTaskData == null)
                return;
            // Static configuration for the same task ID. The code below needs both this and the
            // runtime record: class, targets and sub-task links come from here, progress values
            // from the record.
            TaskVO systemTask =
                FlatBufferVO<TaskVO>.Instance.GetData(taskID);

            if (systemTask == null)
            {
                Debug.LogError("CMD_SPR_MODTASK 策划同学请检查SystemTask.xml 没有找到taskID:" + systemTaskData.TaskID);
                return;
            }

            //更新任务
            int state = modTaskRsp.state;
            // Flags that steer the post-processing after both branches. needTriggerTaskPlot is set
            // only on the update path, so a deletion skips the plot and auto-run block.
            bool needRefreshTask = false;
            bool needTriggerTaskPlot = false;

            // Zero or more means a progress update; a negative state removes the task.
            if(state >= 0) // -1为删除
            {
                needTriggerTaskPlot = true;
                // Keeps the old value of the first target so a change can be detected once the new
                // values are copied in.
                int curTargetCurVal = systemTaskData.DoingTaskVal1;
                systemTaskData.DoingTaskVal1 = modTaskRsp.taskVal1;
                systemTaskData.DoingTaskVal2 = modTaskRsp.taskVal2;
                systemTaskData.DoingTaskFocus = modTaskRsp.taskFocus;
                systemTaskData.Quality = modTaskRsp.quality;
                systemTaskData.multiProgress = modTaskRsp.multiProgress;
                // For example, an old value of 3 and a new value of 4 gives true. If the server
                // resends 4, the result is false and the FreshManTask guide refresh further down
                // is skipped.
                needRefreshTask = systemTaskData.DoingTaskVal1 != curTargetCurVal; //当前的值，如果和之前不一致就需要刷新显示

                // Checks target 1 against its current value. FinishDateTime is written only while
                // it is still 0, so later updates on an already-reached target keep the first time
                // it was reached.
                if (TaskVOLogic.JugeTaskTargetComplete(systemTask, 1, systemTaskData.DoingTaskVal1))
                {//进度完成，不管是不是第一次达到值，把当前时间记录下来（当前时间一是任务拿完用不用，而是记录第一次达到要做的任务的时间）
                    if (systemTaskData.FinishDateTime == 0)
                    {
                        systemTaskData.FinishDateTime = Global.GetCorrectLocalTime();
                    }
                }
                // Redraws the task entry with the new values, whether or not the value changed.
                TaskModule.Instance.RefreshTask(taskID, 1, -1);
            }
            else
            {
                // Removing the task the player is currently doing resets the current-task fields
                // together, so nothing is left pointing at a task that no longer exists.
                if (GameInstance.LocalData.CurrDoTaskId == taskID)
                {
                    GameInstance.LocalData.CurrDoTaskId = 0;
                    GameInstance.LocalData.CurrRunTaskId = 0; // 将正在执行的ID也清掉，否则会莫名其妙的开始自动寻路跑任务
                    GameInstance.LocalData.TaskIsStartTimerCaiJi = false;    //开始采集计时
                }
                // A fly-map task drops every record of its class, not just this ID. It then hides
                // the source NPC's sprite, looked up by adding the offset 2130706432 to SourceNPC.
                if (systemTask.TaskClass == (int)TaskClasses.FlyMapTask)
                {//飞行地图任务 如果删除任务，同时删除该数据
                    LeaderTaskDataHelper.RemoveTaskDataByTaskClass((int)TaskClasses.FlyMapTask);
                    NpcSprite npcSprite = ObjectsManager.FindSprite(2130706432L + systemTask.SourceNPC) as NpcSprite;
                    if (npcSprite != null) npcSprite.HideObject();    //任务结束后，关闭npc的头顶气泡
                }
                if (systemTask.TaskClass == (int)TaskClasses.ShengWangTask)
                {
                    // Adds the task's experience award to the cached RoleExp value, but only if
                    // that key already exists. For example, 1200 plus an award of 300 stores 1500.
                    // The award is cast to int before it is added.
                    if (Global.Data.roleData.RoleCommonUseIntPamams.ContainsKey((int)RoleCommonUseIntParamsIndex.RoleExp))
                    {
                        int beforeRoleExp = Global.Data.roleData.RoleCommonUseIntPamams[(int)RoleCommonUseIntParamsIndex.RoleExp];
                        beforeRoleExp += (int)systemTaskData.TaskAwards.Experienceaward;
                        Global.Data.roleData.RoleCommonUseIntPamams[(int)RoleCommonUseIntParamsIndex.RoleExp] = beforeRoleExp;
                    }

                    if (ObjectsManager.PaiZhaoTaskSprite != null)
                    {
                        ObjectsManager.PaiZhaoTaskSprite.Destroy();
                    }
                }
                // The record leaves the role's list here, but the local systemTaskData reference
                // stays valid and is still passed to the award window below.
                Global.Data.roleData.TaskDataList.Remove(systemTaskData);

                // Stops the auto controller from heading to a task that is gone.
                if (taskID == mPlayerAutoController.ToDoTaskID)
                {
                    mPlayerAutoController.ToDoTaskID = 0;
                }

                // 显示任务奖励
                if (systemTask.IsAwardShow())
                {
                    // The award window receives the removed TaskData as its only parameter.
                    UIViewManager.Instance.OpenWindow(UIViewID.TaskAwardView, true, new object[] { systemTaskData });
                }
                // TaskModule removal depends on the task kind. A parent removes each listed
                // sub-task as SubEventTask and then itself. A sub-task is removed with true as the
                // last argument. A YiTiaoLong sub-task refreshes its chain data before removal.
                // Other tasks are removed plainly.
                if (systemTask.IsParentTask())
                {
                    //删除主任务和子任务
                    int[] sunTaskIds = systemTask.GetSubTask();
                    if (sunTaskIds != null)
                    {
                        for (int iCounter = 0; iCounter < sunTaskIds.Length; ++iCounter)
                        {
                            TaskModule.Instance.RemoveTask(TaskClasses.SubEventTask, sunTaskIds[iCounter], false);
                        }
                    }
                    TaskModule.Instance.RemoveTask((TaskClasses)systemTask.TaskClass, taskID, false);
                }
                else if (systemTask.IsSubTask())
                {
                    TaskModule.Instance.RemoveTask((TaskClasses)systemTask.TaskClass, taskID, true);
                }
                else if (systemTask.IsYiTiaoLongSubTask())
                {
                    TaskModule.Instance.RefreshYiTiaoLongTaskData(taskID);
                    TaskModule.Instance.RemoveTask((TaskClasses)systemTask.TaskClass, taskID, false);
                }
                else if (systemTask.IsFirstDayGuideTask())
                {
                    // A first-day guide task is removed from TaskModule only once all first-day
                    // tasks are finished; until then it stays there even though the role's list no
                    // longer holds it.
                    if (TaskModule.Instance.IsFinishAllFirstDayTask(taskID))
                    {
                        TaskModule.Instance.RemoveTask((TaskClasses)systemTask.TaskClass, taskID, false);
                    }
                }
                else
                {
                    TaskModule.Instance.RemoveTask((TaskClasses)systemTask.TaskClass, taskID, false);
                }
            }

            // The GM test hook runs for both updates and deletions. When it returns true, the
            // handler ends before any plot, auto-fight or auto-run handling.
            if (GMUtils.GetInstance().OnTestModTask(taskID))
            {
                return;
            }


            // Reached only by progress updates, because needTriggerTaskPlot is false on the delete
            // path.
            if (needTriggerTaskPlot)
            {
                // Cleared when a plot takes over and auto-fight is cancelled, which keeps
                // ContinueRunLastClickTask from restarting the task right under the plot.
                bool needCheckContinueRunLastTask = true; // 是否需要在自动执行主线任务时，尝试搜寻最近一次点击的任务继续执行
                int taskClass = systemTask.TaskClass;

                if (state >= 0)
                {
                    /// 此处特殊处理不同任务，当前任务的目标寻路完成时，如果出现需要触发某些事件的情况，需要分开进行处理，否者
                    /// 将卡在这里，无法执行后面的任务完成逻辑，包括但不限于任务显示已完成等。
                    /// 一定要把此处的触发在任务最终完成之前触发，否者下一个任务将在触发事件之前开始，造成衔接错误
                    /// 具体案例可参见：触发师徒相关引导是在还没完成任务之前触发的效果，导致此处return，引发出来的其它问题
                    if (taskClass != (int)TaskClasses.ShenWuTask && taskClass == (int)GameInstance.LocalData.CurrDoTask)
                    {
                        if (taskClass == (int)TaskClasses.MainTask)
                        {
                            // TriggerTaskPlot reports whether a plot handled the event. If the
                            // player is fighting or cutting down in a Normal-mode map, the waiting
                            // attack is always cancelled, and auto-fight is cancelled too only if
                            // the plot handled it.
                            bool haveDealing = ModuleManager.Instance.GetUILogic<GameGuideModule>().TriggerTaskPlot(systemTask.TargetNPC1, SystemHelpModes.TaskOk, taskID, null);
                            if (GameInstance.LocalData.AutoFightData.Fighting ||
                                (GameInstance.Game.GameScene.Leader != null && GameInstance.Game.GameScene.Leader.Action == GActions.CuttingDown))
                            {
                                if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.Normal)  // 再加判断，当完成玩玩法任务时，此方法会立即触发，导致瞬间清空，所有就不应该再执行自动战斗
                                {
                                    GameInstance.LocalData.AutoFightData.IsCancelWaitingAttack = true;
                                    if (haveDealing)
                                    {
                                        GameInstance.Game.GameScene.CancelAutoFight(null, 0);
                                        needCheckContinueRunLastTask = false;
                                    }
                                }
                            }
                        }
                        else if (taskClass == (int)TaskClasses.CopyMainTask)
                        {
                            // Copy main tasks follow the same pattern but only in maps where
                            // IsOnlyShowFuBenTask holds, and they do not set
                            // IsCancelWaitingAttack.
                            bool haveDealing = ModuleManager.Instance.GetUILogic<GameGuideModule>().TriggerTaskPlot(systemTask.TargetNPC1, SystemHelpModes.TaskOk, taskID, null);
                            if (GameInstance.LocalData.AutoFightData.Fighting ||
                                (GameInstance.Game.GameScene.Leader != null && GameInstance.Game.GameScene.Leader.Action == GActions.CuttingDown))
                            {
                                if (FuBenVO.IsOnlyShowFuBenTask(Global.Data.roleData.MapCode))
                                {
                                    if (haveDealing)
                                    {
                                        GameInstance.Game.GameScene.CancelAutoFight(null, 0);
                                        needCheckContinueRunLastTask = false;
                                    }
                                    else
                                    {
                                        // 未处理的话，表示是最后一个怪物，不应该在此取消战斗
                                    }
                                }
                            }
                        }
                    }
                }

                // A main task opens the submit window only when it runs automatically, is not
                // auto-completed, is flagged to open that window directly and has its first target
                // reached.
                if (systemTask.TaskClass == (int)TaskClasses.MainTask)
                {//完成了主线需要打开NPC
                    if (AutoAll.IsAuto(systemTask.ID, systemTask.IsAutoRun) && !systemTask.IsAutoComplete && systemTask.IsDirectOpenSubmitTaskFinishUI())
                    {
                        bool taskBeComplete = TaskVOLogic.JugeTaskTargetComplete(systemTask, 1, systemTaskData.DoingTaskVal1);
                        if (taskBeComplete)
                        {
                            UIViewManager.Instance.OpenWindow(UIViewID.SubmitTaskFinish, true, new object[] { systemTaskData });
                        }
                    }
                }

                // 引导结束 有什么后续机制需要依依执行
                if (needRefreshTask && systemTask.TaskClass == (int)TaskClasses.FreshManTask)
                {
                    // Runs only when the first target value actually changed, so a repeated update
                    // does not advance the guide state twice.
                    TaskModule.Instance.SetFirstDayGuideTaskState(systemTask, systemTaskData.DoingTaskVal1, needRefreshTask);
                }
                
                // 在引导 和 神武 任务执行时，需要做一次检测，防止领完任务就开始执行【任务结束针对此领取的任务才会检测一次】
                if (needCheckContinueRunLastTask && state >= 0 && systemTask != null && Global.Data.roleData != null && 
                    Global.Data.roleData.sysSettingData != null && Global.Data.roleData.sysSettingData.TaskHelpOpen)
                {
                    // 开关设定为自动时，无论任务设定是什么状态，都进行后续操作
                    int lastRunTaskID =  GameInstance.LocalData.CurrDoTaskId;
                    // 当任务为前一次的父任务，或为前一次任务的子任务且子任务当前进度已经满足条件时，才需要执行后续
                    if ((systemTask.ID == lastRunTaskID && TaskVO.IsParentTask(lastRunTaskID)) ||
                        (systemTask.ParentTaskId == lastRunTaskID && TaskVOLogic.JugeTaskTargetComplete(systemTask, 1, systemTaskData.DoingTaskVal1)))
                    {
                        TaskModule.Instance.ContinueRunLastClickTask(false);
                    }
                }

                // Refreshes the interaction UI after any progress update; false is passed here
                // where the completion handler passes true.
                InterActionManager.RefreshUI(false, false);
            }

        }

        /// <summary>
        /// CMD_SPR_COMPTASK 消息：完成任务返回
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_COMPTASK)]
        public void COMPTASKRespond(SocketConnectEventArgs e)
        {
            // The completion message is filled in place by fromBytes on a new instance, unlike the
            // other handlers, which use BytesToObject.
            SCCompTask scCompTask = new SCCompTask();
            scCompTask.fromBytes(e.bytesData, 0, e.bytesData.Length);

            if (scCompTask == null)
                return;

            long RoleID = scCompTask.roleID;
            int npcID = scCompTask.npcID;
            int taskID = scCompTask.taskID;
            int state = scCompTask.state;
            int taskParam = scCompTask.taskParam;// 高16位存系统ID,低16位存理由表ReasonText.xml的ID 4位进制ID
            // The photo window is closed first, on success and failure alike.
            CameraHotfixGameInterface.ClosePaiZhaoWindowInInterAction();
            // 完成第一天引导任务
            TaskModule.Instance.SetFinishFirstDayGuideTask(taskID);
            // 任务完成显示的图片完成奖励
            TaskVO vo = FlatBufferVO<TaskVO>.Instance.GetData(taskID);
            
            // An empty title is used when the config is missing; the name appears only in the -300
            // failure hint.
            string taskName = vo != null ? vo.GetTitle_Language() : string.Empty;

            
            TaskModule.Instance.SetResID(scCompTask.taskID);
    
            //完成任务提示
            if (vo != null)
            {
                //任务完成需求 播放声效
                if (!vo.IsHideTask())//比如免费挑战的隐藏任务没有声音
                {
                    // The finish sound plays on every response state, failures included, as long
                    // as the config exists and the task is not hidden.
                    TMAudioManager.PlayCue2D(UnifiedConfig.SpecialPara.GetStringData(SpecialParamsID.TaskFinishSound), 1.0f);
                } 
            }
            // Negative states are failures. Failing to take an item and state -300 show specific
            // hints, the two bag-full states are ignored, and any other code gets the generic
            // error hint for this command.
            if (state < 0)
            {
                if ((int)TaskRespondState.RS_TAKESOMETHINGFAILED == state)// 领取道具失败,这种情况要在这里处理
                {
                    Super.HintMainText(Global.GetLang("STR_101439"), false, false);
                }
                else if (-300 == state)
                {
                    Super.HintMainText(string.Format(Global.GetLang("STR_101440"), taskName), false, false);
                }
                else if ((int)TaskRespondState.RS_STORAGEFULL == state)
                {
                    //由于道具背包满删掉的,不用处理
                }
                else if ((int)TaskRespondState.RS_EQUIPBAGFULL == state)
                {
                    //由于装备背包满删掉的,不用处理
                }
                else
                {
                    Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_COMPTASK, state);
                }
            }
            else
            {
                // Success path: the current task NPC display is updated before anything else.
                TaskNpcShowManager.Instance.ProcessShowCurTaskNpc(taskID, TaskUpdateType.CompleteTask);

                #region 完成引导后需要刷新npc状态
                // When the completed task matches the Task_ZhanMengAward setting, the award flag
                // is set to 1, creating ZMData first if it is null.
                if (taskID == UnifiedConfig.SpecialPara.GetIntData("Task_ZhanMengAward"))
                {
                    if (Global.Data.roleData.ZMData == null)
                        Global.Data.roleData.ZMData = new ZhanMengData();

                    Global.Data.roleData.ZMData.IsGetZhanMengAWard = 1;
                }
                #endregion

                #region 主线任务
                // 2014-3-8 因为传骑时方法在这就明确disable了操作，摄像机位置偏了。
                GameInstance.Game.GameScene.DisableInput = false;

                // Without config the success path stops here, after the NPC refresh and input
                // re-enable but before any class-specific or list handling.
                if (vo == null)
                {
                    Debug.LogError("CMD_SPR_COMPTASK TaskVO not found, taskID:" + taskID);
                    return;
                }

                // From this point vo is known to be non-null on the success path.
                if (vo.TaskClass == (int)TaskClasses.MainTask)
                {
                    // Main task completion records the ID, refreshes system unlocks and the role's
                    // main task ID, then broadcasts the ID and checks for newly opened systems.
                    Global.Data.roleData.CompletedMainTaskID = taskID;
                    SystemOpen.UpdateSystemOpenData(SystemHelpModes.CompTask);
                    TaskModule.UpdateRoleMainTaskId();

                    // 主线任务id不管怎样都广播下下，可能外面的task会用到【主线及副本主线任务】
                    UIEventCenter.Instance.Execute(EventType.CompleteMainTask, taskID);

                    //强插主线任务, 在该主线完成后做一次检测, 看 是否还有新出现的 功能开放
                    EraHotfixGameInterface.OnMainTaskComplete_CheckEarIsNewOpen(taskID, true);
                }
                else if (TaskClasses.CopyMainTask == (TaskClasses)vo.TaskClass)
                {
                    // 保存副本主线号，以备弹出属性提升预览界面时显示副本主线按钮，如果该值是0，则不显示副本主线按钮，否则显示
                    TaskModule.Instance.CompletedCopyMainTaskID = taskID;
                }
                else if (vo.TaskClass == (int)TaskClasses.ShengWangTask)
                {
                    // Completing task 50000 turns off the auto-run flag for ShengWang tasks.
                    if (taskID == 50000)
                    {
                        TaskModule.Instance.CurrentIsAutoRunShengWangTask = false;
                    }

                    // A completed photo-type target destroys the photo task sprite if one exists.
                    if (vo.TargetType1 == (int)TaskParam1.PaiZhao)
                    {
                        if (ObjectsManager.PaiZhaoTaskSprite != null)
                        {
                            ObjectsManager.PaiZhaoTaskSprite.Destroy();
                        }
                    }
                }
                #endregion
                // The share window opens only when the server set trigerShareAward above zero and
                // a share picture path is configured. It receives the flag, the path and the task
                // ID.
                if (scCompTask.trigerShareAward > 0 && vo != null && !string.IsNullOrEmpty(vo.SharePicPath))
                {
                    UIViewManager.Instance.OpenWindow(UIViewID.ShareView, true,
                        new object[] { scCompTask.trigerShareAward, vo.SharePicPath, vo.ID });
                }

                // 非子任务删除一整个类型的任务,子任务只是需要删除当前一个子任务并将状态还原为任务列表状态
                if (!vo.IsSubTask())
                {
                    if (vo.IsFirstDayGuideTask())
                    {
                        if (TaskModule.Instance.IsFinishAllFirstDayTask(taskID))
                        {
                            TaskModule.Instance.RefrfeshFinishAllFirstDayGuideTask();
                            TaskModule.Instance.CompleteTask(taskID, 2);
                        }
                        else
                        {
                            TaskModule.Instance.RefreshTask(taskID, -1, -1);
                        }
                    }
                    else
                    {
                       TaskModule.Instance.CompleteTask(taskID, 2);
                    }
                }
                else
                {
                    Debug.LogError("Execute(EventType.CompleteTask) " + taskID);
                    UIEventCenter.Instance.Execute(EventType.CompleteTask, taskID);
                }

                #region 分支任务
                if (vo.IsFenZhiChooseTask())
                {
                    // For a branch-choice task, taskParam is treated as the chosen task ID. The
                    // NPC is clicked automatically only if that task's SourceNPC equals npcID
                    // minus 2130706432, the reverse of the sprite key offset. For example, npcID
                    // 2130706532 matches SourceNPC 100.
                    TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(taskParam);
                    if (taskVo != null && taskVo.SourceNPC == (npcID - 2130706432))
                    {
                        // CurDongingTask is set before the click so the chosen branch is current
                        // when the NPC interaction starts.
                        CurDongingTask = taskParam;
                        GameInstance.Game.SpriteClickOnNPC(Global.Data.roleData.MapCode, npcID, taskVo.SourceNPC, taskParam);
                    }
                }
                #endregion

                // Dumps role attributes through the GM utility, tagged as a task completion.
                GMUtils.GetInstance().OutRoleAttributeToFile(GMRoleAttributeTriggerReason.CompleteTask);

                // Closes the guide that leads from the ShiLi task to the main task once that
                // linked task is completed.
                if (TaskModule.Instance.ShiLiRenWuChangToMainTaskId == taskID)
                {
                    GameNoviceGuideHotfixGameInterface.CloseTriggerShiLiToMainTaskGroupGuide();
                }

                // Refreshes the interaction UI with true, where the progress handler passes false.
                InterActionManager.RefreshUI(true, false);

                // GM test gates: CopyMainTask uses OnTestCompCopyMainTask, MonthTask has no gate,
                // and every other class uses OnTestCompMainTask. A true result returns before the
                // plot trigger and the ride check.
                if (TaskClasses.CopyMainTask == (TaskClasses)vo.TaskClass || TaskClasses.MonthTask == (TaskClasses)vo.TaskClass)
                {
                    if (TaskClasses.CopyMainTask == (TaskClasses)vo.TaskClass)
                    {
                        if (GMUtils.GetInstance().OnTestCompCopyMainTask(taskID))
                        {
                            return;
                        }
                    }
                }
                else
                {
                    if (GMUtils.GetInstance().OnTestCompMainTask(taskID))
                    {
                        return;
                    }
                }
                Debug.LogWarning("TriggerTaskPlot5 | " + taskID);
                // Triggers the completion plot for the NPC that took the task, in CompTask mode.
                ModuleManager.Instance.GetUILogic<GameGuideModule>().TriggerTaskPlot(npcID, SystemHelpModes.CompTask, taskID, null);

                // Sends a ride request only if the leader is not guarding and is on the ground,
                // the task matches the MainTask_GetOnRide setting, and the role has ride data with
                // a horse ID above zero.
                if (!mGameScene.Leader.IsGuarding 
                    && mGameScene.Leader.RoleAction.IsOnGround
                    && taskID == UnifiedConfig.SpecialPara.GetIntData("MainTask_GetOnRide")
                    && Global.Data.roleData.rideData != null && Global.Data.roleData.rideData.useHorseId > 0)
                {
                    ZuoQiHotfixInterface.Send_Ride((int)ERideState.EvidenceGetRid);
                }
            }
        }


        /// <summary>
        /// 消息：协力任务通知
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_GUIDE_TASK_NOTIFY)]
        public void CMD_SPR_GUIDE_TASK_NOTIFYRespond(SocketConnectEventArgs e)
        {
            // Three gates must pass: the player is in a team, is not its leader, and the leader is
            // in follow state. Otherwise the message is ignored before it is decoded.
            if (!TeamHotfixGameInterface.IsHasTeam())
            {
                return;
            }

            //此数据是队长设定的优先级高于普通队员的优先级
            if (TeamHotfixGameInterface.IsMeLeader())
            {
                return;
            }

            //如果队长的跟随状态不是协力任务， 队员无需此跟随模式了
            if (!TeamHotfixGameInterface.GetLeaderIsInFollowState())
            {
                return;
            }

            // Operate 1 closes every UI layer except the HUD, the HUD menu and network dialogs,
            // unless the task ID equals the GuideTask_Close setting.
            SCTeamGuideTaskOperate rsp = DataHelperEx.BytesToObject<SCTeamGuideTaskOperate>(e.bytesData, 0, e.bytesData.Length);
            if (rsp.operate == 1)
            {
                int guideTaskCloseid = UnifiedConfig.SpecialPara.GetIntData("GuideTask_Close");
                if (rsp.taskid == guideTaskCloseid)
                {
                    return;
                }
                //关闭所有
                List<LayerTypeEnum> ExceptLayers = new List<LayerTypeEnum>();
                ExceptLayers.Add(LayerTypeEnum.GameHUD);
                ExceptLayers.Add(LayerTypeEnum.GameHUDMenu);
                ExceptLayers.Add(LayerTypeEnum.NetworkDialog);

                UIViewManager.Instance.CloseAllLayerExcept(ExceptLayers);
            }
            else
            {
                // For any other operate value sent by another role, if the task is in this
                // player's list it becomes the current task. The NPC entrance view is then shown
                // in Normal-mode maps in every case.
                if (Global.Data.roleData.TaskDataList != null && !(Global.Data.RoleID == rsp.roleId))
                {
                    int index = Global.Data.roleData.TaskDataList.FindIndex((TaskData s) => s.TaskID == rsp.taskid);
                    if (index >= 0)
                    {
                        TaskVO vo = FlatBufferVO<TaskVO>.Instance.GetData(rsp.taskid);

                        int currDoingTaskID = GameInstance.LocalData.CurrDoTaskId;
                        GameInstance.LocalData.CurrDoTaskId = rsp.taskid;
                    }
                }

                // 显示任务
                if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.Normal)
                {
                    Global.ShowUI(UIViewID.NPCEntranceActivityUIVIew, false, null, rsp.taskid);
                }
            }
        }

        /// <summary>
        /// 消息：获取npc上的任务列表
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_NPCSTATELIST)]
        public void NPCSTATELISTRespond(SocketConnectEventArgs e)
        {
            byte[] cmdBody = e.bytesData;
            // The decoded list replaces the stored one even when it is null. Each entry's NPCID
            // gets the 2130706432 offset to form the sprite key, and false is passed where the
            // single-update handler passes true.
            List<NPCTaskState> npcStateList = Server.Tools.DataHelper.BytesToObject<List<NPCTaskState>>(cmdBody, 0, cmdBody.Length);
            Global.Data.roleData.NPCTaskStateList = npcStateList;
            if (npcStateList != null)
            {
                for (int i = 0; i < npcStateList.Count; i++)
                {
                    GameScene.ServerUpdateNPCTaskState(2130706432L + npcStateList[i].NPCID, npcStateList[i].TaskState, false);
                }
            }
        }

        /// <summary>
        /// 消息：更新npc任务状态
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_UPDATENPCSTATE)]
        public void UPDATENPCSTATERespond(SocketConnectEventArgs e)
        {
            // A null decode is logged and ignored.
            UpdateNpcState cmd = DataHelperEx.BytesToObject<UpdateNpcState>(e.bytesData, 0,
                e.bytesData.Length);

            if (cmd == null)
            {
                Debug.LogError("UpdateNpcState is Null");
                return;
            }
            // cmd.npcID is passed as it is, without the offset the list handler adds.
            GameScene.ServerUpdateNPCTaskState(cmd.npcID, cmd.state, true);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_TASK_ZHIXIAN_FINISH_LIST)]
        public void CMD_TASK_ZHIXIAN_FINISH_LIST(SocketConnectEventArgs e)
        {
            byte[] cmdBody = e.bytesData;
            SCNpcZhiXianFinishData data = DataHelper.BytesToObject<SCNpcZhiXianFinishData>(cmdBody, 0, cmdBody.Length);
            
            if (data != null)
            {
                // An errorCode of 1 stores the branch-line data, and any other code shows an error
                // hint. The NPC dialog logic below runs in both cases.
                if(data.errorCode == 1)
                {
                    TaskModule.Instance.NpcBranchLineData = data;
                }
                else
                {
                    Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_TASK_ZHIXIAN_FINISH_LIST, data.errorCode);
                }

                int npcID = data.npcId;
                long npcRealId = 2130706432L + npcID;
                GameGuideModule gameGuideModule = ModuleManager.Instance.GetUILogic<GameGuideModule>();
                // A pending transfer target NPC takes priority: the ID is reset to 0 and the
                // transfer dialog opens instead of the normal NPC menu.
                if (GameInstance.LocalData.TransferTargetNpcID != 0 && npcID == GameInstance.LocalData.TransferTargetNpcID)
                {
                    GameInstance.LocalData.TransferTargetNpcID = 0;
                    TransferCareerModuleHotfixGameInterface.ShowTransferNpcDialog(npcID);
                }
                else if (!gameGuideModule.IsOpened)
                {
                    // When the guide module is not open, input is re-enabled, free chat is set and
                    // both the task list and the service list are filled for this NPC.
                    GameInstance.Game.GameScene.DisableInput = false;
                    NpcBehiviorLogic.IsFreeChat = true;
                    gameGuideModule.GetTaskServerList(npcID, out gameGuideModule.TaskList);
                    gameGuideModule.GetNorlmalServerList(npcID, out gameGuideModule.ServiceList);
                    // With exactly one task and no services, the task is clicked directly. If that
                    // task is DailyTask.EndTask, the click goes to its TargetNPC1 instead, with
                    // the key rebuilt from the new ID.
                    if(gameGuideModule.ServiceList.Count == 0 && gameGuideModule.TaskList.Count == 1)
                    {
                        if(gameGuideModule.TaskList[0].taskVo.ID == DailyTask.EndTask)
                        {
                            npcID = gameGuideModule.TaskList[0].taskVo.TargetNPC1;
                            npcRealId = 2130706432L + npcID;
                        }
                        GameGuideUIView.OnClickServer(ServerListType.Task, gameGuideModule.TaskList[0].taskVo, npcRealId, npcID);
                    }
                    else
                    {
                        ActivityVO _curactivityVo = ActivityVO.GetActivityVOByNpcID(npcID);
                        // One service whose NPC belongs to activity 21 is clicked directly; every
                        // other combination opens the NPC talk view.
                        if (gameGuideModule.ServiceList.Count == 1 && _curactivityVo != null && _curactivityVo.ID == 21)
                        {
                            GameGuideUIView.OnClickServer(ServerListType.Server, gameGuideModule.ServiceList[0], npcRealId, npcID);
                        }
                        else
                        {
                            gameGuideModule.ShowNPCTalk(npcRealId, npcID);
                        }
                    }
                }
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_NEWNPC)]
        public void NEWNPCRespond(SocketConnectEventArgs e)
        {
            byte[] cmdBody = e.bytesData;
            NPCRole newNpcRole = DataHelper.BytesToObject<NPCRole>(cmdBody, 0, cmdBody.Length);
            // A decoded NPC is handed to the scene; a null result is ignored.
            if (newNpcRole != null)
                mGameScene.ServerNewNPC(newNpcRole);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_YITIAOLONG_TASK_TAKE_AWARD)]
        public void CMD_SPR_YITIAOLONG_TASK_TAKE_AWARD(SocketConnectEventArgs e)
        {
            byte[] cmdBody = e.bytesData;
            SCTaskYiTiaoLongTaskAward result = DataHelper.BytesToObject<SCTaskYiTiaoLongTaskAward>(cmdBody, 0, cmdBody.Length);
            if(result == null)
            {
                return;
            }
            // A negative error shows a hint. Otherwise the award flag is true only when state
            // equals 1.
            if(result.error < 0)
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_YITIAOLONG_TASK_TAKE_AWARD, result.error);
            }
            else
            {
                TaskModule.Instance.HasGetYitiaolongAward = result.state == 1;
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SYSTEMOPEN_ZHIXIANTASK_LIST)]
        public void CMD_SYSTEMOPEN_ZHIXIANTASK_LISTRespond(SocketConnectEventArgs e)
        {
            byte[] cmdBody = e.bytesData;
            SCSystemOpenTaskIdList result = DataHelper.BytesToObject<SCSystemOpenTaskIdList>(cmdBody, 0, cmdBody.Length);
            if (result == null)
            {
                return;
            }

            // Replaces the whole completed list, which may set it to null, then checks unlocks and
            // broadcasts one refresh event for all listed tasks.
            Global.Data.CompleteZhiXianTask = result.taskIDs;
            SystemOpen.CheckZhiXianTaskGongNengIsOpened();

            // 一串任务id，触发全部显示/隐藏操作
            UIEventCenter.Instance.Execute(EventType.RefreshSystemOpenZhiXianTaskList);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SYSTEMOPEN_ZHIXIANTASK)]
        public void CMD_SYSTEMOPEN_ZHIXIANTASKRespond(SocketConnectEventArgs e)
        {
            byte[] cmdBody = e.bytesData;
            SCSystemOpenTaskId result = DataHelper.BytesToObject<SCSystemOpenTaskId>(cmdBody, 0, cmdBody.Length);
            if (result == null)
            {
                return;
            }

            // Adds a single completed task, creating the list if it is null and skipping the ID if
            // it is already there, then updates unlocks for that one task.
            if (Global.Data.CompleteZhiXianTask == null)
                Global.Data.CompleteZhiXianTask = new List<int>();

            if (!Global.Data.CompleteZhiXianTask.Contains(result.taskID))
                Global.Data.CompleteZhiXianTask.Add(result.taskID);

            // 单个任务操作
            SystemOpen.UpdateSystemOpenDataForZhiXianTask(result.taskID);
        }

        /// <summary>
        /// 领取声望任务奖励
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_TAKE_PKPOINT_TASK)]
        public void TAKE_PKPOINT_TASKRespond(SocketConnectEventArgs e)
        {
            byte[] cmdBody = e.bytesData;
            SCTakePKPointTask result = DataHelper.BytesToObject<SCTakePKPointTask>(cmdBody, 0, cmdBody.Length);
            if (result == null)
            {
                return;
            }
            // Only a nonzero error is reported; success changes no state here.
            if (result.ErrorCode != 0)
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_TAKE_PKPOINT_TASK, result.ErrorCode);
            }
        }


        #endregion



        /// <summary>
        /// Static lookup from login error codes to message key strings; -1 and -100 both map to
        /// TokenExpired.
        /// </summary>
        public static Dictionary<int, string> LoginOnErrorCodeMsg = new Dictionary<int, string>()
        {
            {-3 , "ProtocolVersionIncompatible"},      //版本不匹配
            {-1 , "TokenExpired"},                     //TOKEN过期
            {-2 , "ReconnectIn2Sec"},                  //2秒后重试
            {-5 , "ReconnectIn5Sec"},                  //5秒后重试
            {-10 , "ForbidenByGM"},                    //账号被封禁
            {-12 , "InvalidInKuaFu"},                  //跨服不匹配
            {-20 , "CheatAccelerate"},                 //加速外挂
            {-30, "SecondPwdUnverified"},             //二级密码未认证
            {-40, "WaitSyncKuaFuTime"},               //等待同步跨服时间
            {-50, "Cheat"},                            //外挂
            {-60, "BackLogin"},                        //后台登陆锁定
            {-70, "AbnormalBehavior"},                 //异常行为
            {-80, "AbnormalTrade"},                    //异常交易
            {-90, "ServerMaintain" },                   //服务器维护中
            {-100,"TokenExpired"}                     //账户过期，要重新登录
        };

        /// <summary>
        /// Static lookup for game-init response codes; 0 maps to NullRespond and -11009 to
        /// SensitiveOperation.
        /// </summary>
        public static Dictionary<int, string> InitGameErrorCodeMsg = new Dictionary<int, string>()
        {
            {0 , "NullRespond"},                       //空的消息体
            {-1 , "DatabaseFailed"},                   //连数据库失败
            {-2 , "InitAccountFailed"},                //初始化角色数据失败
            {-4,  "ReconnectIn2Sec" },                 //2秒后重试
            {-10 , "ForbidenByGM"},                    //账号被封禁
            {-12 , "NotAllowEnterScene"},              //不允许进游戏  
            {-20, "PermenentForbidden"},              //永久封号
            {-50, "FobiddenForSecs"},                 //封号,x秒后解除
            {-60, "TokenExpired"},                    //token过期
            {-80, "AlreadyLogin"},                    //已经登陆过了
            {-101, "InitRoleDataFailed"},            //初始化数据失败
            {-11009, "SensitiveOperation"},          //敏感操作:{0}，请{1}分钟后再尝试
            {-1010, "AddictionForbidden"},           //防沉迷，无法进入
        
        };

        /// <summary>
        /// Static lookup for the second login step's codes; -11009 maps to a different key than in
        /// the init table.
        /// </summary>
        public static Dictionary<int, string> LoginOn2ErrorCodeMsg = new Dictionary<int, string>()
        {
            {-2 , "ProtocolVersionIncompatible"},       //版本不匹配
            {-100 , "TimeMismatch"},                    //跨服时间超出
            {-101 , "ServerConnectionFull"},            //跨服人数满，无法登陆
            {-11005, "ConnectionDisabled"},             //禁止登陆
            {-11008, "ErrorZoneID"},                    //登陆错误的分区
            {-11009, "LoginMessageText1"},
        };
    }
}
