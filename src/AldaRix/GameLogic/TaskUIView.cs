/*
 * Drives the small on-screen task list: it builds one item view per displayable task, hands the
 * views to a scrolling list, and shows, collapses or runs them in response to clicks, task events
 * and the leader's movement. LoadTaskScroll rebuilds the shown views from TaskModule's task list,
 * recycles old views through a cache, and indexes them by task class and ID so that event handlers
 * can reach a single view. Clicks go through OnClickTaskView, which starts a timer that pauses the
 * movement-based show/hide done each frame from OnUpdate. The isCanRunAllShow and isCanRunAllHide
 * flags on TaskModule let that per-frame logic run each show or hide pass once until the opposite
 * pass runs.
 */
using ZalbeRia;
using Server.Data;
using System;
using System.Collections.Generic;
using AldaRix.Audio;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.GameData;

using PELLAREX;

namespace AldaRix.GameLogic
{
	public class TaskUIView : UIView
	{
		#region 初始化部分
		public const string TASK_UI_PATH_FILENAME = "/Game/UI/MainUI/TaskMiniUI";	//任务|活动大厅界面路径

		public PELLAREX.CanvasPanel mTaskPanel;            //任务显示界面
        public PELLAREX.CanvasPanel CanvasPanel_0;
        public PELLAREX.ListView m_TaskScrollList;
        public PELLAREX.PrefabWidget mTaskFinishWindow;
		/// <summary>
		/// Seconds a clicked entry shows its countdown; OnOpen recomputes it from
		/// TasklistFightRecover, e.g. 5000 gives 5.
		/// </summary>
		public float SHOW_TIME = 5f;
		/// <summary>
		/// Time.milliseconds deadline at which OnUpdate retries the current tree or gather task; 0
		/// means no retry is pending.
		/// </summary>
		public int mReDoTaskTime = 0;
		public TaskItemView	mCurClickItem = null;

		/// <summary>
		/// Order matches the scroll entries: entry i is bound to element i - 1.
		/// </summary>
		public List<TaskItemView> listCurrentShowAllItemView = new List<TaskItemView>();                        //本UI加载的所有Task显示item
        /// <summary>
        /// Lookup by task class, then task ID, rebuilt together with listCurrentShowAllItemView in
        /// LoadTaskScroll; the refresh handlers use it to reach one view without scanning the list.
        /// </summary>
        public Dictionary<TaskClasses, Dictionary<int, TaskItemView> > m_MainTaskCellList = new Dictionary<TaskClasses, Dictionary<int, TaskItemView> >();
        /// <summary>
        /// Views released by ReleaseAllItemView wait here, and GetTaskMiniItemView reuses them
        /// last-in first-out, so a rebuild does not allocate a new view for every task.
        /// </summary>
        private List<TaskItemView> listCacheItemView = new List<TaskItemView>();

        /// <summary>
        /// True while the whole list is expanded; when false and the auto-collapse setting is on,
        /// generated and refreshed entries are force-hidden unless they are the current or a forced
        /// task.
        /// </summary>
        public bool allItemAnIsShow = false;
        public TaskModule module;
        /// <summary>
        /// Config value; a positive value turns on the movement-based show/hide, and divided by
        /// 1000 it is the standing total needed before the list expands again.
        /// </summary>
        public int Taskliststandout;
        /// <summary>
        /// Config value converted to seconds for SHOW_TIME and for the click timer delay; OnOpen
        /// replaces zero or negative values with 5000.
        /// </summary>
        public int TasklistFightRecover;
        /// <summary>
        /// True between startClickTaskTimer and stopClickTaskTimer; while it is set,
        /// UpdateItemStateByConfig leaves the list as the click arranged it.
        /// </summary>
        public bool clickTaskTimerIsRun;
        public DispatcherTimer autoFightClickTaskTimer;

        public bool AllItemAnIsShow
        {
            get
            {
                return allItemAnIsShow;
            }
        }

        /// <summary>
        /// Order matters: widgets are looked up right after LoadUI because the later steps use
        /// them, and InitTaskScroll installs the entry callback before LoadTaskScroll gives the
        /// list its entry count.
        /// </summary>
        protected internal override void OnOpen(params object[] parameters)
		{
			mMainWindow = LoadUI(GetUIPath(), true);

            CanvasPanel_0 = mMainWindow.GetWidgetByName("CanvasPanel_0") as PELLAREX.CanvasPanel;
            mTaskPanel = mMainWindow.GetWidgetByName("CanvasPanel_Task") as PELLAREX.CanvasPanel;
            m_TaskScrollList = mMainWindow.GetWidgetByName("scroll_maintaskcell") as PELLAREX.ListView;
            mTaskFinishWindow = mMainWindow.GetWidgetByName("MissionAccomplished_UMG") as PELLAREX.PrefabWidget;
            // The completion banner starts hidden; OnCompleteResponeTask shows it.
            mTaskFinishWindow.Visibility = PELLAREX.UIVisibility.Hidden;

            module = TaskModule.Instance;
            if (module.IsShowFuBenTask())
            {
                allItemAnIsShow = true;
            }
            else
            {
                allItemAnIsShow = true;
            }
			AddListener();
			AddToViewport();
            
			InitTaskScroll();
			LoadTaskScroll();
            if (isOpenSetItemState)
            {
                SetAllItemState();
            }

            Taskliststandout = UnifiedConfig.SpecialPara.GetIntData("Taskliststandout");
            TasklistFightRecover = UnifiedConfig.SpecialPara.GetIntData("TasklistFightRecover");
            // Zero or negative config falls back to 5000, so SHOW_TIME becomes 5000 / 1000 = 5
            // seconds instead of zero.
            if (TasklistFightRecover <= 0)
            {
                TasklistFightRecover = 5000;
            }
            SHOW_TIME = (float)TasklistFightRecover/1000;
            // Only a positive Taskliststandout enables UpdateItemStateByConfig; zero or less
            // leaves the flag unchanged.
            if (Taskliststandout>0)
            {
                isOpenStateByConfig = true;
            }

            // Clicks reported through AutoAll use the same cooldown and task-start path as clicks
            // on the entries.
            AutoAll.RegClickTaskView(OnClickTaskView);

            //屏蔽主任务界面
            RegisterUIEvent(EventType.OnChangeTaskUIStatus, NotifyTaskPanel);
        }

