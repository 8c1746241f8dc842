/*
 * Ties one task's data to its row in the task list. BindTask stores a BaseTask, picks a widget
 * class for it and subscribes to tracking events; BindUIWidget then attaches that widget to one of
 * the row's sub-prefabs. Most queries forward to the task or its config row and return false, -1,
 * 0 or null when nothing is bound. Show, Hide and ShowSeconds drive the widget's animations, the
 * task's IsShow flag and its timer. DoTask runs the task or defers it while an NPC is bound. Clear
 * undoes the binding and subscriptions; ClearUI releases only the UI, counted by refreSize.
 */
using System;
using PELLAREX;
using ZalbeRia;
using ProtoBuf;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix.GameLogic;
using Server.Data;

namespace AldaRix.GameLogic
{
    public class TaskItemView
    {
        public const string CLICK_BUTTON_NAME = "TMButton_Back";
        /// <summary>
        /// 点击事件
        /// </summary>
        public Action<TaskItemView> OnClickEvent;

        /// <summary>
        /// 按下事件
        /// </summary>
        public Action OnPressEvent;

        /// <summary>
        /// 任务数据层
        /// </summary>
        public BaseTask task;

        /// <summary>
        /// 任务数据层
        /// </summary>
        public BaseTask Task { get { return task; } }

        /// <summary>
        /// UI层
        /// </summary>
        public PELLAREX.PrefabWidget mMainWindowItemZong;

        /// <summary>
        /// 任务UI控制层
        /// </summary>
        public TaskItemBaseWidget widget;

        /// <summary>
        /// 任务UILogic层
        /// </summary>
        public TaskUIView taskUIView;

        /// <summary>
        /// Read and written by the show and hide methods through the task; it reads false and
        /// ignores writes while no task is bound.
        /// </summary>
        public bool IsShow
        {
            get { return task != null ? task.IsShow : false; }
            set { if (task != null)task.IsShow = value; }
        }

        /// <summary>
        /// 是否强制显示
        /// </summary>
        public bool IsForceShow
        {
            get { return task != null ? task.IsForceShow : false; }
            set { if (task != null)task.IsForceShow = value; }
        }

        /// <summary>
        /// 是否显示时间
        /// </summary>
        public bool IsShowSeconds
        {
            get { return task != null? task.IsShowSeconds : false; }
            set { if (task != null) task.IsShowSeconds = value; }
        }

        public bool IsHaveRewardIconShow()
        {
            return task != null ? task.IsHaveRewardIconShow() : false;
        }

        /// <summary>
        /// 任务分类
        /// </summary>
        public int TaskClass
        {
            get { return task != null ? task.TaskClass : -1; }
        }

        /// <summary>
        /// 副本任务点击方式new
        /// </summary>
        public byte fubenTaskClickType
        { 
            get {
                if (task != null)
                {
                    TaskVO taskVO = task.TaskVO;
                    if (taskVO != null)
                    {
                        return taskVO.FubenTaskClickTypeNew;
                    }
                }
                // Returns 0 when there is no task or no config row.
                return 0;
            }        
        }

        /// <summary>
        /// 主界面
        /// </summary>
        public PELLAREX.PrefabWidget MainWindow
        {
            get {
                return widget != null ? widget.MainWindow : null;
            }
        }

