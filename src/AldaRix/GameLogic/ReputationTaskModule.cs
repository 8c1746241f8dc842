/*
 * Runs the client side of the daily prestige task. It maps NPCs to camps from the DayPrestigeNpcVO
 * config and picks a camp's NPC for the player's level. It gates the NPC window and taking the
 * task on the feature switch and on the counters in Global.Data.roleData.dailyPrestigeData. A take
 * request goes out through SEND_CMD_SPR_DAILYPRESTIGE_TASK_RESET, and the static network callbacks
 * write the server's counters back into that shared role data, but only while the module instance
 * from ModuleManager is open. The callbacks then refresh, sort or remove the task in TaskModule,
 * and after a successful take a one-second timer resumes the task run.
 */
using System;
using System.Collections.Generic;
using Server.Data;
using AldaRix.Network;
using AldaRix.GameFramework;
using ProtoBuf;
using AldaRix.GameData;


namespace AldaRix.GameLogic
{
    /// <summary>
    /// The static network handlers below reach the live instance through
    /// ModuleManager.Instance.GetUILogic, and skip instance work when it is missing or not opened.
    /// </summary>
    public class ReputationTaskModule : LogicModuleBase
    {
        /// <summary>
        /// Backing field for SelectedCampId; -1 means no camp has been chosen.
        /// </summary>
        public int selectedCampId = -1;
        public int SelectedCampId
        {
            get
            {
                return selectedCampId ;
            }
            set
            {
                selectedCampId = value ;
            }
        }
         
        public Dictionary<int, int> CurDailyPrestigeCampData = new Dictionary<int, int>();
        /// <summary>
        /// Filled by InitConfig with npc id to camp id; if an npc id repeats, the camp of its last
        /// pair wins.
        /// </summary>
        public Dictionary<int, int> m_NpcId2CampId = new Dictionary<int, int>();

        /// <summary>
        /// Opening does no extra work; the NPC map is already built in the constructor.
        /// </summary>
        protected internal override void InternalOpen(params object[] argument) 
        { 

        }

        public ReputationTaskModule()
        {
            // The NPC-to-camp map is built once here and is not rebuilt when the module opens.
            InitConfig();
        }
       
        protected override void InternalClose()
        {
            // Closing drops any pending resume timer, so its tick cannot call into TaskModule
            // afterwards.
            StopTimer();
        }

        public void InitConfig()
        {
            int level = Global.Data.roleData.Level;
            // Only the first dictionary entry is read, so the map holds that one entry's pairs
            // whatever the player's level; an empty table leaves the map empty.
            Dictionary<int, DayPrestigeNpcVO>.Enumerator itr = ConfigVO<DayPrestigeNpcVO>.Instance.GetData().GetEnumerator();           
           if (itr.MoveNext())
           {
               for (int i = 0; i < itr.Current.Value.campNpcPairList.Count; i++) 
               {
                   DaylyPrestigeNpcData data = itr.Current.Value.campNpcPairList[i];
                   m_NpcId2CampId[data.npcId] = data.campId;
               }

           }
         
        }

        public int GetTargetNpcId(int _campId)
        {
            int level = Global.Data.roleData.Level;
            List<DayPrestigeNpcVO> _dayPrestigeNpcList = ConfigVO<DayPrestigeNpcVO>.Instance.GetDataList();
            if (_dayPrestigeNpcList == null)
            {
                return -1;
            }

            // Entries act as level thresholds in ascending ID order. A level at or above the last
            // ID uses the last entry; otherwise the entry with ID <= level < next ID is used. With
            // IDs 1, 30, 60, level 45 picks the 30 entry, level 75 picks the 60 entry, and level 0
            // falls through to -1.
            if (level >= _dayPrestigeNpcList[(_dayPrestigeNpcList.Count - 1)].ID)
            {
                return _GetTargetNpcId(_campId, _dayPrestigeNpcList[(_dayPrestigeNpcList.Count - 1)]);
            }
             
            for (int i = 0; (i < _dayPrestigeNpcList.Count - 1); i++) 
            {
                if (_dayPrestigeNpcList[i].ID <= level && _dayPrestigeNpcList[i + 1].ID > level)
                {
                    return _GetTargetNpcId(_campId, _dayPrestigeNpcList[i]);
                }               
            }
            return -1; 
        }