        public override bool LockScreenIsRunUpdate()
        {
            return true;
        }

        public override string GetUIPath()
		{
			return TASK_UI_PATH_FILENAME;
		}

		/// <summary>
		/// Work is done only when a scene opens: click cooldown, retry, guide and movement state
		/// are cleared, any running click timer is disposed, the panel is made visible again, and
		/// the list is rebuilt and scrolled to its first entry.
		/// </summary>
		protected override void OnSwitchScene(bool isOpen, params object[] parameters)
		{
            if (!isOpen)
			{
				return;
			}

            // This flag is reset a few lines down and set again there from the config values
            // that OnOpen read.
            if (Taskliststandout>0)
            {
                isOpenStateByConfig = true;
            }
            mReDoTaskTime = 0;
            allItemAnIsShow = false;
            IsAddCD=false;
            seconds = 0;
            nowTicks=0;
            dateTime = new DateTime();
            _CurrentGuideTaskID =0;
            isOpenSetItemState = false;
            IsWaitTime = false;
            ClickTime = 0f;
            isOpenStateByConfig = false;
            IsMovingTime =0f;
            IsStandingTime = 0f;
            if (Taskliststandout>0)
            {
                isOpenStateByConfig = true;
            }
            // Cleared so that UpdateItemStateByConfig fetches the leader of the new scene.
            mLeader = null;
            clickTaskTimerIsRun = false;
            if (autoFightClickTaskTimer != null)
            {
                autoFightClickTaskTimer.Dispose();
                autoFightClickTaskTimer = null;
            }

            CanvasPanel_0.SetVisibility(true, false, false);
            mTaskFinishWindow.Visibility = PELLAREX.UIVisibility.Hidden;

            if (module.IsShowFuBenTask())
            {
                allItemAnIsShow = true;
            }
            else
            {
                allItemAnIsShow = true;
            }
			LoadTaskScroll();
            // Entries are numbered from 1 (the entry callback reads index - 1), so index 1 is the
            // first task.
            m_TaskScrollList.ScrollIndexIntoView(1);
            if (isOpenSetItemState)
            {
                SetAllItemState();
            }
        }
        #endregion

        /// <summary>
        /// The first event parameter is a bool: true hides CanvasPanel_0, false shows it; events
        /// without parameters are ignored.
        /// </summary>
        public void NotifyTaskPanel(EventObject obj)
        {
            DefaultEventObject eventObject = obj as DefaultEventObject;
            if (eventObject != null && eventObject.Param.Length != 0)
            {
                bool value = (bool)eventObject.Param[0];
                CanvasPanel_0.SetVisibility(!value, false, false);
            }
        }

        //初始化TaskScroll 任务缓冲列表
        public void InitTaskScroll()
		{
			m_TaskScrollList.ShowMaxSize = 3;
            // The widget may still carry a view from an earlier binding, so that view is cleared
            // before the view at index - 1 binds to it; e.g. entry 1 binds
            // listCurrentShowAllItemView[0].
            m_TaskScrollList.OnGenerateEntry = (int index, PELLAREX.PrefabWidget widget) =>
            {
				TaskItemView itemView = Global.GetParams<TaskItemView>(widget);
				if (itemView != null)
					itemView.ClearUI();
				TaskItemView itemView2 = listCurrentShowAllItemView[index - 1];
				if (itemView2 != null)
				{
					itemView2.BindUIWidget(widget);
                    // A countdown requested before the entry existed runs once here and is
                    // cleared; for a main-story task this also plays the completion banner, placed
                    // according to whether a reward icon shows.
                    if (itemView2.IsShowSeconds)
                    {
                        itemView2.IsShowSeconds = false;
                        itemView2.ShowSeconds(SHOW_TIME);
                        if (itemView2.IsTaskClasses(TaskClasses.Main))
                        {
                            OnCompleteResponeTask(itemView2.IsHaveRewardIconShow());
                        }
                    }
                    else
                    {
                        // With auto-collapse on and the list collapsed, only the task matching
                        // TaskModule.CurDoingTaskID is shown and other non-forced entries are
                        // force-hidden; in every other case the entry is shown.
                        if (Global.Data.roleData.sysSettingData.AutoTaskBox == true && allItemAnIsShow==false && itemView2.IsForceShow==false)
                        {
                            if (itemView2.GetTaskId() == TaskModule.Instance.CurDoingTaskID)//设置的任务需要直接显示出来接取任务
                            {
                                itemView2.Show();
                            }else{
                                itemView2.PlayForceHideAn();
                            }
                        }
                        else
                        {
                            itemView2.Show();
                        }
                    }

					itemView2.UpdateUI();
										
				}
                // Restarts the moving and standing totals that UpdateItemStateByConfig
                // accumulates.
                IsMovingTime = 0;
                IsStandingTime = 0;
            };
		}
		
		//根据数据加载任务列表
		public void LoadTaskScroll()
		{
			ReleaseAllItemView();
			int count1 = TaskModule.Instance.TaskList.Count;
			for (int i = 0; i < count1; i++)
			{
				BaseTask task = TaskModule.Instance.TaskList[i];
                // A task without a TaskVO skips every filter below and is always added.
                if(task.TaskVO!=null)
                {
                    // Each check below is a skip, so a task is added only if it is not hidden, not
                    // a sub-task, not an IsYiTiaoLongSubTask task, and passes the module's
                    // display, first-day, special-task and server-day rules.
                    if (task.TaskVO.IsHideTask())
                    {
                        continue;
                    }
                    if (task.TaskVO.IsSubTask())
                    {
                        continue;
                    }
                    if (task.TaskVO.IsYiTiaoLongSubTask())
                    {
                        continue;
                    }
                    if (TaskModule.Instance.IsDisplayTask(task.TaskVO.ID) == false)
                    {
                        continue;
                    }
                    if (TaskModule.Instance.IsDisplaySpecialTaskWhenFinishFirstDayTask(task.TaskVO.ID) == false)
                    {
                        continue;
                    }
                    if (TaskModule.Instance.FilterSpecialTask(task.TaskVO.ID))
                    {
                        continue;
                    }
                    if(TaskModule.GetServerDayTaskIsCanShow(task.TaskVO.ID) == false)
                    {
                        continue;
                    }
                }
                TaskItemView item = GetTaskMiniItemView(task);
                listCurrentShowAllItemView.Add(item);

                Dictionary<int, TaskItemView> tmpTaskClasses = null;
                // A class bucket is created on first use; a second task with the same class and ID
                // replaces the earlier view in the lookup while both stay in the list.
                if (m_MainTaskCellList.TryGetValue((TaskClasses)task.TaskClass, out tmpTaskClasses) && tmpTaskClasses != null)
                {
                    tmpTaskClasses[task.TaskId] = item;
                }
                else
                {
                    tmpTaskClasses = new Dictionary<int, TaskItemView>();
                    tmpTaskClasses[task.TaskId] = item;
                    m_MainTaskCellList[(TaskClasses)task.TaskClass] = tmpTaskClasses;
                }

            }
            // The list receives only the count; entry contents come from the OnGenerateEntry
            // callback reading listCurrentShowAllItemView.
            m_TaskScrollList.AddItemData(listCurrentShowAllItemView.Count);
        }