        /// <summary>
        /// The owning view is kept for ShowSeconds, whose timer checks its AllItemAnIsShow.
        /// </summary>
        public TaskItemView(TaskUIView taskUIView)
        {
            this.taskUIView = taskUIView;
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        public void UpdateData(int triggerType = -1)
        {
            if (task != null)
            {
                task.UpdateData(triggerType);
            }
        }

        /// <summary>
        /// 判断当前是否是当前任务分类
        /// </summary>
        public bool IsTaskClasses(TaskClasses taskClasses)
        {
            if (task != null)
            {
                return task.TaskClass == (int)taskClasses;
            }
            return false;
        }

        /// <summary>
        /// 是否是树选择任务
        /// </summary>
        public bool IsTreeTask()
        {
            if (task != null)
            {
                return task.IsTreeTask();
            }
            return false;
        }

        /// <summary>
        /// 是否是采集任务
        /// </summary>
        public bool IsGatherTask()
        {
            if (task != null)
            {
                return task.IsGatherTask();
            }
            return false;
        }

        /// <summary>
        /// 子任务是否已经完成
        /// </summary>
        public bool CurrentIsEnd() {
            if (task != null)
            {
                return task.CurrentIsEnd();
            }
            return false;
        }

        /// <summary>
        /// 是否是积分任务
        /// </summary>
        public bool IsJifenTask()
        {
            if (task != null)
            {
                TaskVO taskVO = task.TaskVO;
                if (taskVO != null)
                {
                    return taskVO.IsJiFenTask();
                }
            }
            return false;
        }

        /// <summary>
        /// 升级后是否需要刷新当前任务UI
        /// </summary>
        public bool OnLevelUpIsCanRefrushTaskUI(int roleLevel)
        {
            if (task == null || task.TaskVO == null)
            {
                return false;
            }
            //发送等级已经够了。不需要再变化
            if (task.levelIsEnough)
            {
                return false;
            }
            // Example: with LimitLevel 30, role level 29 gives false and level 30 gives true; once
            // levelIsEnough is set, the answer stays false.
            return task.TaskVO.LimitLevel <= roleLevel;
        }

        /// <summary>
        /// 任务是否已经完成
        /// </summary>
        public bool IsCompleted()
        {
            if(task != null)
            {
                return task.IsCompleted;
            }
            return false;
        }

        /// <summary>
        /// 获取任务的货币类型
        /// </summary>
        public int GetCostMoneyType()
        {
            if (task != null)
            {
                return task.GetCostMoneyType();
            }
            return -1;
        }

        /// <summary>
        /// 更新进度
        /// </summary>
        public void UpdateProgressByMoney()
        {
            // GetCostMoneyType returns -1 without a task, so the body runs only for a bound task
            // with a positive money type.
            int costMoneyType = GetCostMoneyType();
            if (costMoneyType > 0)
            {
                // The current count becomes the amount of that money the role holds, and the
                // widget shows it against the target.
                task.CurrentNumber = Global.GetMoneyByType((MoneyTypes)costMoneyType);
                if(widget != null)
                {
                    widget.SetProgress(task.CurrentNumber, task.TargetNumber);
                }
            }
        }

        /// <summary>
        /// 是否是战斗力任务
        /// </summary>
        public bool IsCombatPowerTask()
        {
            if(task != null)
            {
                TaskVO taskVO = task.TaskVO;
                if (taskVO != null)
                {
                    return taskVO.IsCombatPowerTask();
                }
            }
            return false;
        }

        /// <summary>
        /// 更新战斗力任务的描述
        /// </summary>
        public void UpdateCombatPower()
        {
            if(widget != null)
            {
                widget.SetTaskDescription(task.Description);
            }
        }

        /// <summary>
        /// 绑定任务
        /// </summary>
        public void BindTask(BaseTask task)
        {
            // The task is stored even when null; a null task registers no events and leaves any
            // previous widget in place.
            this.task = task;
            if (task != null)
            {
                TaskVO taskVO = task.TaskVO;                
                // The checks run in order and the first match wins, so a config that is both JiFen
                // and parent gets a JiFen widget. Anything unmatched, including a missing config
                // row, gets the common widget.
                if (taskVO != null && taskVO.IsJiFenTask()) {
                    widget = new JiFenTaskItemWidget(task);
                }
                else if (taskVO != null && taskVO.IsParentTask())
                {
                    widget = new ParentTaskItemWidget(task);
                }             
				else if (taskVO != null && taskVO.IsYiTiaoLongTask())
				{
                    widget = new YiTiaoLongTaskItemWidget(task);
				}
                else if (taskVO != null && taskVO.IsFirstDayGuideTask())
                {
                    widget = new FirstDayGuideTaskItemWidget(task);
                }
                else if (taskVO != null && taskVO.IsHotfixCustomTask())
                {
                    widget = new CustomTaskItemWidget(task);
                }
                else
                {
                    widget = new CommonTaskItemWidget(task);
                }

                // A back-button click goes to OnClickBackButton and a press to OnPressEvent; both
                // are read at call time, so they can be set after binding.
                widget.OnClickBackButton = OnClickBackButton;
                widget.OnPressBackButton = (bool b) =>
                {
                    if(OnPressEvent != null)
                    {
                        OnPressEvent();
                    }
                };

                // The task keeps a back reference to this view and calls ActionShowFinished, which
                // hides the row.
                task.itemView = this;
                task.actShowFinished = ActionShowFinished;

                //事件关注
                UIEventCenter.Instance.RegisterObserver(EventType.RealJoyStickPressDown, OnCancelTrack);
                UIEventCenter.Instance.RegisterObserver(EventType.ClickScreenCancelAutoFindRoad, OnCancelTrack);
                UIEventCenter.Instance.RegisterObserver(EventType.TrackTask, OnStartTrack);
            }
        }

        /// <summary>
        /// Counts BindUIWidget calls so ClearUI releases the UI only when every bind has been
        /// matched; Clear resets it to 0.
        /// </summary>
        private int refreSize = 0;
        public void BindUIWidget(PELLAREX.PrefabWidget prefabWidget)
        {
            if (prefabWidget != null)
            {
				refreSize += 1;
                // Attaches this view to the prefab, so code holding the prefab can get back to its
                // TaskItemView.
                Global.SetParams<TaskItemView>(prefabWidget, this);
                mMainWindowItemZong = prefabWidget;

                //获取准备隐藏的控件
                PELLAREX.PrefabWidget prefabWidgetA = mMainWindowItemZong.GetWidgetByName("TaskMiniItemA") as PELLAREX.PrefabWidget;
                prefabWidgetA.SetVisibility(false, false, false);

                PELLAREX.PrefabWidget prefabWidgetC = mMainWindowItemZong.GetWidgetByName("TaskMiniItemC") as PELLAREX.PrefabWidget;
                prefabWidgetC.SetVisibility(false, false, false);

                PELLAREX.PrefabWidget prefabWidgetB = mMainWindowItemZong.GetWidgetByName("TaskMiniItemB") as PELLAREX.PrefabWidget;
                prefabWidgetB.SetVisibility(false, false, false);

                PELLAREX.PrefabWidget prefabWidgetD = mMainWindowItemZong.GetWidgetByName("TaskMiniItemD") as PELLAREX.PrefabWidget;
                prefabWidgetD.SetVisibility(false, false, false);


                PELLAREX.PrefabWidget prefabWidgetE = mMainWindowItemZong.GetWidgetByName("TaskMiniItemE") as PELLAREX.PrefabWidget;
                if (prefabWidgetE != null)
                {
                    prefabWidgetE.SetVisibility(false, false, false);
                }

                // This needs the widget that BindTask created; its item type picks the sub-prefab,
                // and D is shared by two types.
                switch (widget.GetTaskItemType())
                {
                    case TaskItemType.Common:
                        widget.BindWidget(prefabWidgetA);
                        break;
                    case TaskItemType.Parent:
                        widget.BindWidget(prefabWidgetC);
                        break;
                    case TaskItemType.JiFen:
                        widget.BindWidget(prefabWidgetB);
                        break;
                    case TaskItemType.YiTiaoLong:
                        widget.BindWidget(prefabWidgetD);
                        break;
                    case TaskItemType.FirstDayGuide:                                //天下第一步也用这个
                        widget.BindWidget(prefabWidgetD);
                        break;
                    case TaskItemType.HotfixCustom:             //运维自定义任务
                        widget.BindWidget(prefabWidgetE);
                        break;
                }
            }
        }

        /// <summary>
        /// 更新UI
        /// </summary>
        public void UpdateUI(int refreshUiType = -1)
        {
            // Forwards only when both a task and a UI are bound and a widget exists.
            if (task != null && mMainWindowItemZong != null)
            {
                if (widget != null)
                {
                    widget.UpdateUI(refreshUiType);
                }
            }
        }

        /// <summary>
        /// 每次刷新是的操作
        /// </summary>
        public void OnLoopUpdateUI()
        {
            if (task != null && mMainWindowItemZong != null)
            {
                if (widget != null)
                {
                    widget.OnLoopUpdateUI();
                }
            }
        }

        /// <summary>
        /// 动画完成之后的操作
        /// </summary>
        public void ActionShowFinished(BaseTask baseTask)
        {
            Hide(true);
        }


        #region 执行动画

        /// <summary>
        /// 强制显示
        /// </summary>
        public void Show()
        {
            // A hidden row plays the normal show animation; an already shown row plays the forced
            // show animation. A bound task is required.
            if (!task.IsShow)
            {
                PlayShowAn();
            }
            else
            {
                PlayForceShowAn();
            }
        }

        /// <summary>
        /// 显示时间
        /// </summary>
        public void ShowSeconds(float time)
        {
            // Nothing happens without a task or when the AutoTaskBox setting is off.
            if (task == null || Global.Data.roleData.sysSettingData.AutoTaskBox == false)
            {
                return;
            }

            //主线任务
            if (IsTaskClasses(TaskClasses.Main))
            {
                //如果当前任务没有显示的话，再显示
                if (!task.IsShow)
                {
                    // Main tasks are shown if hidden and never get a hide timer.
                    Show();
                }
                return;
            }
            //不是主线任务 且不是正在接的任务
            task.StopTimer();
            // The earlier timer has already been stopped; without a bound UI, the row is neither
            // shown nor given a new timer.
            if (mMainWindowItemZong != null)
            {
                Show();
                // When the time runs out, the row hides unless taskUIView.AllItemAnIsShow is true.
                task.StartTimer(time, (BaseTask task) =>
                {
                    if (!taskUIView.AllItemAnIsShow)
                    {
                        Hide(true);
                    }
                });
            }//end if
        }

        /// <summary>
        /// 强制隐藏
        /// </summary>
        public void Hide(bool isforce = true)
        {
            if (task == null)
                return;

            // The hide goes ahead only for a non-main task other than TaskModule's current task
            // and only with AutoTaskBox on; main and current tasks are never hidden here.
            if( !(!IsTaskClasses(TaskClasses.Main) && task.TaskId != TaskModule.Instance.CurDoingTaskID) || Global.Data.roleData.sysSettingData.AutoTaskBox == false)
            {
                return;
            }

            if(!isforce)
            {
                //单个显示的是正在进行的任务   如不让隐藏
                if(task.IsForceShow)
                {
                    return;
                }
            }

            // A shown row plays the hide animation; a hidden one plays the forced hide animation.
            if (task.IsShow)
            {
                PlayHideAn();
            }
            else
            {
                PlayForceHideAn();
            }
        }        

        /// <summary>
        /// 播放强制显示动画
        /// </summary>
        public void PlayForceShowAn()
        {            
            // Each of the four animation methods sets IsShow and stops the task timer even without
            // a widget, so a pending ShowSeconds timeout is cancelled; all of them need a bound
            // task.
            if (widget != null)
            {
                widget.PlayForceShowAn();
            }
            task.IsShow = true;
            task.StopTimer();
        }

        /// <summary>
        /// 播放强制隐藏动画
        /// </summary>
        public void PlayForceHideAn()
        {
            if (widget != null)
            {
                widget.PlayForceHideAn();
            }
            task.IsShow = false;
            task.StopTimer();
        }


        /// <summary>
        /// 播放隐藏动画
        /// </summary>
        public void PlayHideAn()
        {
            if (widget != null)
            {
                widget.PlayHideAn();
            }
            task.IsShow = false;
            task.StopTimer();
        }

        /// <summary>
        /// 播放显示动画
        /// </summary>
        public void PlayShowAn()
        {
            if (widget != null)
            {
                widget.PlayShowAn();
            }
            task.IsShow = true;
            task.StopTimer();
        }
        #endregion

        /// <summary>
        /// 点击关闭按钮
        /// </summary>
        public void OnClickBackButton()
        {
            if(OnClickEvent != null)
            {
                OnClickEvent(this);
            }
        }

        /// <summary>
        /// 做任务
        /// </summary>
        public void DoTask()
        {
            // With an NPC bound, the task does not run now. It is refused during an interact task
            // or while an interaction is being entered; otherwise the interaction is finished and
            // the task is stored in TaskModule.Waittask.
            if (Global.Data.roleData.BindNpcID > 0)
            {
                if (TaskModule.Instance.IsInInteractTask())
                {
                    Super.HintMainText("TaskInteract_Wait", false, false);
                    return;
                }

                if (InterActionManager.IsEnteringInteraction)//快速点击两次
                {
                    return;
                }

                GameFramework.ModuleManager.Instance.GetUILogic<InterActionModule>().FinishInterAction();//防止还在交互
                UIEventCenter.Instance.Execute(EventType.RefreshInterAction, new object[] { false });

                if (task != null)
                {
                    TaskModule.Instance.Waittask = task;
                }
            }
            else
            {
                // Otherwise the task runs directly, and the static DoTaskAction hook is then
                // invoked with it through SafeRunAction.
                if (task != null)
                {
                    task.DoTask();
                    Global.SafeRunAction<BaseTask>(BaseTask.DoTaskAction, task);
                }
            }
        }

        /// <summary>
        /// 可视化
        /// </summary>
        public void SetVisibility(PELLAREX.UIVisibility visibility)
        {
            if (mMainWindowItemZong != null)
            {
                mMainWindowItemZong.Visibility = visibility;
            }
        }

        /// <summary>
        /// 关闭当前的追踪任务
        /// </summary>
        public void OnCancelTrack(EventObject eventObj = null)
        {
            if(task != null)
            {
                // TrackingTaskId is static, so any bound row that receives these events clears the
                // shared tracking id.
                BaseTask.TrackingTaskId = 0;
                SetTaskTrack(false);
            }
        }

        /// <summary>
        /// 开始当前的追踪任务
        /// </summary>
        public void OnStartTrack(EventObject obj)
        {
            if(task != null)
            {
                DefaultEventObject param = obj as DefaultEventObject;
                // Param[0] is the tracked task id; a row also marks itself tracked when that
                // task's config names this row's task as its parent.
                int taskId = (int)param.Param[0];
                TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskId);
                if(taskId == task.TaskId || (taskVO != null && taskVO.ParentTaskId == task.TaskId))
                {
                    SetTaskTrack(true);
                }
                else
                {
                    SetTaskTrack(false);
                }
            }
        }

