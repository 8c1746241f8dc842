/*
 * Abstract base for one row of a task list. The caller assigns task, calls BindWidget with the
 * row's prefab to look up and reset its child widgets, and then calls UpdateUI whenever the task
 * changes. OnLoopUpdateUI repeatedly refreshes only the cooldown overlay. UpdateUI picks one of
 * two effect widget sets (Zhu for ZhuXianRenWu tasks, Zhi for all others) and stores it in
 * mAnimationEffectWidget and mCompleteEffect, which the show and hide animation methods then use.
 * ClearUI drops the widget references and Clear drops the task and click callback, so BindWidget
 * and a task assignment must come before the next UpdateUI.
 */
using System;
using ZalbeRia;
using PELLAREX;

    public abstract class TaskItemBaseWidget
    {
        /// <summary>
        /// UpdateUI uses the first background for ZhuXianRenWu tasks and the second for every other
        /// task class.
        /// </summary>
        public static readonly string MAIN_TASK_BG_NAME = "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZhuJieMian_renwuD1_png";
        public static readonly string OTHER_TASK_BG_NAME = "/Game/UI/Atlas/MainUI/MainUI3/Frames/ZhuJieMian_renwuD2_png";

        /// <summary>
        /// Subclasses report their row kind; SetTaskDescription moves the description only when
        /// this returns Parent.
        /// </summary>
        public abstract TaskItemType GetTaskItemType();

        #region  数据变量

        //当前Item绑定的任务数据
        public AldaRix.GameLogic.BaseTask task;
        #endregion

        #region Default UI

        //UI控件部分
        //Item根节点控件
        public CanvasPanel mRootCanvasPanel;
        //任务icon
        public TMImage mTaskIconImage;
        //任务progress
        public TMTextBlock mProgressTextBlock;
        //任务进度条
        public ProgressBar ProgressBar_JinDu;
        //任务描述
        public RichTextBlock mDescriptionRichTextBlock;
        //点击任务执行按钮
        public TMButton mTaskBackButton;
        /// <summary>
        /// Found by the name Image_97 and may be null; UpdateUI then skips the background sprite.
        /// </summary>
        public Image mImageBg;

        //任务动态特效节点
        public PrefabWidget mAnimationEffectWidget;
        /// <summary>
        /// Hidden by BindWidget. UpdateUI shows it for XiuLianRenWu and DiGuoJingying tasks, and
        /// for ordinary unfinished tasks when refreshUiType is -1, but never hides it again itself.
        /// </summary>
        public PrefabWidget mTaskProgressEffectWidget;

        /// <summary>
        /// Visible only while SetTaskTrack reports the row as tracked.
        /// </summary>
        public CanvasPanel mTaskTrackEffect;
        
        /// <summary>
        /// Not looked up by name. It is an alias that UpdateUI sets to mCompleteEffectZhu or
        /// mCompleteEffectZhi, so it is null until the first UpdateUI.
        /// </summary>
        public CanvasPanel mCompleteEffect;

        /// <summary>
        /// Optional; BindWidget hides it when the prefab contains it.
        /// </summary>
        public TMImage m_TMImage_NanDu;

        /// <summary>
        /// Reward icon built in BindWidget and collapsed there. SetShowGoodIcon or
        /// DisplayAwardIconInvokeByChild makes it visible.
        /// </summary>
        public AldaRix.GameLogic.QuadGoodsIcon icon;
        #endregion


        #region  字段

        /// <summary>
        /// Cooldown overlay. It is hidden on bind and shown while the remaining cooldown fraction
        /// is above zero.
        /// </summary>
        public PrefabWidget mRenWuDaoJiShi;
        public Image mImage_CD;//冷却时间

        //设置响应win按钮事件
        public Action OnClickBackButton;
        //设置响应按下win按钮事件  参数true 按下
        public Action<bool> OnPressBackButton;
        //主窗口
        public PrefabWidget mMainWindow;
        #endregion

        public PrefabWidget MainWindow
        {
            get
            {
                return mMainWindow;
            }
        }

        /// <summary>
        /// When the row is tracked, this widget and mTaskSelectEffect both play the animation named
        /// by TaskVO.TypeEffect.
        /// </summary>
        public PrefabWidget mCommonRenWuLan01;
        public PrefabWidget mTaskSelectEffect;

        /// <summary>
        /// Each pair of effect widgets belongs to one task class. UpdateUI hides all four and then
        /// re-shows only the chosen pair's animation widget.
        /// </summary>
        public PrefabWidget mAnimationEffectWidgetZhu;
        public PrefabWidget mAnimationEffectWidgetZhi;
        public CanvasPanel mCompleteEffectZhu;
        public CanvasPanel mCompleteEffectZhi;

        /// <summary>
        /// 绑定UI _ 需要事先将任务数据赋值给Taskdata
        /// </summary>
        /// <param name="mainWindow"></param>
        public virtual void BindWidget(PrefabWidget mainWindow)
        {
            // The window is stored even when null. With null, every lookup is skipped and the
            // other fields keep whatever they pointed at before.
            mMainWindow = mainWindow;
            if (mainWindow != null)
            {
                mainWindow.SetVisibility(true);
                mRootCanvasPanel = mMainWindow.GetWidgetByName("RootCanvasPanel") as CanvasPanel;

                //任务描述
                mDescriptionRichTextBlock = mMainWindow.GetWidgetByName("RichTextBlock_Description") as RichTextBlock;
                //任务icon
                mTaskIconImage = mMainWindow.GetWidgetByName("TMImage_TaskIcon") as TMImage;

                mImageBg = mMainWindow.GetWidgetByName("Image_97") as Image;

                //任务进度 
                mProgressTextBlock = mMainWindow.GetWidgetByName("TextBlock_TaskProgress") as TMTextBlock;

                ProgressBar_JinDu = mMainWindow.GetWidgetByName("ProgressBar_JinDu") as ProgressBar;


                //去执行此任务按钮
                mTaskBackButton = mMainWindow.GetWidgetByName("TMButton_Back") as TMButton;
                // The click handler calls onClickBackButton, which reads OnClickBackButton only
                // when the click happens. The press lambda reads OnPressBackButton the same way,
                // so both delegates can be assigned after binding.
                if (mTaskBackButton)
                {
                    mTaskBackButton.mtag = "FilterButton";
                    mTaskBackButton.OnClick = onClickBackButton;
                    mTaskBackButton.OnPressed = (bool a) => { AldaRix.GameFramework.Global.SafeRunAction(OnPressBackButton, a); };
                }

                mAnimationEffectWidgetZhu = mMainWindow.GetWidgetByName("AniEffect_Z") as PrefabWidget;
                mAnimationEffectWidgetZhi = mMainWindow.GetWidgetByName("AniEffect") as PrefabWidget;

                mTaskProgressEffectWidget = mMainWindow.GetWidgetByName("ProgressEffect") as PrefabWidget;
                mTaskProgressEffectWidget.Visibility = UIVisibility.Hidden;

                // Both CompleteLoop lookups dereference the Zhu and Zhi effect widgets, so the
                // prefab must contain AniEffect_Z and AniEffect.
                mCompleteEffectZhu = mAnimationEffectWidgetZhu.GetWidgetByName("CompleteLoop") as CanvasPanel;
                mCompleteEffectZhi = mAnimationEffectWidgetZhi.GetWidgetByName("CompleteLoop") as CanvasPanel;
                mTaskTrackEffect = mMainWindow.GetWidgetByName("TaskTrackEffect") as CanvasPanel;

                mCommonRenWuLan01 = mMainWindow.GetWidgetByName("CommonRenWuLan01") as PrefabWidget;
                mTaskSelectEffect = mMainWindow.GetWidgetByName("TaskSelectEffect") as PrefabWidget;
                m_TMImage_NanDu = mMainWindow.GetWidgetByName("TMImage_NanDu") as TMImage;
                if (m_TMImage_NanDu != null)
                {
                    m_TMImage_NanDu.SetVisibility(false);
                }

                // The row's Icon child is wrapped as a reward icon and kept collapsed until reward
                // data is set.
                icon = new AldaRix.GameLogic.QuadGoodsIcon(mMainWindow.GetWidgetByName("Icon") as PrefabWidget, null);
                icon.SetVisibility(UIVisibility.Collapsed);
                //特效
                mMainWindow.PrefabStopUMGAnimationByName("Force_Hide");
                mMainWindow.PrefabStopUMGAnimationByName("Force_Show");

                mMainWindow.PrefabStopUMGAnimationByName("Hide");
                mMainWindow.PrefabStopUMGAnimationByName("Show");

                mMainWindow.PrefabStopUMGAnimationByName("TaskTrackEffect_Anim");

                mRenWuDaoJiShi = mMainWindow.GetWidgetByName("RenWuDaoJiShi") as PrefabWidget;
                mRenWuDaoJiShi.SetVisibility(false);
                mImage_CD = mRenWuDaoJiShi.GetWidgetByName("Image_CD") as Image;
                // The cooldown image starts with isCircle 0 and Alpha -1. Alpha is later
                // overwritten with the cooldown fraction.
                mImage_CD.SetMaterialProperty("isCircle", 0f);
                mImage_CD.SetMaterialProperty("Alpha", -1.0f);
            }
        }

        /// <summary>
        /// 更新UI需要先设置任务数据到
        /// </summary>
        /// <param name="refreshUiType"></param>
        public virtual void UpdateUI(int refreshUiType)
        {
            // The row counts as tracked when its own id is the tracked id, or when it is the
            // parent of the tracked task (&& binds before ||). For example, if task 1002 with
            // ParentTaskId 1000 is tracked, the row for task 1000 shows tracking.
            var nowTrack = AldaRix.GameLogic.FlatBufferVO<AldaRix.GameLogic.TaskVO>.Instance.GetData(AldaRix.GameLogic.BaseTask.TrackingTaskId);

            // task must be assigned and BindWidget must have run; a null task throws here.
            SetTaskDescription(task.Description);
            SetTaskTrack(task.TaskId == AldaRix.GameLogic.BaseTask.TrackingTaskId || nowTrack != null && nowTrack.ParentTaskId == task.TaskId);
            SetShowGoodIcon();

            if (mImageBg != null)
                mImageBg.SetSprite(task.TaskClass == AldaRix.GameLogic.TaskClassifyType.ZhuXianRenWu ? MAIN_TASK_BG_NAME : OTHER_TASK_BG_NAME);

            // All four effect widgets are hidden first, so switching a row between task classes
            // leaves no stale effect from the other set.
            mAnimationEffectWidgetZhu.Visibility = UIVisibility.Hidden;
            mAnimationEffectWidgetZhi.Visibility = UIVisibility.Hidden;
            mCompleteEffectZhu.Visibility = UIVisibility.Hidden;
            mCompleteEffectZhi.Visibility = UIVisibility.Hidden;

            if (task.TaskClass == AldaRix.GameLogic.TaskClassifyType.ZhuXianRenWu)
            {
                mAnimationEffectWidget = mAnimationEffectWidgetZhu;
                mCompleteEffect = mCompleteEffectZhu;
            }
            else
            {
                mAnimationEffectWidget = mAnimationEffectWidgetZhi;
                mCompleteEffect = mCompleteEffectZhi;
            }
            mAnimationEffectWidget.Visibility = UIVisibility.SelfHitTestInvisible;

            // A finished task shows its counts, a completed icon chosen by task class, the
            // completion loop and no cooldown overlay.
            if (task.IsCompleted)//完成状态
            {
                SetProgressTextBlockVisibility(UIVisibility.SelfHitTestInvisible);
                SetProgress(task.CurrentNumber, task.TargetNumber);
                //icon显示已炫染 书
                if (mTaskIconImage != null)
                {
                    //主线
                    if (task.TaskClass == AldaRix.GameLogic.TaskClassifyType.ZhuXianRenWu)
                    {
                        mTaskIconImage.SetSprite("/Game/UI/Atlas/0_20/RenWuIcon/Frames/Zhujiemian_MainTask_Complete_png");
                    }
                    //试炼
                    else if (task.TaskClass == AldaRix.GameLogic.TaskClassifyType.ShiLianRenWu)
                    {
                        mTaskIconImage.SetSprite("/Game/UI/Atlas/0_20/RenWuIcon/Frames/Zhujiem_Complete_png");
                    }
                    //每日活跃
                    else if (task.TaskClass == AldaRix.GameLogic.TaskClassifyType.MeiRiRenWu)
                    {
                        mTaskIconImage.SetSprite("/Game/UI/Atlas/0_20/RenWuIcon/Frames/Zhujiemian_ShiLi_Complete_png");
                    }
                    else
                    {
                        mTaskIconImage.SetSprite("/Game/UI/Atlas/0_20/RenWuIcon/Frames/Zhujiem_Complete_png");
                    }
                }
                mCompleteEffect.Visibility = UIVisibility.SelfHitTestInvisible;
                //TaskCompleteLoop
                mAnimationEffectWidget.PlayUMGAnimationByName("TaskCompleteLoop");
                mRenWuDaoJiShi.SetVisibility(false);
            }
            else//未完成状态
            {
                //icon显示未炫染 书
                if (task.TaskVO != null)
                {
                    if (mTaskIconImage != null)
                    {
                        mTaskIconImage.SetSprite(task.TaskVO.TypeIcoPath);
                    }
                }

                SetProgressTextBlockVisibility(UIVisibility.SelfHitTestInvisible);
                //用进度条的任务

                if (task.TaskClass == AldaRix.GameLogic.TaskClassifyType.XiuLianRenWu)
                {
                    if (ProgressBar_JinDu != null)
                    {
                        ProgressBar_JinDu.value = 0;
                        ProgressBar_JinDu.Visibility = UIVisibility.Hidden;
                    }

                    SetProgress(task.CurrentNumber, task.TargetNumber);

                    mTaskProgressEffectWidget.Visibility = UIVisibility.SelfHitTestInvisible;
                }
                else if (task.TaskClass == AldaRix.GameLogic.TaskClassifyType.DiGuoJingying)
                {
                    if (ProgressBar_JinDu != null)
                    {
                        ProgressBar_JinDu.value = 0;
                        ProgressBar_JinDu.Visibility = UIVisibility.Hidden;
                    }
                    var maxNum = AldaRix.GameLogic.UnifiedConfig.SpecialPara.GetIntData("DGXF_EveryTurnNum");
                    SetProgress(AldaRix.GameFramework.Global.Data.CurrentCopyTeamData.EmpirePatrolProgress, maxNum);

                    mTaskProgressEffectWidget.Visibility = UIVisibility.SelfHitTestInvisible;
                }
                else if (task.TaskClass == AldaRix.GameLogic.TaskClassifyType.MeiRiRenWu && task.TaskId == AldaRix.GameLogic.DailyTask.EndTask)
                {
                    if (ProgressBar_JinDu != null)
                    {
                        ProgressBar_JinDu.value = 0;
                        ProgressBar_JinDu.Visibility = UIVisibility.Hidden;
                    }
                    SetProgress(1, 1);
                    //icon显示已炫染 书
                    if (mTaskIconImage != null)
                    {
                        mTaskIconImage.SetSprite("/Game/UI/Atlas/0_20/RenWuIcon/Frames/Zhujiemian_ShiLi_Complete_png");
                    }
                    mCompleteEffect.Visibility = UIVisibility.SelfHitTestInvisible;
                }
                else if (task.IsTargetType1((int)AldaRix.GameLogic.TaskTargetType.Target_InPlayerInteract))
                {
                    // While interacting, the text becomes a countdown and the bar drains. TaskTime
                    // is in seconds and the elapsed time is in milliseconds. With TaskTime 10 and
                    // 4000 ms elapsed, the text reads 6s and the bar value is 0.6.
                    if (task.IsInInteract)
                    {
                        //进度text 显示 倒计时
                        if (mProgressTextBlock != null)
                        {
                            mProgressTextBlock.text = string.Format("{0}s", task.TaskVO.TaskTime - ((AldaRix.GameFramework.TimeManager.GetCorrectLocalTime() - task.InteractStartTime) / 1000));
                        }

                        //开启进度条
                        if (ProgressBar_JinDu != null)
                        {
                            ProgressBar_JinDu.Visibility = UIVisibility.HitTestInvisible;
                            ProgressBar_JinDu.value = 1f - (float)(AldaRix.GameFramework.TimeManager.GetCorrectLocalTime() - task.InteractStartTime) / (task.TaskVO.TaskTime * 1000);
                        }
                    }
                    else
                    {
                        SetProgress(task.CurrentNumber, task.TargetNumber);
                        if (ProgressBar_JinDu != null)
                        {
                            ProgressBar_JinDu.value = 0;
                            ProgressBar_JinDu.Visibility = UIVisibility.Hidden;
                        }
                    }
                }
                else
                {
                    if (ProgressBar_JinDu != null)
                    {
                        ProgressBar_JinDu.value = 0;
                        ProgressBar_JinDu.Visibility = UIVisibility.Hidden;
                    }

                    SetProgress(task.CurrentNumber, task.TargetNumber);

                    // A refreshUiType of -1 also plays ShuaGuai_anim on the progress effect; other
                    // values leave that effect as an earlier call left it.
                    if (refreshUiType == -1)
                    {
                        mTaskProgressEffectWidget.Visibility = UIVisibility.SelfHitTestInvisible;
                        mTaskProgressEffectWidget.PlayUMGAnimationByName("ShuaGuai_anim");
                    }
                }
                // Every unfinished branch ends with the completion effect hidden and the cooldown
                // overlay reset to hidden.
                mCompleteEffect.Visibility = UIVisibility.Hidden;

                mRenWuDaoJiShi.SetVisibility(false);

                // ClickRunRemainTime is divided by CDTime converted from milliseconds to seconds.
                // With CDTime 5000 and 2 s remaining the fraction is 0.4, which becomes the image
                // Alpha. A fraction of 0 or less keeps the overlay hidden.
                if (task.TaskVO != null && task.TaskVO.CDTime > 0)
                {
                    var CDPast = task.ClickRunRemainTime / (task.TaskVO.CDTime / 1000.0f);
                    if (CDPast > 0)
                    {
                        mRenWuDaoJiShi.SetVisibility(true);
                        if (mImage_CD != null)
                        {
                            mImage_CD.SetMaterialProperty("Alpha", CDPast);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lighter per-tick refresh that uses the same cooldown fraction as UpdateUI. It hides the
        /// overlay once the fraction reaches 0 and does nothing for tasks without a cooldown. It
        /// needs task and a bound window.
        /// </summary>
        public virtual void OnLoopUpdateUI()
        {
            if (task.TaskVO != null && task.TaskVO.CDTime > 0)
            {
                var CDPast = task.ClickRunRemainTime / (task.TaskVO.CDTime / 1000.0f);
                if (CDPast > 0)
                {
                    // Visibility is set only on the change, not on every tick.
                    if (!mRenWuDaoJiShi.isVisibility)
                    {
                        mRenWuDaoJiShi.SetVisibility(true);
                    }
                    if (mImage_CD != null)
                    {
                        mImage_CD.SetMaterialProperty("Alpha", CDPast);
                    }
                }
                else
                {
                    mRenWuDaoJiShi.SetVisibility(false);
                }


            }
        }

        public void SetProgressTextBlockVisibility(UIVisibility visibility)
        {
            if (mProgressTextBlock != null)
            {
                mProgressTextBlock.Visibility = visibility;
            }
        }


        public    void SetTaskDescription(string description)
        {
            if (mDescriptionRichTextBlock != null)
            {
                // Parent rows move the description to y 42 once all subtasks are finished and to y
                // 14 otherwise.
                if (TaskItemType.Parent == GetTaskItemType())
                {
                    if (task.AllSubTaskIsAllFinish())
                    {
                        mDescriptionRichTextBlock.slotPosition= new Vector2(68, 42);
                    }
                    else
                    {
                        mDescriptionRichTextBlock.slotPosition = new Vector2(68, 14);
                    }
                }
                //combatPowerTask_des为需要战力要求的战力值

                if (task.TaskVO != null && task.TaskVO.IsCombatPowerTask())
                {
            
                    // The description is a format string whose {0} receives the role's combat
                    // force wrapped in a color tag. The requirement is parsed from Parameters with
                    // default 0. With a requirement of 50000 and a force of 42000, the value is
                    // tagged TaskFailed; with a force of 60000, it is tagged Green.
                    var colorString = AldaRix.GameFramework.Global.Data.roleData.CombatForce < LibExt.SafeToInt32(task.TaskVO.Parameters, 0) ? "<TaskFailed>" : "<Green>";
                    mDescriptionRichTextBlock.text = string.Format(description, colorString + AldaRix.GameFramework.Global.ToString_Region(AldaRix.GameFramework.Global.Data.roleData.CombatForce) + "</>");
                }
                else
                {
                    mDescriptionRichTextBlock.text = description;
                }
            }
        }

        public void SetProgress(long currentNumber, long totalNumber)
        {
            if (mProgressTextBlock != null)
            {
                // Both numbers go through ToString_Region, so the text reads current/total in
                // region formatting.
                mProgressTextBlock.text = string.Format("{0}/{1}", AldaRix.GameFramework.Global.ToString_Region(currentNumber), AldaRix.GameFramework.Global.ToString_Region(totalNumber));
            }
        }

        /// <summary>
        /// 强制播放隐藏动画
        /// </summary>
        public void PlayForceHideAn()
        {
            // Each of the four play methods stops the other three main animations before playing
            // its own, so only one is active at a time. The hide variants also hide the current
            // effect widget.
            if (mMainWindow != null)
            {
                mMainWindow.PrefabStopUMGAnimationByName("Hide");
                mMainWindow.PrefabStopUMGAnimationByName("Show");
                mMainWindow.PrefabStopUMGAnimationByName("Force_Show");

                mMainWindow.PlayUMGAnimationByName("Force_Hide");
            }

            if (mAnimationEffectWidget != null)
            {
                mAnimationEffectWidget.Visibility = UIVisibility.Hidden;
            }
        }

        /// <summary>
        /// 强制播放显示动画
        /// </summary>
        public void PlayForceShowAn()
        {
            if (mMainWindow != null)
            {
                mMainWindow.PrefabStopUMGAnimationByName("Hide");
                mMainWindow.PrefabStopUMGAnimationByName("Show");
                mMainWindow.PrefabStopUMGAnimationByName("Force_Hide");

                mMainWindow.PlayUMGAnimationByName("Force_Show");
            }
        }

        /// <summary>
        /// 播放隐藏动画
        /// </summary>
        public void PlayHideAn()
        {
            if (mMainWindow != null)
            {
                mMainWindow.PrefabStopUMGAnimationByName("Show");
                mMainWindow.PrefabStopUMGAnimationByName("Force_Show");
                mMainWindow.PrefabStopUMGAnimationByName("Force_Hide");

                mMainWindow.PlayUMGAnimationByName("Hide");
            }

            if (mAnimationEffectWidget != null)
            {
                mAnimationEffectWidget.Visibility = UIVisibility.Hidden;
            }
        }

        /// <summary>
        /// 播放显示动画
        /// </summary>
        public void PlayShowAn()
        {
            // Also shows the chosen effect widget and plays TaskTanChu on it. That widget is null
            // before the first UpdateUI, so it is skipped then.
            if (mMainWindow != null)
            {
                mMainWindow.PrefabStopUMGAnimationByName("Hide");
                mMainWindow.PrefabStopUMGAnimationByName("Force_Show");
                mMainWindow.PrefabStopUMGAnimationByName("Force_Hide");

                mMainWindow.PlayUMGAnimationByName("Show");
            }

            //播放动效动态
            if (mAnimationEffectWidget != null)
            {
                mAnimationEffectWidget.Visibility = UIVisibility.SelfHitTestInvisible;
                mAnimationEffectWidget.PlayUMGAnimationByName("TaskTanChu");
            }
        }
        /// <summary>
        /// 设置任务追踪UI状态
        /// </summary>
        /// <param name="isTrack"></param>
        public void SetTaskTrack(bool isTrack)
        {
            // The tracked branch reads task.TaskVO.TypeEffect and uses mTaskSelectEffect and
            // mCommonRenWuLan01 whenever mTaskTrackEffect was found, so these must exist together.
            // The untracked branch hides only mTaskTrackEffect.
            if (isTrack)
            {
                // 追踪状态飘带上升
                if (mTaskTrackEffect != null)
                {
                    mTaskTrackEffect.Visibility = UIVisibility.HitTestInvisible;
                    mTaskSelectEffect.SetVisibility(true);
                    mCommonRenWuLan01.PlayUMGAnimationByName(task.TaskVO.TypeEffect);
                    mTaskSelectEffect.PlayUMGAnimationByName(task.TaskVO.TypeEffect);
                }
                if (this.mMainWindow != null)
                {
                    mMainWindow.PlayUMGAnimationByName("TaskTrackEffect_Anim");
                }
            }
            else
            {
                //非追踪状态飘带下落
                if (mTaskTrackEffect != null)
                {
                    mTaskTrackEffect.Visibility = UIVisibility.Hidden;
                }
            }
        }


        //设置任务奖励展示
        public void SetShowGoodIcon()
        {
            // The reward row is looked up by TaskVO.ID. With no row, or with icon null, the icon
            // keeps its current state, which is collapsed after BindWidget.
            if (task.TaskVO != null)
            {
                var taskRewardShowData = AldaRix.GameLogic.ConfigVO<AldaRix.GameLogic.TaskRewardShowVO>.Instance.GetData(task.TaskVO.ID);
                if (taskRewardShowData != null && icon != null)
                {
                    // ItemID is a single id, or a list of "goodsId,occupation" pairs joined by
                    // '|'.
                    var goods = new Server.Data.GoodsData() { nIdentified = 1 };

                    var ItemIdStrArray = taskRewardShowData.ItemID.Split('|');
                    // A single entry is used as the goods id directly. With several entries, each
                    // pair whose second part matches the role's Occupation is taken (for
                    // Occupation 3 the match is on OccupationID instead), and the last match wins.
                    // For example, 101,1|102,2 with Occupation 2 gives 102. Entries without a
                    // comma are skipped, and with no match GoodsID keeps its default value.
                    if (ItemIdStrArray.Length == 1)
                    {
                        goods.GoodsID = LibExt.SafeToInt32(ItemIdStrArray[0], 0);
                    }
                    else if (ItemIdStrArray.Length > 1)
                    {
                        var roleOccupation = AldaRix.GameFramework.Global.Data.roleData.Occupation;
                        var roleOccupationId = AldaRix.GameFramework.Global.Data.roleData.OccupationID;

                        for (var i = 0; i < ItemIdStrArray.Length; i++)
                        {
                            var idPair = ItemIdStrArray[i];
                            var strArr = idPair.Split(',');
                            if (strArr.Length > 1)
                            {
                                if (roleOccupation == 3)//可选职业的需要看具体的职业id
                                {
                                    if (roleOccupationId == LibExt.SafeToInt32(strArr[1], 0))
                                    {
                                        goods.GoodsID = LibExt.SafeToInt32(strArr[0], 0);
                                    }
                                }
                                else
                                {
                                      if (roleOccupation == LibExt.SafeToInt32(strArr[1], 0))
                                    {
                                        goods.GoodsID = LibExt.SafeToInt32(strArr[0], 0);
                                    }
                                }
                            }
                            
                        }
                    }

                    // The displayed count comes from the reward row's Num.
                    goods.GCount = taskRewardShowData.Num;

                    icon.SetGoodsData(goods);
                    icon.AddGoodsTipEvent(false);

                    icon.SetVisibility(UIVisibility.Visible);
                }
            }
        }


        public void onClickBackButton()
        {
            // 执行任务
            AldaRix.GameFramework.Global.SafeRunAction(OnClickBackButton);
        }

        /// <summary>
        /// Ids of 0 or below are ignored. Any other id is shown with count 1, and icon must still
        /// be set, so this cannot run after ClearUI.
        /// </summary>
        public void DisplayAwardIconInvokeByChild(int goodId)
        {
            if (goodId <= 0)
            {
                return;
            }

            var goods = new Server.Data.GoodsData();
            goods.GoodsID = goodId;
            goods.GCount = 1;
            icon.SetGoodsData(goods);
            icon.AddGoodsTipEvent(false);

            icon.SetVisibility(UIVisibility.Visible);
        }

        /// <summary>
        /// 清楚UI
        /// </summary>
        public virtual void ClearUI()
        {
            // Only references are dropped; the widgets themselves are not hidden or destroyed.
            // BindWidget must run again before UpdateUI.
            mRootCanvasPanel = null;
            mTaskIconImage = null;
            mProgressTextBlock = null;
            mDescriptionRichTextBlock = null;

            mTaskBackButton = null;

            mAnimationEffectWidget = null;
            mTaskProgressEffectWidget = null;
            mTaskTrackEffect = null;
            mCompleteEffect = null;
            m_TMImage_NanDu = null;

            icon = null;

            mMainWindow = null;
        }

        public virtual void Clear()
        {
            //此Wideget不能删除

            task = null;

            // Widget references and OnPressBackButton stay set; only the task and click callback
            // are released.
            OnClickBackButton = null;
        }

    }