		//获取相应的mini小条显示
		public TaskItemView GetTaskMiniItemView(BaseTask task)
		{
			TaskItemView itemView = null;
			if (listCacheItemView.Count > 0)
			{
				itemView = listCacheItemView[listCacheItemView.Count - 1];
				listCacheItemView.Remove(itemView);
			}
			else
			{
				itemView = new TaskItemView(this);
			}
			itemView.BindTask(task);
			itemView.OnClickEvent = OnClickTaskView;
            itemView.OnPressEvent = OnOnPressTaskView;

            UIEventCenter.Instance.Execute(EventType.OnGetTaskMiniItemView, itemView, task);

			return itemView;
		}

		//释放所有任务条放入到缓存
		public void ReleaseAllItemView()
		{
			if (listCurrentShowAllItemView != null)
			{
				for (int i = 0; i < listCurrentShowAllItemView.Count; i++)
				{
					listCurrentShowAllItemView[i].Clear();
					listCacheItemView.Add(listCurrentShowAllItemView[i]);
				}
				listCurrentShowAllItemView.Clear();
			}

            if(m_MainTaskCellList!=null)
            {
                foreach (var item in m_MainTaskCellList)
                {
                    Dictionary<int, TaskItemView> taskClasstmp = item.Value;
                    if (taskClasstmp != null)
                    {
                        taskClasstmp.Clear();
                    }
                }
                m_MainTaskCellList.Clear();
            }
        }

		/// <summary>
		/// Closing returns all views to the cache so a reopen can reuse them.
		/// </summary>
		protected override void OnClose()
		{
			ReleaseAllItemView();
		}

		/// <summary>
		/// The completion banner is hidden here only in common-task mode; the module flag tells
		/// other code the mini list is off screen.
		/// </summary>
		protected override void OnInvisible()
		{
            if(module.IsShowCommomTask())
            {
                mTaskFinishWindow.Visibility = PELLAREX.UIVisibility.Hidden;
            }
            TaskModule.Instance.TaskMiniBoxUIIsVisible = false;
        }

		/// <summary>
		/// Becoming visible closes any NPC voice-over and sets the module flag that the mini list
		/// is on screen.
		/// </summary>
		protected override void OnVisible()
		{
			UIEventCenter.Instance.Execute(EventType.CloseNPCVoiceOver);
            TaskModule.Instance.TaskMiniBoxUIIsVisible = true;
        }
        #region 任务信息监听
        public void AddListener()
        {
            RegisterUIEvent(EventType.AddTask, OnAddTask);
            RegisterUIEvent(EventType.RefreshTask, OnRefreshTask);
            RegisterUIEvent(EventType.LoopRefreshTask, OnLoopRefreshTask);
            RegisterUIEvent(EventType.RemoveTask, OnRemoveTask);
            RegisterUIEvent(EventType.CompleteTask, OnCompleteTask);
            RegisterUIEvent(EventType.RefreshTaskList, OnRefreshTaskList);
            RegisterUIEvent(EventType.GetTaskDataList, OnGetTaskDataList);
            RegisterUIEvent(EventType.OnTreeFinish, OnTreeFinish);
            RegisterUIEvent(EventType.OnGatherFinish, OnGatherFinish);
            RegisterUIEvent(EventType.LevelUp, OnLevelUp);
            RegisterUIEvent(EventType.OnPackageChange, OnUpdateMoneyEvent);
            RegisterUIEvent(EventType.RefreshTaskTime, OnRefreshTaskTime);
            RegisterUIEvent(EventType.ClickTaskIsStartTimer, OnClickTaskIsStartTimerEvent);
            RegisterUIEvent(EventType.RealJoyStickPressDown, OnRealJoyStickPressDownEvent);
            RegisterUIEvent(EventType.AutoFight, OnAutoFightEvent);
            RegisterUIEvent(EventType.CombatPowerChange, CombatPowerChange);
        }

        #endregion

        /// <summary>
        /// Click cooldown: SetCDTime turns it on for any positive number of seconds and off for
        /// zero or less.
        /// </summary>
        public bool IsAddCD = false;
        public float seconds = 0;
		public void SetCDTime(float _seconds)
		{
            IsAddCD = _seconds > 0;
            seconds = _seconds;
        }
        /// <summary>
        /// dateTime is the time before which further clicks are ignored; its default value has zero
        /// ticks, so the first click always passes.
        /// </summary>
        public long nowTicks = 0;
		public DateTime dateTime;