        /// <summary>
        /// 追踪状态，true-追踪，false-未追踪
        /// </summary>
        public void SetTaskTrack(bool isTrack)
        {
            if(widget != null)
            {
                widget.SetTaskTrack(isTrack);
            }
        }

        public int GetTaskId()
        {
            // This requires a bound task.
            return task.TaskId;
        }

        public void CheckTaskFinish() { }

        public void Clear()
        {
            refreSize = 0;
            // Uses the widget type's implicit truth test rather than a null comparison.
            if (mMainWindowItemZong)
            {
                // The prefab's back reference is cleared before this view drops the prefab.
                Global.SetParams<TaskItemView>(mMainWindowItemZong, null);
                mMainWindowItemZong = null;
            }

            OnClickEvent = null;
            task = null;            
            if(widget != null)
            {
                // The widget releases its UI and then its own state before it is dropped.
                widget.ClearUI();
                widget.Clear();
                widget = null;
            }

            // Matches the three observers added in BindTask.
            UIEventCenter.Instance.UnRegisterObserver(EventType.RealJoyStickPressDown, OnCancelTrack);
            UIEventCenter.Instance.UnRegisterObserver(EventType.ClickScreenCancelAutoFindRoad, OnCancelTrack);
            UIEventCenter.Instance.UnRegisterObserver(EventType.TrackTask, OnStartTrack);
        }

        public void ClearUI()
        {
            // Example: after two BindUIWidget calls, the first ClearUI leaves refreSize at 1 and
            // returns, and the second reaches 0 and releases the UI; the task and widget stay
            // bound.
            refreSize -= 1;
            if (refreSize > 0)
                return;
            mMainWindowItemZong = null;
            if (widget != null)
                widget.ClearUI();
        }
    }
}