        public int _GetTargetNpcId(int _campId, DayPrestigeNpcVO _vo)
        {
            int _npcId = -1;
            // Camp ids are 1-based positions in campNpcPairList: camp 1 reads index 0, and camp 3
            // reads index 2.
            int data_campId = _campId - 1;
            _npcId = _vo.campNpcPairList[data_campId].npcId;
            return _npcId;
        }
        
        public bool OpenReputationNpcView(int _npcId)
        {
            // The window opens, with the NPC id as its parameter, only when the DailyShengWang
            // feature is open.
            if (SystemOpen.IsGongNengOpend(SystemOpenID.DailyShengWang, true, false, false))
            {
                UIViewManager.Instance.OpenWindow(UIViewID.ReputationNpc, true, _npcId);
                return true;
            }
            else
            {
                // When the window does not open, scene input is re-enabled so it is not left
                // blocked.
                GameInstance.Game.GameScene.DisableInput = false;
                return false ;
            }            
        }

        /// <summary>
        /// Decides whether the NPC window may offer a new daily task; otherwise it closes the
        /// window and shows a tip or resumes the running task. With a total of 10 from
        /// SpecialParamsID.Complete: progress 0 with resets 0 shows a tip and returns false;
        /// progress 10 shows a tip and returns false; progress 4 resumes the existing task and
        /// returns false; progress 0 with resets left returns true.
        /// </summary>
        public bool IsCanDailyTask()
        {
            DailyPrestigeData daliypPrestigeData = Global.Data.roleData.dailyPrestigeData;
            if (daliypPrestigeData != null)
            {
                int _prestigeTaskProgress = daliypPrestigeData.taskprogress;

                int _dailyTaskResetTimes = daliypPrestigeData.resettimes;
                if (_prestigeTaskProgress == 0 && _dailyTaskResetTimes == 0)
                {
                    Super.ShowTextTipMessage(Global.GetLang("STR_102119"), false);
                    UIViewManager.Instance.CloseWindow(UIViewID.ReputationNpc);
                    return false;
                }
                else
                {
                    int _TotalRefreshPrestigeTask = UnifiedConfig.SpecialPara.GetIntData(SpecialParamsID.Complete);

                    if (_prestigeTaskProgress == _TotalRefreshPrestigeTask)
                    {
                        Super.ShowTextTipMessage(Global.GetLang("STR_111082"), false);
                        UIViewManager.Instance.CloseWindow(UIViewID.ReputationNpc);
                        return false;
                    }
                    else if (_prestigeTaskProgress > 0 && _prestigeTaskProgress < _TotalRefreshPrestigeTask)
                    {
                        UIViewManager.Instance.CloseWindow(UIViewID.ReputationNpc);
                        // If TaskModule holds no daily prestige task, only the window closes and
                        // nothing is resumed.
                        BaseTask task = TaskModule.Instance.GetTask(TaskClasses.DailyShengWangTask, -1);

                        if (task != null)
                        {
                            TaskModule.Instance.ContinueRunDailyShengWangTask();
                            TaskModule.Instance.AutoDoDailyShengWangTask(task.TaskId);
                        }
                        
                        return false;
                    }

                    return true;
                }              
            }
            else
            {
                // Missing prestige data is logged, but it does not block the task offer.
                ZalbeRia.Debug.LogError("声望数据为空！！", false, false);
                return true ;
            }  
        }

        /// <summary>
        /// Requires resets left. If a daily prestige task already exists, the daily task UI must
        /// also be open, or a hint is shown and false returned.
        /// </summary>
        public bool CanReceiveTask()
        {
            if (Global.Data.roleData.dailyPrestigeData.resettimes > 0)
            {
                BaseTask task = TaskModule.Instance.GetTask(TaskClasses.DailyShengWangTask, -1);

                if (task != null)
                {
                    if (!TaskModule.IsOpenDailyTaskUI())
                    {
                        Super.HintMainText(Global.GetLang("STR_102118"), false, false);
                        return false;
                    }
                }

                return true;

            }
            else
            {
                Super.HintMainText(Global.GetLang("STR_102119"), false, false);
                return false;
            }
        }
       
        #region  /// 接受声望日常任务