		//点击某个任务
		public void OnClickTaskView(TaskItemView taskItemView)
		{
            SetCDTime(0.8f);//临时方案
            if (IsAddCD)
			{
				nowTicks = Global.GetCorrectDateTime().Ticks;
				if (dateTime.Ticks - nowTicks >= 0)
				{
					return;
				}
				dateTime = Global.GetCorrectDateTime();
				dateTime = dateTime.AddSeconds(seconds);
			}
            // Accepted clicks clear the retry deadline, restart the moving and standing totals and
            // start the click timer before the input check, so these happen even when scene input
            // is disabled.
            mReDoTaskTime = 0;

            IsMovingTime = 0f;
            IsStandingTime = 0f;
            startClickTaskTimer();

            if (GameInstance.Game.GameScene.DisableInput)
                return;
            if (taskItemView != null)
			{
                UIEventCenter.Instance.Execute(EventType.OnClickTaskView, taskItemView.GetTaskId());

                // In dungeon-task mode a click type of 1 starts auto fight, or shows a hint if
                // already fighting; any other type runs the task directly without collapsing the
                // list.
                if (module.IsShowFuBenTask())
                {
                    if (taskItemView.fubenTaskClickType == 1)
                    {
                        if (GameInstance.LocalData.AutoFightData.Fighting)
                        {
                            Super.HintMainText("STR_FU_BEN_AUTO_FIGHTING");
                        }else
                        {
                            GameInstance.Game.GameScene.StartAutoFight();
                        }
                    }else
                    {
                        GameInstance.Game.PlayZone.PlayerAutoController.Active = true;
                        GameInstance.LocalData.CurrDoTask = (TaskClasses)taskItemView.TaskClass;
                        GameInstance.LocalData.CurrDoTaskId = taskItemView.GetTaskId();
                        TaskModule.Instance.CurrentIsAutoRunShengWangTask = GameInstance.LocalData.CurrDoTask == TaskClasses.DailyShengWangTask;
                        taskItemView.DoTask();
                    }
                }else
                {
                    // Outside dungeon mode a click on a hidden entry only expands the list; a
                    // click on a shown entry starts that task.
                    if (!taskItemView.IsShow)
                    {
                        ShowAllTaskView();
                    }
                    else
                    {
                        // A task still in its click cooldown shows its cooldown tip and is not
                        // started.
                        if (taskItemView.Task != null && taskItemView.Task.ClickRunRemainTime > 0)
                        {
                            Super.HintMainText(taskItemView.Task.TaskVO.CDTimeTips_Language);
                            return;
                        }
                        // Guide arrows are cleared only when the clicked task's class differs from
                        // the class being done.
                        if ((int)GameInstance.LocalData.CurrDoTask != taskItemView.TaskClass)
                        {
                            GuideArrawManager.Instance.ClearAllGuide(true);
                        }
                        // Collapses to the clicked entry plus main-story entries and starts its
                        // countdown, then records the clicked task as current in both LocalData
                        // and TaskModule before DoTask runs it.
                        HideAllTaskView(taskItemView);
                        taskItemView.ShowSeconds(SHOW_TIME);
                        GameInstance.Game.PlayZone.PlayerAutoController.Active = true;
                        GameInstance.LocalData.CurrDoTask = (TaskClasses)taskItemView.TaskClass;
                        GameInstance.LocalData.CurrDoTaskId = taskItemView.GetTaskId();
                        TaskModule.Instance.CurDoingTaskID = GameInstance.LocalData.CurrDoTaskId;
                        TaskModule.Instance.CurrentIsAutoRunShengWangTask = GameInstance.LocalData.CurrDoTask == TaskClasses.DailyShengWangTask;

                        taskItemView.DoTask();
                    }
                }
                

            }
		}

        //任务条上的点击光圈取消
        public void CancelAllTrackEffect()
        {
            for (int i = 0; i < listCurrentShowAllItemView.Count; i++)
            {
                if (listCurrentShowAllItemView[i] != null)
                {
                    listCurrentShowAllItemView[i].OnCancelTrack();
                }
            }
        }

        //显示所有的任务条
        public void ShowAllTaskView()
        {
            module.isCanRunAllShow = false;
            module.isCanRunAllHide = true;
            allItemAnIsShow = true;
            if (listCurrentShowAllItemView == null || listCurrentShowAllItemView.Count <= 0)
                return;

            for (int i = 0; i < listCurrentShowAllItemView.Count; i++)
            {
                listCurrentShowAllItemView[i].Show();
            }
        }

        //隐藏所有的任务条 主线任务和选中的任务条保持显示
        public void HideAllTaskView(TaskItemView excludeItem)
        {
            module.isCanRunAllShow = true;
            module.isCanRunAllHide = false;
            allItemAnIsShow = false;
            if (listCurrentShowAllItemView == null || listCurrentShowAllItemView.Count <= 0)
                return;
            

            for (int i = 0; i < listCurrentShowAllItemView.Count; i++)
            {
                TaskItemView tmpItemView = listCurrentShowAllItemView[i];
                if (tmpItemView.IsTaskClasses(TaskClasses.Main))
                {
                    tmpItemView.IsShow = true;
                }
                else if (tmpItemView == excludeItem)
                {
                    tmpItemView.IsShow = true;
                    continue;
                }
                else
                    tmpItemView.Hide();
            }
        }

        /// <summary>
        /// Keeps main-story, guided (_CurrentGuideTaskID) and current (CurDoingTaskID) entries
        /// untouched and animates the rest: shown entries play the hide animation and already
        /// hidden ones are force-hidden.
        /// </summary>
        public void HideTaskView()
        {
            module.isCanRunAllShow = true;
            module.isCanRunAllHide = false;
            allItemAnIsShow = false;
            if (listCurrentShowAllItemView == null || listCurrentShowAllItemView.Count <= 0)
                return;
            for (int i = 0; i < listCurrentShowAllItemView.Count; i++)
            {
                if (listCurrentShowAllItemView[i].IsTaskClasses(TaskClasses.Main) || listCurrentShowAllItemView[i].GetTaskId() == _CurrentGuideTaskID ||
                    listCurrentShowAllItemView[i].GetTaskId()==TaskModule.Instance.CurDoingTaskID)
                {
                }
                else
                {
                    if (listCurrentShowAllItemView[i].IsShow == true)
                    {
                        listCurrentShowAllItemView[i].PlayHideAn();
                    }
                    else
                    {
                        listCurrentShowAllItemView[i].PlayForceHideAn();
                    }
                }
            }
        }


      /// <summary>
      /// Hidden entries play the show animation and shown entries are force-shown; module flags
      /// flip as in ShowAllTaskView.
      /// </summary>
      public void ShowTaskView()
        {
            module.isCanRunAllShow = false;
            module.isCanRunAllHide = true;
            allItemAnIsShow = true;
            if (listCurrentShowAllItemView == null || listCurrentShowAllItemView.Count <= 0)
                return;
            for (int i = 0; i < listCurrentShowAllItemView.Count; i++)
            {
                    if( listCurrentShowAllItemView[i].IsShow == false)
                    {
                        listCurrentShowAllItemView[i].PlayShowAn();
                    }else{
                        listCurrentShowAllItemView[i].PlayForceShowAn();
                    }
               
            }
        }


		/// <summary>
		/// Only views whose task is a combat-power task are updated when combat power changes.
		/// </summary>
		public void CombatPowerChange(EventObject obj)
        {
            if (listCurrentShowAllItemView != null && listCurrentShowAllItemView.Count > 0)
            {
                for (int i = 0; i < listCurrentShowAllItemView.Count; i++)
                {
                    TaskItemView itemView = listCurrentShowAllItemView[i];
                    if (itemView.IsCombatPowerTask())
                    {
                        itemView.UpdateCombatPower();
                    }
                }
            }
        }
        #region 任务事件响应
        //获取任务时触发
        public void OnAddTask(EventObject obj)
		{
			DefaultEventObject eventObject = obj as DefaultEventObject;
			int taskid = (int)eventObject.Param[0];

			TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskid);
			if (taskVO == null)
				return;
			
			LoadTaskScroll();
			TaskModule.UpdateWeatherByTask(taskid, true);
		}

		/// <summary>
		/// The optional second parameter defaults to -1 and is passed to UpdateUI. The entry is
		/// shown when the list is expanded, the task is forced, or auto-collapse is off, and
		/// force-hidden otherwise. A completed task re-sorts the module list and rebuilds, which
		/// also releases this view.
		/// </summary>
		public void OnRefreshTask(EventObject eventObject)
		{
            DefaultEventObject eventObject2 = eventObject as DefaultEventObject;
			int taskId = (int)eventObject2.Param[0];
            int silentTaskUpdateLeap = -1;
            if (eventObject2.Param.Length > 1)
            {
                silentTaskUpdateLeap = (int)eventObject2.Param[1];
            }

            TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskId);
            if (taskVO == null)
                return;

            TaskClasses taskClass = (TaskClasses)taskVO.TaskClass;