        /// 接受声望任务
        public void RECEIVE_CMD_SPR_DAILYPRESTIGE_TASK_RESET(int _count,int _progress)
        {
            // Called by the static take-response handler with the server's counters; the timer
            // then resumes the task run after its countdown.
            Global.Data.roleData.dailyPrestigeData.resettimes = _count;
            Global.Data.roleData.dailyPrestigeData.taskprogress = _progress;
            StartTimer();
        }


        /// <summary>
        /// Ticks left before the resume fires. StartTimer does not reset it to TIME_MAX, so only
        /// the first countdown takes two ticks (1, 0, -1). After that it stays at 0, and each later
        /// timer fires on its first tick.
        /// </summary>
        public int timeCount = TIME_MAX;
        public DispatcherTimer _Timer = null;
        public const int TIME_MAX = 1;

        public void StartTimer()
        {
            // Any running timer is stopped and replaced, so at most one timer and one tick handler
            // exist at a time.
            if (_Timer != null)
            {
                StopTimer();
                _Timer = null;
            }

            if (_Timer == null)
            {
                _Timer = new DispatcherTimer("ReputationTaskModule_Timer");
                _Timer.IntervalSeconds = 1.0f;
                _Timer.Tick = new DispatcherTimerEventHandler(TaskTimer_Tick);
                _Timer.Start();

            }
        }

        public void TaskTimer_Tick(object sender, EventArgs e)
        {
            // The resume fires once the count drops below zero. The count is clamped back to 0 and
            // the timer stopped first, so each timer resumes only once.
            timeCount--;
            if (timeCount < 0)
            {
                timeCount = 0;
                StopTimer();
                TaskModule.Instance.ContinueRunDailyShengWangTask();
            } 
        }

        public void StopTimer()
        {
            if (_Timer == null)
            {
                return;
            }

            // After disposal, Tick is cleared and the field nulled. The null check above lets
            // InternalClose and StartTimer call this when no timer runs.
            _Timer.Dispose();
            _Timer.Tick = null;
            _Timer = null;
        }

        /// <summary>
        /// 发起自动接取任务请求
        /// </summary>
        public void SEND_CMD_SPR_DAILYPRESTIGE_TASK_RESET()
        {
            // The request carries only the role id; the reply arrives in the
            // CMD_SPR_DAILYPRESTIGE_TASK_RESET handler below.
            Server.Data.DailyPrestigeTaskResetReq req = new Server.Data.DailyPrestigeTaskResetReq();
            req.roleId = Global.Data.RoleID;

            byte[] bytesData = Server.Tools.DataHelper.ObjectToBytes<Server.Data.DailyPrestigeTaskResetReq>(req);
            // The serialized body is wrapped in a pooled outgoing packet tagged with the same
            // command id the reply handler is registered for.
            TCPOutPacket outPacket = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool,
                bytesData, 0, bytesData.Length, (int)TCPGameServerCmds.CMD_SPR_DAILYPRESTIGE_TASK_RESET);
            GameInstance.Game.GameClient.SendData(outPacket);
        }

        /// <summary>
        /// 自动接取任务返回
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_DAILYPRESTIGE_TASK_RESET)]
        public static void CMD_SPR_DAILYPRESTIGE_TASK_RESET(SocketConnectEventArgs e)
        {
            // A body that does not deserialize is logged and ignored, with no state change.
            DailyPrestigeTaskResetRsp rsp = DataHelperEx.BytesToObject<DailyPrestigeTaskResetRsp>(e.bytesData, 0, e.bytesData.Length);

            if (rsp == null)
            {
                ZalbeRia.Debug.LogError("DailyPrestigeTaskResetRsp is Null", false, false);
                return;
            }

            int err = rsp.errCode;
            if (err == (int)TCPResultCode.RESULT_OK)
            {
                int _NewPrestigeTaskRefreshCuount = rsp.resetTime;
                int _UpdatePrestigetaskProgress = rsp.takeProGress;
                Super.HintMainText("Prestige_Gain", false, false);
                // Counters and timer update only when the module is open. Otherwise the role data
                // keeps its old values, while the task is still refreshed and the NPC window
                // closed.
                ReputationTaskModule module = ModuleManager.Instance.GetUILogic<ReputationTaskModule>();
                if (module != null && module.IsOpened)
                {
                    module.RECEIVE_CMD_SPR_DAILYPRESTIGE_TASK_RESET(_NewPrestigeTaskRefreshCuount, _UpdatePrestigetaskProgress);
                }

                BaseTask task = TaskModule.Instance.GetTask(TaskClasses.DailyShengWangTask, -1);
                if (task != null)
                {
                    TaskModule.Instance.RefreshTask(task.TaskId, -1, -1);                  

                }
                UIViewManager.Instance.CloseWindow(UIViewID.ReputationNpc);
                
            }
            else
            {
                // A non-OK code only shows the shared error hint for this command.
                Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_DAILYPRESTIGE_TASK_RESET, err);
            }        
        }

        /// <summary>
        /// 生成日常日常任务刷新次数
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_DAILYPRESTIGE_TIMES_RESET)]
        public static void CMD_SPR_DAILYPRESTIGE_TIMES_RESET(SocketConnectEventArgs e)
        {
            DailyPrestigeTimeResetRsp rsp = DataHelperEx.BytesToObject<DailyPrestigeTimeResetRsp>(e.bytesData, 0, e.bytesData.Length);

            if (rsp == null)
            {
                ZalbeRia.Debug.LogError("DailyPrestigeTimeResetRsp is Null", false, false);
                return;
            }

            // err takes rsp.resetTimes and is stored as resettimes only while the module is open;
            // the task refresh below runs either way.
            int err = rsp.resetTimes;
            ReputationTaskModule module = ModuleManager.Instance.GetUILogic<ReputationTaskModule>();
            if (module != null && module.IsOpened)
            {
                Global.Data.roleData.dailyPrestigeData.resettimes = err;
            }

            BaseTask task = TaskModule.Instance.GetTask(TaskClasses.DailyShengWangTask, -1);
            if (task != null)
            {
                TaskModule.Instance.RefreshTask(task.TaskId, -1, -1);

            }

        }



        /// <summary>
        /// 声望任务进度     RECEIVE
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_DAILYPRESTIGE_TASK_PROGRESS)]
        public static void CMD_SPR_DAILYPRESTIGE_TASK_PROGRESS(SocketConnectEventArgs e)
        {
            DailyPrestigeTaskProgress rsp = DataHelperEx.BytesToObject<DailyPrestigeTaskProgress>(e.bytesData, 0, e.bytesData.Length);

            if (rsp == null)
            {
                 ZalbeRia.Debug.LogError("DailyPrestigeTaskProgress is Null", false, false);
                return;
            }

            // err takes rsp.taskProgress and is stored only while the module is open.
            int err = rsp.taskProgress;
            ReputationTaskModule module = ModuleManager.Instance.GetUILogic<ReputationTaskModule>();
            if (module != null && module.IsOpened)
            {
                Global.Data.roleData.dailyPrestigeData.taskprogress = err;
            }
            
          
            // Reads the shared role data, which still holds the old progress if the module was not
            // open above. When both counters are zero, the daily prestige task is removed from the
            // role's task list and from TaskModule, and CompleteTask is raised with its id.
            if (Global.Data.roleData.dailyPrestigeData.resettimes == 0 && Global.Data.roleData.dailyPrestigeData.taskprogress == 0)
            {
                TaskData taskData = LeaderTaskDataHelper.GetTaskDataByTaskType((int)TaskTypes.DailyRepute);

                if (taskData != null)
                {
                    Global.Data.roleData.TaskDataList.Remove(taskData);
                    TaskModule.Instance.RemoveTask(TaskClasses.DailyShengWangTask, taskData.TaskID, false);
                    UIEventCenter.Instance.Execute(EventType.CompleteTask, taskData.TaskID);
                }
            }
            else
            {

                BaseTask task = TaskModule.Instance.GetTask(TaskClasses.DailyShengWangTask, -1);
                if (task != null)
                {
                    TaskModule.Instance.RefreshTask(task.TaskId, -1, -1);

                    // Tasks are re-sorted only while progress is positive.
                    if (Global.Data.roleData.dailyPrestigeData.taskprogress > 0)
                    {
                        TaskModule.Instance.SortTask();
                       
                    }

                }
            }            
        }
        #endregion
    }

}