            Dictionary<int, TaskItemView> tmpTaskClasses = null;
            if (m_MainTaskCellList.TryGetValue(taskClass, out tmpTaskClasses) && tmpTaskClasses != null)
            {
                TaskItemView itemView = null;
                if (tmpTaskClasses.TryGetValue(taskId, out itemView) && itemView != null)
                {
                    if (allItemAnIsShow == true || itemView.IsForceShow == true || Global.Data.roleData.sysSettingData.AutoTaskBox == false)
                    {
                        itemView.Show();
                    }else
                    {
                        itemView.PlayForceHideAn();
                    }

                    itemView.UpdateUI(silentTaskUpdateLeap);

				    if (itemView.IsCompleted())
				    {
					    TaskModule.Instance.SortTask();
					    LoadTaskScroll();
				    }
				}
			}
		}

		/// <summary>
		/// Uses the same class/ID lookup as OnRefreshTask but only calls OnLoopUpdateUI, with no
		/// visibility change or rebuild; tasks not on the list are ignored.
		/// </summary>
		public void OnLoopRefreshTask(EventObject eventObject)
		{
			DefaultEventObject eventObject2 = eventObject as DefaultEventObject;
			int taskId = (int)eventObject2.Param[0];

            TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskId);
            if (taskVO == null)
                return;

            TaskClasses taskClass = (TaskClasses)taskVO.TaskClass;

            Dictionary<int, TaskItemView> tmpTaskClasses = null;
            if (m_MainTaskCellList.TryGetValue(taskClass, out tmpTaskClasses) && tmpTaskClasses != null)
            {
                TaskItemView itemView = null;
                if (tmpTaskClasses.TryGetValue(taskId, out itemView) && itemView != null)
                {
                    itemView.OnLoopUpdateUI();
                }
            }
        }

        /// <summary>
        /// Updates the one matching view; if its task is completed the module list is re-sorted and
        /// the list rebuilt.
        /// </summary>
        public void OnRefreshTaskTime(EventObject eventObject)
        {
            DefaultEventObject eventObject2 = eventObject as DefaultEventObject;
            int taskId = (int)eventObject2.Param[0];

            TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskId);
            if (taskVO == null)
                return;

            TaskClasses taskClass = (TaskClasses)taskVO.TaskClass;

            Dictionary<int, TaskItemView> tmpTaskClasses = null;
            if (m_MainTaskCellList.TryGetValue(taskClass, out tmpTaskClasses) && tmpTaskClasses != null)
            {
                TaskItemView itemView = null;
                if (tmpTaskClasses.TryGetValue(taskId, out itemView) && itemView != null)
                {
                    itemView.UpdateUI();

                    if (itemView.IsCompleted())
                    {
                        TaskModule.Instance.SortTask();
                        LoadTaskScroll();
                    }
                }
               
            }
        }

        //废弃任务时触发
        //监听到后必须要移除显示刷新
        public void OnRemoveTask(EventObject eventObject)
		{
			DefaultEventObject eventObject2 = eventObject as DefaultEventObject;
			if (eventObject2 != null && eventObject2.Param.Length != 0)
			{
				int taskId = (int)eventObject2.Param[0];
				TaskModule.UpdateWeatherByTask(taskId, false);
                TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskId);

                if (taskVO == null)
                    return;
                if (taskVO.TaskClass == (int)TaskClasses.ActivitiesTask)
                {
                    LoadTaskScroll();
                }
                if (taskVO.TaskClass == (int)TaskClasses.EveryDay24HourTask)
                {
                    LoadTaskScroll();
                }
            }
		}

        //屏蔽完成任务自动跳转
        public void OnCompleteTask(EventObject eventObject)
        {
            LoadTaskScroll();
        }

        //用于完成任务或者废弃任务刷新
        public void OnRefreshTaskList(EventObject eventObject)
		{
			updateAllTaskData();
			LoadTaskScroll();
		}

        //更新任务数据
        public void updateAllTaskData()
		{
			List<TaskData> taskDataList = Global.Data.roleData.TaskDataList;
			if (taskDataList != null && taskDataList.Count > 0)
            {
                if (TaskModule.Instance.IsShowCommomTask())
                {
                    foreach (TaskData taskData in taskDataList)
                    {
                        TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(taskData.TaskID);
                        if (taskVo != null)
                        {
                            if (taskVo.IsCopyTask())
                            {
                                continue;
                            }
                            if (taskVo.IsSubTask())
                            {
                                continue;
                            }
                            _RefreshTask(taskVo.ID, 0);
                        }
                    }
                }
                else
                {
                    foreach (TaskData taskData in taskDataList)
                    {
                        TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(taskData.TaskID);
                        if (taskVo != null)
                        {
                            if (taskVo.IsCopyTask())
                            {
                                if (TaskModule.Instance.IsDisplayTask(taskVo.ID) == false)
                                {
                                    continue;
                                }
                                if (TaskModule.Instance.IsDisplaySpecialTaskWhenFinishFirstDayTask(taskVo.ID) == false)
                                {
                                    continue;
                                }
                                _RefreshTask(taskVo.ID, 0);
                            }
                        }
                    }
                }
            }
		}

        //更新某个任务
        public void _RefreshTask(int newTaskID = -1, int triggerType = -1)
        {
            if (newTaskID > 0)
            {
                TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(newTaskID);
                if(taskVO==null)
                {
                    Debug.LogError("任务ID未配置 " + newTaskID);
                    return;
                }
                BaseTask task = TaskModule.Instance.GetTask((TaskClasses)taskVO.TaskClass, taskVO.ID);
                if (task != null)
                {
                    task.UpdateData(triggerType);
                }
            }
        }

        //获取数据显示
        public void OnGetTaskDataList(EventObject eventObject)
		{
			LoadTaskScroll();
            m_TaskScrollList.ScrollIndexIntoView(1);
        }

		//树上被砍断
		public void OnTreeFinish(EventObject eventObject)
		{
            TaskVO curDoTaskVO = FlatBufferVO<TaskVO>.Instance.GetData(GameInstance.LocalData.CurrRunTaskId);
            if (curDoTaskVO==null)
            {
                return;
            }
            if(curDoTaskVO.TargetType1 != (int)TaskTargetType.WoodNumOrigin && curDoTaskVO.TargetType1 != (int)TaskTargetType.WoodNum
                && curDoTaskVO.TargetType1 != (int)TaskTargetType.WoodNumDaily)
            {
                return;
            }

            if (listCurrentShowAllItemView != null && listCurrentShowAllItemView.Count > 0)
			{
				for (int i = 0; i < listCurrentShowAllItemView.Count; i++)
				{
					TaskItemView itemView = listCurrentShowAllItemView[i];
					//在自动收集材料状态中的任务才需要自动接取下一个
					if (itemView.IsTaskClasses((TaskClasses)curDoTaskVO.TaskClass) &&
                        itemView.IsTreeTask() && !itemView.IsCompleted() && itemView.GetTaskId() == GameInstance.LocalData.CurrRunTaskId)
					{
						itemView.DoTask();
					}
				}
			}
		}

		//材料收集完成
		public void OnGatherFinish(EventObject eventObject)
		{
			if (listCurrentShowAllItemView != null && listCurrentShowAllItemView.Count > 0)
			{
				for (int i = 0; i < listCurrentShowAllItemView.Count; i++)
				{
					TaskItemView itemView = listCurrentShowAllItemView[i];
					//在自动收集材料状态中的任务才需要自动接取下一个
					if (itemView.IsTaskClasses(GameInstance.LocalData.CurrDoTask) && 
                        itemView.IsGatherTask() && !itemView.IsCompleted())
					{
						GameInstance.Game.GameScene.CancelAutoCollect();
						itemView.DoTask();
					}
				}
			}
		}

		//角色升级
		public void OnLevelUp(EventObject eventObject)
		{
			if (listCurrentShowAllItemView != null && listCurrentShowAllItemView.Count > 0)
			{
                int roleLevel = Global.Data.roleData.Level;
                bool isRefresh = false;
                for (int i = 0; i < listCurrentShowAllItemView.Count; i++)
				{
					TaskItemView itemView = listCurrentShowAllItemView[i];
                    if (itemView != null)
                    {
                        if (itemView.OnLevelUpIsCanRefrushTaskUI(roleLevel))
                        {
                            itemView.UpdateData();

                            //势力任务转化为主线任务 
                            if (itemView.GetTaskId() == module.ShiLiRenWuChangToMainTaskId)
                            {
                                GameNoviceGuideHotfixGameInterface.TriggerShiLiToMainTaskGroupGuide();

                                //将势力自动设置取消。任务脱离势力任务
                                if (GameInstance.LocalData.CurrDoTask == TaskClasses.DailyShengWangTask)
                                {
                                    GameInstance.LocalData.CurrDoTask = TaskClasses.None;
                                    GameInstance.LocalData.CurrDoTaskId = 0;
                                    GameInstance.LocalData.CurrRunTaskId = 0;
                                    GameInstance.LocalData.TaskIsStartTimerCaiJi = false;
                                    TaskModule.Instance.CurrentIsAutoRunShengWangTask = false;
                                    if (GameInstance.LocalData.AutoFightData.Fighting)
                                    {
                                        GameInstance.LocalData.AutoFightData.IsCancelWaitingAttack = true;
                                        GameInstance.Game.GameScene.CancelAutoFight();
                                    }
                                }
                            }
                            isRefresh = true;
                        }
                    }
				}       
                if (!isRefresh)
                {
                    // 等级开放（任务开服7天内不允许获取 唯一 屏蔽掉）
                    if (TaskModule.Instance.IsFirstDayGuideTaskOpenByLevel)
                    {
                        isRefresh = true;
                        LeaderTaskDataHelper.SetTaskDataAddTimeByClass((int)TaskClasses.FirstDayGuideTask);
                    }
                }
                if (isRefresh)
                {
                    LoadTaskScroll();
                }
			}
		}

		//货币更新
		public void OnUpdateMoneyEvent(EventObject eventObject)
		{
			DefaultEventObject eventObject2 = eventObject as DefaultEventObject;
            if (eventObject2.Param != null && eventObject2.Param.Length != 0)
            {
                int pkgType = (int)eventObject2.Param[0];
                // pkgType=-1表示未发生变化  0：道具 1：装备 2：金币 3：绑金 4：元宝 5：钻石 6：经验 7：积分 8:帮贡 9:真气 10:代金卷
                //60 传奇值;61师门贡献;62师门荣誉
                if (pkgType == 60 || pkgType == 61 || pkgType == 62)
                {
                    if (listCurrentShowAllItemView != null && listCurrentShowAllItemView.Count > 0)
                    {
                        for (int i = 0; i < listCurrentShowAllItemView.Count; i++)
                        {
                            TaskItemView itemView = listCurrentShowAllItemView[i];
                            itemView.UpdateProgressByMoney();
                        }
                    }
                }
            }

		}
        #endregion

		//完成主线任务响应
		public void OnCompleteResponeTask(bool IsHaveRewardIconShow)
		{
            if (mTaskFinishWindow != null)
            {
                mTaskFinishWindow.slotPosition = new Vector2(IsHaveRewardIconShow ? -40 : 20, mTaskFinishWindow.slotPosition.y);
                mTaskFinishWindow.Visibility = PELLAREX.UIVisibility.HitTestInvisible;
                mTaskFinishWindow.PlayUMGAnimationByName("Accomplished");
                TMAudioManager.PlayCue2D("UI_MissionComplete");
            }
        }

        //外部入口要求显示主任务。目前只有返回键入口需要。其他入口目前是不需要的
        public void ShowMainTaskItem()
        {
            if ( listCurrentShowAllItemView != null && listCurrentShowAllItemView.Count > 0)
            {
                for (int i = 0; i < listCurrentShowAllItemView.Count; i++)
                {
                    TaskItemView itemView = listCurrentShowAllItemView[i];
                    if (itemView.IsTaskClasses(TaskClasses.Main))
                    {
                        itemView.IsShowSeconds = false;
                        itemView.Show();
                        return;
                    }
				}
            }
        }

        //外部接口要求做势力任务的接口
        public void RunClickDailyShengWangTask()
        {
            if (listCurrentShowAllItemView != null && listCurrentShowAllItemView.Count > 0)
            {
                for (int i = 0; i < listCurrentShowAllItemView.Count; i++)
                {
                    TaskItemView itemView = listCurrentShowAllItemView[i];
                    if (itemView.IsTaskClasses(TaskClasses.DailyShengWangTask))
                    {
                        if (!itemView.IsShow)
                        {
                            ShowAllTaskView();
                        }
                        HideAllTaskView(itemView);
                        itemView.ShowSeconds(SHOW_TIME);
                        GameInstance.Game.PlayZone.PlayerAutoController.Active = true;
                        GameInstance.LocalData.CurrDoTask = (TaskClasses)itemView.TaskClass;
                        GameInstance.LocalData.CurrDoTaskId = itemView.GetTaskId();
                        TaskModule.Instance.CurrentIsAutoRunShengWangTask = true;

                        itemView.DoTask();
                        return;
                    }
                }
            }
            Debug.LogError("外部入口要请求做势力任务。但是当前角色身上没有找到势力任务。需要策划和服务器查");
        }

        //返回任务UI 界面挂载区域
        public override string RootPanelName()
        {
            return "CanvasPanel_Task";
        }


        /// <summary>
        /// Each frame: runs tweens, reacts to a change of the auto-collapse setting, runs the
        /// delayed and config-based show/hide while the setting is on, then handles the standing
        /// retry for tree and gather tasks.
        /// </summary>
        protected override void OnUpdate()
        {
            OnUpdateTween();
			// Comparing with TaskModule.LastAutoTaskBoxAni makes the expand (setting off) or
			// collapse (setting on) run once per change rather than every frame.
			if (Global.Data.roleData.sysSettingData.AutoTaskBox != TaskModule.Instance.LastAutoTaskBoxAni)
			{
				TaskModule.Instance.LastAutoTaskBoxAni = Global.Data.roleData.sysSettingData.AutoTaskBox;
				if (!TaskModule.Instance.LastAutoTaskBoxAni)
					ShowAllTaskView();
				else
					HideAllTaskView(null);
			}
            if (TaskModule.Instance.LastAutoTaskBoxAni)
            {
                UpdateAllItemState();
                UpdateItemStateByConfig();
            }
            // While the leader stands, a retry is scheduled 1000 ms ahead and any other action
            // clears it; e.g. standing at 10000 ms schedules 11000, and after that the matching
            // tree or gather view runs DoTask and the deadline resets, so the next standing frame
            // schedules again.
            if (GameInstance.LocalData.CurrDoTaskId != 0 && 
                GameInstance.LocalData.TaskIsStartTimerCaiJi)
            {
                if (GameInstance.Game.GameScene.Leader.RoleAction.ActiveChildState != GActions.Stand)
                    mReDoTaskTime = 0;
                else if (mReDoTaskTime == 0)
                    mReDoTaskTime = Time.milliseconds + 1000;
                if (mReDoTaskTime != 0 && Time.milliseconds > mReDoTaskTime)
                {
                    mReDoTaskTime = 0;
                    for (int i = 0; i < listCurrentShowAllItemView.Count; i++)
                    {
                        TaskItemView itemView = listCurrentShowAllItemView[i];
                        if (itemView.GetTaskId() == GameInstance.LocalData.CurrDoTaskId &&
                            (itemView.IsTreeTask() || itemView.IsGatherTask()))
                        {
                            itemView.DoTask();
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pressing an entry closes an open guide group.
        /// </summary>
        public void OnOnPressTaskView()
        {
            GameNoviceGuideHotfixGameInterface.CheckCloseOneGroupGuide();
        }

        public int _CurrentGuideTaskID = 0;
        public int CurrentGuideTaskID
        {
            get
            {
                return _CurrentGuideTaskID;
            }
            set
            {
                _CurrentGuideTaskID = value;
            }
        }
              
        /// <summary>
        /// The guide name is read as a task ID; the matching view's TMButton_Back is returned when
        /// its window exists, otherwise the base lookup is used.
        /// </summary>
        public override Widget GetGuideWidget(string GuideWidgetName)
        {
            if (string.IsNullOrEmpty(GuideWidgetName))
                return null;
            int taskId = Global.SafeConvertToInt32(GuideWidgetName);
            foreach (TaskItemView config in listCurrentShowAllItemView)
            {
                if (config.GetTaskId() == taskId)
                {
                    PELLAREX.PrefabWidget tmpMainWindow = config.MainWindow;
                    if ((bool)tmpMainWindow)
                    {
                        return tmpMainWindow.GetWidgetByName("TMButton_Back");
                    }
                }
            }
            return base.GetGuideWidget(GuideWidgetName);
        }

        public bool isOpenSetItemState = false;
        public bool IsWaitTime = false;
        public float ClickTime = 0.0f;
        public bool isOpenStateByConfig = false;

        /// <summary>
        /// Single-shot check armed by SetAllItemState: once 2000 ms have passed, the list collapses
        /// if auto-collapse is on and the leader is moving or guarding, and expands otherwise.
        /// </summary>
        public void UpdateAllItemState()
        {
            if (IsWaitTime)
            {
                if (Time.milliseconds-ClickTime>=2000)
                {
                    if (Global.Data.roleData.sysSettingData.AutoTaskBox == true
                        && (GameInstance.Game.GameScene.Leader.Motor2D.IsMoving == true || GameInstance.Game.GameScene.Leader.IsGuarding==true)
                        )
                    {
                        HideTaskView();
                    }
                    else
                    {
                        ShowAllTaskView();
                    }
                    IsWaitTime = false;
                }
            }
        }
        /// <summary>
        /// Does nothing unless isOpenSetItemState is set. A non-filter button, including null,
        /// collapses the list at once outside dungeon mode; either way the 2-second check in
        /// UpdateAllItemState is armed.
        /// </summary>
        public void SetAllItemState(PELLAREX.TMButton mTMButton = null)
        {
            if (isOpenSetItemState == false)
            {
                return;
            }


            if (!IsFilterButton(mTMButton))
            {
                if (!module.IsShowFuBenTask())
                {
                    HideTaskView();
                }
            }
            IsWaitTime = true;
            ClickTime = Time.milliseconds;
        }

        /// <summary>
        /// True only when the button's mtag equals "FilterButton".
        /// </summary>
        public bool IsFilterButton(PELLAREX.TMButton mTMButton)

        {

            if (mTMButton != null &&
              mTMButton.mtag != null &&

              mTMButton.mtag.Equals("FilterButton"))

                return true;

            else

                return false;

        }



        /// <summary>
        /// Joystick input ends the click timer early, returning control to UpdateItemStateByConfig.
        /// </summary>
        public void OnRealJoyStickPressDownEvent(EventObject obj)
        {
            stopClickTaskTimer();
        }

        /// <summary>
        /// Auto fight also ends the click timer early.
        /// </summary>
        public void OnAutoFightEvent(EventObject obj)
        {
            stopClickTaskTimer();
        }

        /// <summary>
        /// The first parameter starts or stops the click timer; an optional second one shows or
        /// hides the list with animation. Missing parameters do nothing.
        /// </summary>
        public void OnClickTaskIsStartTimerEvent(EventObject obj)
        {
            DefaultEventObject eventObject = obj as DefaultEventObject;
            if (eventObject != null)
            {
                if (eventObject.Param != null && eventObject.Param.Length != 0)
                {
                    bool isStartTimer = (bool)eventObject.Param[0];
                    if (isStartTimer)
                    {
                        startClickTaskTimer();
                    }else
                    {
                        stopClickTaskTimer();
                    }

                    if (eventObject.Param.Length>1)
                    {
                        bool isShow = (bool)eventObject.Param[1];
                        if (isShow)
                        {
                            ShowTaskView();
                        }
                        else
                        {
                            HideTaskView();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Any running timer is stopped first so only one exists; its callback stops it, which
        /// clears clickTaskTimerIsRun.
        /// </summary>
        public void startClickTaskTimer()
        {
            stopClickTaskTimer();
            clickTaskTimerIsRun = true;
            // The delay is TasklistFightRecover in milliseconds converted to seconds, e.g. 5000
            // gives 5.0. The value is read from config in OnOpen and kept across scene switches.
            autoFightClickTaskTimer = UIHelper.DelayInvoke((float)(TasklistFightRecover / 1000.0f), new EventHandler((object sender, EventArgs e) =>
            {
                stopClickTaskTimer();
            }), false);
        }

        /// <summary>
        /// With no timer running this only clears the flag.
        /// </summary>
        public void stopClickTaskTimer()
        {
            if (autoFightClickTaskTimer != null)
            {
                autoFightClickTaskTimer.Dispose();
                autoFightClickTaskTimer.Tick = null;
                autoFightClickTaskTimer = null;
            }
            clickTaskTimerIsRun = false;
        }

        /// <summary>
        /// Running sums of Time.deltaTime; each update adds to one and zeroes the other.
        /// </summary>
        public float IsMovingTime = 0;
        public float IsStandingTime = 0;
        public RoleSpriteBase mLeader = null;
        /// <summary>
        /// Returns early when config control is off, no leader is found, or the click timer runs.
        /// During auto fight it collapses the list outside dungeon mode and stops there.
        /// </summary>
        public void UpdateItemStateByConfig()
        {

            if (isOpenStateByConfig == false)
            {
                return;
            }
            if (mLeader == null && GameInstance.Game.GameScene != null)
            {
                mLeader = GameInstance.Game.GameScene.Leader;
            }

            if (mLeader == null)
            {
                return;
            }
            if (clickTaskTimerIsRun)
            {
                return;
            }
            bool fighting = GameInstance.LocalData.AutoFightData.Fighting;
            if (fighting)
            {
                if (!module.IsShowFuBenTask())
                {
                    if(module.isCanRunAllHide)
                    {
                        HideTaskView();
                    }
                }
                return;
            }
            // On the ground moving means Motor2D.IsMoving; in the air only path flight counts as
            // moving.
            if (mLeader.RoleAction.IsOnGround)
            {
                //在地面上move是否为0来判断
                if (mLeader.Motor2D.IsMoving)
                {
                    IsMovingTime += Time.deltaTime;
                    IsStandingTime = 0;
                }
                else
                {
                    IsStandingTime += Time.deltaTime;
                    IsMovingTime = 0;
                }
            }
            else
            {
                //在空中时候判断
                if (mLeader.Motor3D.FlyType == EFlyType.Path)
                {
                    IsMovingTime += Time.deltaTime;
                    IsStandingTime = 0;
                }
                else
                {
                    IsStandingTime += Time.deltaTime;
                    IsMovingTime = 0;
                }
            }

            // Any moving time collapses the list; a standing total of at least Taskliststandout /
            // 1000 expands it, e.g. 3000 needs 3.0. The module flags stop either pass from
            // repeating until the opposite one has run.
            if (IsMovingTime > 0)
            {
                if (!module.IsShowFuBenTask())
                {
                    if (module.isCanRunAllHide)
                    {
                        HideTaskView();
                    }
                }
            }
            else if (IsStandingTime >= (Taskliststandout / 1000f))
            {
                if (module.isCanRunAllShow)
                {
                    ShowTaskView();
                }
            }
        }
    }


}
