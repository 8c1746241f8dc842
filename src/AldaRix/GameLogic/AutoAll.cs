/*
 * Drives an automatic play mode for the game client. While Open is true, four observers on the UI
 * event center react to scene loads, sequence ends, task-item bindings and window openings. They
 * schedule delayed simulated clicks, close windows, start auto fight or send GM-style chat
 * commands. Many paths end by invoking OnClickTaskView on CurBindTaskItemView, so a click callback
 * and a bound task view must exist before those timers fire. Novice-guide windows are resolved to
 * a target widget by polling and then acted on through InvokeNoviceGuideWidgetEvent; windows
 * opened during the guide are stacked and closed together after the group's last step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using Server.Data;
using ZalbeRia;
using PELLAREX;
using Vector2 = ZalbeRia.Vector2;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// One shared instance holds the handler delegates. UnRegister must pass the same delegate
    /// objects that Register passed, which is why the handlers are built once in the constructor
    /// and kept in fields instead of being created per call.
    /// </summary>
    public class AutoAll
    {
        /// <summary>
        /// Each handler field is assigned exactly once in the constructor; subscribing and
        /// unsubscribing both depend on reusing these exact references.
        /// </summary>
        public Action<EventObject> SequencePlayFinish;
        public Action<EventObject> LoadScene;
        public Action<EventObject> TaskItemView_BindTask;
        public Action<EventObject> AutoAll_TaskFuBenUI;
        public Action<EventObject> OnOpenWindow;
        public Action<EventObject> OnSwitchIsPlayingSequence;
        /// <summary>
        /// Not subscribed by Register: HandleGuideWidget adds it only while a next guide step is
        /// pending, and it removes itself once the awaited window opens.
        /// </summary>
        public Action<EventObject> NoviceOpenWindow;
        /// <summary>
        /// Takes the number of conversation lines to click through and clicks the guide background
        /// on a repeating timer until the count runs out.
        /// </summary>
        public Action<int> OnShowTalk;

        #region declare public action

        /// <summary>
        /// Set through RegClickTaskView. The automatic task clicks go through it, and several call
        /// sites use Invoke or call it directly, so it must be assigned before any scheduled
        /// callback fires or those callbacks throw NullReferenceException.
        /// </summary>
        public static Action<TaskItemView> OnClickTaskView;
        /// <summary>
        /// Last main-task item view seen by the bind handler; the scheduled clicks target it rather
        /// than the view that was current when they were scheduled.
        /// </summary>
        public static TaskItemView CurBindTaskItemView;
        /// <summary>
        /// Task bound at that time; the bind handler compares its ID with each new binding so it
        /// acts only once per task.
        /// </summary>
        public static BaseTask CurBindTaskItemView_Task;

        #endregion

        public int CurNoviceID = -1;
        /// <summary>
        /// Updated whenever a NoviceGuide window opens, including for skipped groups; the
        /// MessageBox case auto-confirms only while this is 5 or 44.
        /// </summary>
        public int CurNoviceGroupID = -1;
        public bool mIsRunNoviceGuide = false;

        /// <summary>
        /// Integer UIViewID of the window the next guide step needs; HandleGuideWidget sets it and
        /// NoviceOpenWindow matches opened windows against it.
        /// </summary>
        public int mListenNoviceGuideUIView = -1;

        //所有因引导打开的UI都存储 CloseNoviceGuideUIView后 会统一关闭所有
        public Stack<UIViewID> mNoviceGuideUIViewStack = new Stack<UIViewID>();

        /// <summary>
        /// Keyed by the integer value of AutoTaskClickEvent. RegisterClickAction overwrites an
        /// earlier entry for the same key, and Execute does nothing for a key that was never
        /// registered.
        /// </summary>
        public Dictionary<int, Action> ButtonClickDict = new Dictionary<int, Action>();

        /// <summary>
        /// Backing flag for Open; Switch flips it directly but performs the same registration steps
        /// as the setter.
        /// </summary>
        public static bool IsOpenAuto = false;

        /// <summary>
        /// Set by OnLoadScene, even when auto mode is off, and cleared by the bind handler after it
        /// schedules its one-second click.
        /// </summary>
        public static bool IsLoadScene = false;

        /// <summary>
        /// Set when the leader arrives for a Talk task and cleared when a TaskChat or
        /// SequenceTaskChat guide opens; if still set one second after arrival, the task view is
        /// clicked again.
        /// </summary>
        public static bool IsWaitTalk = false;

        /// <summary>
        /// Creates a new instance only if Inst has been set to null; otherwise it returns the
        /// eagerly created instance below.
        /// </summary>
        public static AutoAll Instance => Inst ?? (Inst = new AutoAll());

        /// <summary>
        /// In seconds: the delay before most simulated clicks and the period of the talk-clicking
        /// timer.
        /// </summary>
        public static float TalkClickInterval = 2;

        /// <summary>
        /// Stored here; it reaches the leader and the chat command only when auto mode is opened,
        /// switched on or a scene loads.
        /// </summary>
        public static int MoveSpeedCoefficient = 2;

        public static AutoAll Inst = new AutoAll();

        /// <summary>
        /// Applies the coefficient to the local leader and also sends the text "-setspeed N"
        /// through the chat call; for example, val 2 sends "-setspeed 2".
        /// </summary>
        public static void SetMoveSpeedCoefficient(int val)
        {
            GameInstance.Game.GameScene.Leader.MoveSpeedCoefficient = val;
            var speed = string.Format("-setspeed {0}", val);
            GameInstance.Game.SpriteSendChat(0, "", "", speed, 0, ChatMsgState.Normal, "", 0f);
        }

        /// <summary>
        /// Setting true subscribes the handlers and reapplies the move speed. Setting false
        /// unsubscribes them, and the handlers also check this flag before acting.
        /// </summary>
        public static bool Open
        {
            set
            {
                IsOpenAuto = value;
                if (value)
                {
                    Instance.Register();
                    SetMoveSpeedCoefficient(MoveSpeedCoefficient);
                }
                else
                {
                    Instance.UnRegister();
                }
            }
            get { return IsOpenAuto; }
        }
        
        /// <summary>
        /// Only stores the value; the leader keeps its old speed until the next Open, Switch or
        /// scene load.
        /// </summary>
        public static int MoveSpeed
        {
            set { MoveSpeedCoefficient = value; }
        }

        /// <summary>
        /// Read each time a delay is scheduled, so a change affects only clicks scheduled after it.
        /// </summary>
        public static float TalkInterval
        {
            set { TalkClickInterval = value; }
        }

        // 用于GM界面数据还原
        public static string GMOptionString => "|" + TalkClickInterval + "|" + MoveSpeedCoefficient;

        /// <summary>
        /// Builds every handler. The lambdas capture this instance, so Execute, ButtonClickDict and
        /// the novice-guide fields they use belong to whichever instance ran this constructor.
        /// </summary>
        public AutoAll()
        {
            #region lamda

            SequencePlayFinish = (EventObject eve) =>
            {
                if (!Open)
                {
                    return;
                }
                var evo = eve as DefaultEventObject;
                var sequenceId = (int)evo.Param[0];
                // In a dungeon main task, the end of a sequence resumes auto fight if it has
                // stopped; anywhere else it arms the pathing fallback and may dismiss an NPC
                // voiceover.
                if (TaskModule.Instance.IsFuBenMainTask())
                {
                    if (!GameInstance.LocalData.AutoFightData.Fighting)
                    {
                        GameInstance.Game.GameScene.StartAutoFight(true, -1, true);
                    }
                }
                else
                {
                    // Starts the five-second fallback that clicks the task view if no auto pathing
                    // event arrives in time.
                    WaitAutoFindRoad();
                    var taskVO = TaskVOLogic.GetMainTaskVO(TaskClasses.Main);
                    // Only when the main task's first target type is 28 or 57 is the joystick
                    // view's voiceover panel checked; the panel must be visible for its click to
                    // be scheduled.
                    if (taskVO != null && (taskVO.TargetType1 == 28 || taskVO.TargetType1 == 57))
                    {
                        var _JoystickUIView = UIViewManager.Instance.GetView(UIViewID.Joystick) as JoystickUIView;
                        var npcVoiceoverView = _JoystickUIView.mNPCVoiceoverView;

                        Debug.LogError("画外音2 AutoAll : " + npcVoiceoverView.Visible);

                        if (npcVoiceoverView.Visible)
                        {
                            // One second later the action registered for NPCVoiceover_Click runs,
                            // if one was registered.
                            UIHelper.DelayInvokeOnlyOnce(1f, (s, e) => { Execute(AutoTaskClickEvent.NPCVoiceover_Click); });
                        }
                    }
                }

            };
            LoadScene = (EventObject eve) =>
            {
                OnLoadScene();
            };
            TaskItemView_BindTask = (EventObject eve) =>
            {
                if (!Open)
                {
                    return;
                }
                var evo = eve as DefaultEventObject;
                // Param[0] is the task item view and Param[1] the task it was bound to; the task
                // ID is read before the null check below.
                var itemView = (TaskItemView)evo.Param[0];
                BaseTask baseTask = (BaseTask)evo.Param[1];
                var taskid = baseTask.TaskVO.ID;
                // Task 1353 is clicked after 0.5 s and skips all the main-task handling below, but
                // only if its item view has a click handler.
                if (taskid == 1353)
                {
                    if (itemView.OnClickEvent != null)
                    {
                        UIHelper.DelayInvokeOnlyOnce(0.5f, (s, e) =>
                        {
                            itemView.OnClickEvent(itemView);
                        });
                        return;
                    }
                }
                // The rest applies only to main tasks; bindings for other task classes change no
                // state here.
                if (baseTask != null && baseTask.TaskClass == (int)TaskClasses.Main)
                {
                    //可跳过的任务
                    CurBindTaskItemView = itemView;
                    // A new task ID replaces the stored task. Rebinding the same ID returns early,
                    // so each task is handled once even when its view is rebound, but
                    // CurBindTaskItemView has already been moved to the newest view.
                    if (CurBindTaskItemView_Task == null || (CurBindTaskItemView_Task.TaskVO.ID != taskid))
                    {
                        CurBindTaskItemView_Task = baseTask;
                    }
                    else
                    {
                        if (CurBindTaskItemView_Task.TaskVO.ID == taskid) return;
                    }
                    // GetOff tasks are clicked after four seconds, and nothing after this block
                    // runs for them.
                    if (baseTask.TaskVO.TargetType1 == (int)TaskTypes.GetOff)
                    {
                        UIHelper.DelayInvokeOnlyOnce(4f, (s, e) =>
                        {
                            if (itemView.OnClickEvent != null)
                            {
                                itemView.OnClickEvent(itemView);
                            }
                        });
                        return;
                    }
                    else if (baseTask.TaskVO.TargetType1 == (int)TaskTypes.Trade || baseTask.TaskVO.TargetType1 == (int)TaskTypes.Trade2 || baseTask.TaskVO.TargetType1 == (int)TaskTypes.DaTingXunWen)
                    {
                        // Trade, Trade2 and DaTingXunWen tasks are completed through NextTask
                        // after 0.2 s, which schedules its own click at 0.3 s, and are clicked
                        // again 0.5 s later. The code after this branch still runs for them.
                        UIHelper.DelayInvokeOnlyOnce(0.2f, (s, e) =>
                        {
                            NextTask();
                            UIHelper.DelayInvokeOnlyOnce(0.5f, (ss, ee) =>
                            {
                                OnClickTaskView(CurBindTaskItemView);
                            });
                        });
                    }
                    // Same completion-and-click sequence for task types that IsGuideTask accepts.
                    if (IsGuideTask(baseTask.TaskVO.TargetType1))
                    {
                        UIHelper.DelayInvokeOnlyOnce(0.5f, (s, e) =>
                        {
                            NextTask();
                            UIHelper.DelayInvokeOnlyOnce(0.5f, (ss, ee) =>
                            {
                                OnClickTaskView(CurBindTaskItemView);
                            });
                        });
                    }

                    //有自动寻路的任务
                    WaitAutoFindRoad();
                    //载入场景之后，自动开启auto,之后任务绑定自动点击的逻辑，因为还没有绑定，会出现点不到的情况
                    if (IsLoadScene)
                    {
                        // After a scene load the click waits one second; IsLoadScene is then
                        // cleared so later bindings in the same scene do not repeat it.
                        UIHelper.DelayInvokeOnlyOnce(1f, (s, e) =>
                        {
                            if (itemView.OnClickEvent != null)
                            {
                                itemView.OnClickEvent(itemView);
                            }
                        });
                        if (IsLoadScene) IsLoadScene = false;
                    }


                }
            };

            AutoAll_TaskFuBenUI = (EventObject eve) =>
            {
                if (!Open)
                {
                    return;
                }
                var evo = eve as DefaultEventObject;
                // Param[0] is the button action the dungeon task UI wants pressed; it runs 0.5 s
                // after the event.
                var OnClick = (Action)evo.Param[0];
                UIHelper.DelayInvokeOnlyOnce(0.5f, (s, e) =>
                {
                    OnClick();
                });
            };
            OnSwitchIsPlayingSequence = (EventObject e) =>
            {
                var evo = e as DefaultEventObject;
                var value = (bool)evo.Param[0];
                // Only the change to false matters. The observer removes itself so it acts once
                // per registration, then runs the MoXiMain close action five seconds later.
                if (!value)
                {
                    UIEventCenter.Instance.UnRegisterObserver(EventType.OnSwitchIsPlayingSequence, OnSwitchIsPlayingSequence);
                    UIHelper.DelayInvokeOnlyOnce(5f, (s, eve) =>
                    {
                        Execute(AutoTaskClickEvent.MoXiMain_ClickClose);
                    });

                }
            };
            OnShowTalk = (int length) =>
            {
                // Repeats every TalkClickInterval seconds while the captured length counts down.
                // With length 3, the first three ticks click the guide background and the fourth,
                // at length 0, stops the timer by clearing Tick.
                UIHelper.DelayInvoke(TalkClickInterval, (s, e) =>
                {
                    if (length > 0)
                    {
                        Execute(AutoTaskClickEvent.GameGuide_ClickBackground);
                    }
                    else
                    {
                        var t = s as DispatcherTimer;
                        t.Tick = null;
                    }
                    length--;
                }, true);
            };
            NoviceOpenWindow = (EventObject eve) =>
            {
                var evo = eve as DefaultEventObject;
                var uiId = (UIViewID)evo.Param[0];
                // Waits for the window the next guide step needs. When it opens, its id is pushed
                // so CloseNoviceGuideUIView can close it later, and the observer removes itself so
                // each pending step records one window.
                if ((int)uiId == mListenNoviceGuideUIView)
                {
                    mNoviceGuideUIViewStack.Push(uiId);

                    UIEventCenter.Instance.UnRegisterObserver(EventType.OpenWindow, NoviceOpenWindow);
                }
            };
            OnOpenWindow = (EventObject eve) =>
            {
                if (!Open)
                {
                    return;
                }
                var evo = eve as DefaultEventObject;
                var id = (UIViewID)evo.Param[0];
                var view = (UIView)evo.Param[1];
                // Param[0] is the window id, Param[1] the view and Param[2] its open arguments;
                // only the NoviceGuide case reads the arguments.
                var param = (object[])evo.Param[2];
            
                Debug.Log("-----------OnOpenWindow----------| " +id+" |-------");
            
                switch (id)
                {
                    case UIViewID.NPCChuChang:
                        var npcFirstShowUIViewcs = (NpcFirstShowUIView)view;
                        // The NPC entrance window is closed half a second after it opens, and the
                        // view's close callback is run after the close.
                        UIHelper.DelayInvokeOnlyOnce(0.5f, (s, e) =>
                        {
                            UIViewManager.Instance.CloseWindow(UIViewID.NPCChuChang);
                            npcFirstShowUIViewcs.CloseCallback();
                        });
                        break;
                    case UIViewID.EraOpen:
                        UIHelper.DelayInvokeOnlyOnce(1f, (s, e) =>
                        {
                            Execute(AutoTaskClickEvent.EraOpen_ClickClose);
                        });
                        break;
                    case UIViewID.MessageBox:
                    case UIViewID.TopMessageBox:
                        // Message boxes are confirmed by pressing button index 1 after the talk
                        // interval, only while the last recorded novice group is 5 or 44.
                        if (CurNoviceGroupID == 5 || CurNoviceGroupID == 44)
                        {
                            UIHelper.DelayInvokeOnlyOnce(TalkClickInterval, (s, e) =>
                            {
                                var msgBox = UIViewManager.Instance.GetView(id) as MessageBoxView;
                                msgBox.ClickButton(1);
                            });
                        }
                        break;
                    case UIViewID.MoXiMainView:
                        var mainTaskVO = TaskVOLogic.GetMainTaskVO(TaskClasses.Main);
                        // On a RandomNum main task the view is closed after four seconds and the
                        // task completed. Otherwise, if a sequence is playing, the close waits for
                        // OnSwitchIsPlayingSequence; if none is playing, it happens after four
                        // seconds.
                        if (mainTaskVO.TargetType1 == (int)TaskTypes.RandomNum)
                        {
                            UIHelper.DelayInvokeOnlyOnce(4f, (s, e) =>
                            {
                                Execute(AutoTaskClickEvent.MoXiMain_ClickClose);
                                NextTask();
                            });
                        }
                        else
                        {
                            if (GameInstance.LocalData.IsPlayingSequence)
                            {
                                // Registered here, not in Register; the handler unregisters itself
                                // once the sequence stops.
                                UIEventCenter.Instance.RegisterObserver(EventType.OnSwitchIsPlayingSequence, OnSwitchIsPlayingSequence);
                            }
                            else
                            {
                                UIHelper.DelayInvokeOnlyOnce(4f, (s, e) =>
                                {
                                    Execute(AutoTaskClickEvent.MoXiMain_ClickClose);
                                });
                            }
                        }

                        break;
                    case UIViewID.SubmitTaskFinish:
                        // The submit button is pressed after the talk interval through the action
                        // registered for it.
                        UIHelper.DelayInvokeOnlyOnce(TalkClickInterval, (s, e) =>
                        {
                            Execute(AutoTaskClickEvent.SubmitTaskFinish_ClickSubmitButton);
                        });
                        break;
                    case UIViewID.XunMaShuoMing:
                        UIHelper.DelayInvokeOnlyOnce(1f, (s, e) =>
                        {
                            UIViewManager.Instance.CloseWindow(UIViewID.XunMaShuoMing);
                            // XunMaShuoMing is replaced by XunMaMain, whose BeginOnPartGame(false)
                            // runs once the view has opened, and by XunMaJoy.
                            UIViewManager.Instance.SafeOpenWindow(UIViewID.XunMaMain, (UIView viewm) =>
                            {
                                var xunMaView = viewm as XunMa_MainView;
                                xunMaView.BeginOnPartGame(false);
                            }, true);
                            UIViewManager.Instance.OpenWindow(UIViewID.XunMaJoy, true);
                        });
                        break;
                    case UIViewID.QuickUse:
                        UIHelper.DelayInvokeOnlyOnce(TalkClickInterval, (s, e) =>
                        {
                            // Quick-use prompts are accepted after the talk interval through their
                            // registered action.
                            Execute(AutoTaskClickEvent.QuickUse_Click);
                        });
                        break;
                    case UIViewID.GameGuide:
                        // How the guide window is handled depends on the trigger type the guide
                        // module recorded for it.
                        switch (GameGuideModule.Instance.CurTriggerType)
                        {
                            case TriggerChatType.RewardChat:
                                UIHelper.DelayInvokeOnlyOnce(TalkClickInterval, (s, e) =>
                                {
                                    Execute(AutoTaskClickEvent.GameGuide_ClickGetReward);
                                });
                                break;
                            case TriggerChatType.TaskChat:
                                // Task chats clear IsWaitTalk so the forced one-second click from
                                // OnLeaderMoveComlpleted is skipped, then every conversation line
                                // is clicked through.
                                var conversationsLength = GameGuideModule.Instance.ConversationsLength;
                                IsWaitTalk = false;
                                OnShowTalk(conversationsLength);
                                break;
                            case TriggerChatType.SequenceTaskChat:
                                // Sequence chats only clear IsWaitTalk; no clicks are scheduled
                                // for them.
                                IsWaitTalk = false;
                                break;
                            case TriggerChatType.DirectChatByID:
                                // Direct chats click through their lines without touching
                                // IsWaitTalk.
                                var length = GameGuideModule.Instance.ConversationsLength;
                                OnShowTalk(length);
                                break;
                        }
                        break;

                    case UIViewID.FuBenTab:
                        // Runs after 0.5 s and only for an EntryFuBen main task, whose TargetNPC1
                        // holds the dungeon id. Entry can stop at the single-dungeon check or at
                        // the level check; the level check shows a hint instead of entering.
                        UIHelper.DelayInvokeOnlyOnce(0.5f, (s, e) =>
                        {
                            var taskId = TaskModule.Instance.CurDoingTaskID;
                            var taskVO = TaskVOLogic.GetMainTaskVO(TaskClasses.Main);
                            if (taskVO.TargetType1 == (int)TaskTypes.EntryFuBen)
                            {
                                UIViewManager.Instance.CloseWindow(UIViewID.FuBenTab);
                                int fuBenId = taskVO.TargetNPC1;
                                // The tab is already closed at this point, so a failed entry check
                                // leaves no dungeon window open.
                                if (!TeamHotfixGameInterface.SafeEnterCopyJudge((int)FuBenType.FuBenType_Single, true))
                                {
                                    return;
                                }
                                var vo = FlatBufferVO<FuBenVO>.Instance.GetData(fuBenId);
                                if (vo != null)
                                {
                                    // For example, a dungeon with MinLevel 30 and a level-29 role
                                    // only shows the hint text.
                                    if (vo.MinLevel > Global.Data.roleData.Level)
                                    {
                                        Super.HintMainText(Global.GetLang("STR_101886"), false, false);
                                        return;
                                    }
                                    GameInstance.Game.SpriteEnterFuBen(vo.ID, true);
                                }
                            }
                        });

                        break;
                    case UIViewID.AnimationSkip:
                        // AnimationSkip 
                        UIHelper.DelayInvokeOnlyOnce(TalkClickInterval, (s, e) =>
                        {
                            // The skip runs after the talk interval, and the skip window is closed
                            // afterwards.
                            AnimationSkipUIModule.Instance.SkipAnimation();
                            UIViewManager.Instance.CloseWindow(UIViewID.AnimationSkip);
                        });
                        break;
                    case UIViewID.EquipPreview:
                        break;
                    case UIViewID.XunMaMain:
                        // Half a second after XunMaMain opens, the view fetched by id has its game
                        // ended.
                        UIHelper.DelayInvokeOnlyOnce(0.5f, (s, e) =>
                        {
                            var view2 = UIViewManager.Instance.GetView(UIViewID.XunMaMain) as XunMa_MainView;
                            view2.EndGame();
                        });
                        break;
                    case UIViewID.MessageTip:
                        // MessageTip 
                        break;
                    case UIViewID.InterActionIdentification:
                        // Finishes the interaction through the module, closes the window and
                        // clicks the task view to continue the task.
                        UIHelper.DelayInvokeOnlyOnce(TalkClickInterval, (s, e) =>
                        {
                            var interActionModule = ModuleManager.Instance.GetUILogic<InterActionModule>();
                            interActionModule.FinishInterAction();
                            UIViewManager.Instance.CloseWindow(UIViewID.InterActionIdentification);
                            OnClickTaskView(CurBindTaskItemView);
                        });
                        break;
                    case UIViewID.TransferCareer:
                        var careerTaskVO = TaskVOLogic.GetMainTaskVO(TaskClasses.Main);
                        // For main-task target types 28 or 57, each school-up condition with a
                        // parameter is fulfilled through a "-setschooldata" chat command. Other
                        // task types only close the window after the talk interval.
                        if (careerTaskVO.TargetType1 == 28 || careerTaskVO.TargetType1 == 57)
                        {
                            var conditionDict = FlatBufferVO<SchoolconditionVO>.Instance.GetData("");
                            if (conditionDict != null)
                            {
                                var nextSchoolupVO = TransferCareerModuleHotfixGameInterface.GetRoleNextSchoolupVo();
                                if (nextSchoolupVO != null)
                                {
                                    foreach (var condition in nextSchoolupVO.listGetcondition)
                                    {
                                        Debug.Log(" " + condition.Conditionpara);
                                        var conditionPara = condition.Conditionpara;
                                        var conditionValue = string.Empty;
                                        if (!string.IsNullOrEmpty(conditionPara))
                                        {
                                            // Only the last ';'-separated segment is used as the
                                            // value; for example, "3;10;25" gives "25". A
                                            // parameter without ';' is used whole, and an empty
                                            // one sends nothing.
                                            if (conditionPara.Contains(";"))
                                            {
                                                var paraSplits = conditionPara.Split(new char[] { ';' });
                                                conditionValue = paraSplits[paraSplits.Length - 1];
                                            }
                                            else
                                            {
                                                conditionValue = conditionPara;
                                            }
                                        }
                                        if (!string.IsNullOrEmpty(conditionValue))
                                        {
                                            // Sends, for example, "-setschooldata 4 25" for
                                            // condition ID 4. The window close and the delayed NPC
                                            // pathing run again for every condition that has a
                                            // value.
                                            var schoolCmd = string.Format("-setschooldata {0} {1}", condition.ID, conditionValue);
                                            GameInstance.Game.SpriteSendChat(2, Global.Data.roleData.RoleName, "", schoolCmd, 0, ChatMsgState.Normal, "", 0f);
                                            UIViewManager.Instance.CloseWindow(UIViewID.TransferCareer);
                                            if (nextSchoolupVO != null)
                                            {
                                                UIHelper.DelayInvokeOnlyOnce(0.2f, (s, e) =>
                                                {
                                                    TransferCareerModuleHotfixGameInterface.AutoFindRoadTransferNPC();
                                                });
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            UIHelper.DelayInvokeOnlyOnce(TalkClickInterval, (s, e) =>
                            {
                                UIViewManager.Instance.CloseWindow(UIViewID.TransferCareer);
                            });
                        }
                        break;
                    case UIViewID.TransferCareerBottomMainUI:
                        // Requests the next school-up by its ID and closes the bottom UI after the
                        // talk interval, only when a next level exists.
                        var schoolupVO = TransferCareerModuleHotfixGameInterface.GetRoleNextSchoolupVo();
                        if (schoolupVO != null)
                        {
                            UIHelper.DelayInvokeOnlyOnce(TalkClickInterval, (s, e) =>
                            {
                                TransferCareerModuleHotfixGameInterface.RequestSchoolUp(schoolupVO.ID);
                                UIViewManager.Instance.CloseWindow(UIViewID.TransferCareerBottomMainUI);
                            });
                        }
                        break;
                    case UIViewID.TransferCareerResult:
                        // After the result window closes: IsRequestTransferIng is cleared,
                        // OpenEraUI is raised, any wing override is removed, and NPC script
                        // 1000000 is run with argument 10.
                        UIHelper.DelayInvokeOnlyOnce(TalkClickInterval, (s, e) =>
                        {
                            UIViewManager.Instance.CloseWindow(UIViewID.TransferCareerResult);
                            GameInstance.LocalData.IsRequestTransferIng = false;
                            UIEventCenter.Instance.Execute(EventType.OpenEraUI);
                            GameInstance.Game.GameScene.Leader.SetOverrideWingData(null, OverrideWingType.None);
                            GameInstance.Game.SpriteRunNPCScript(1000000, 10);
                        });
                        break;
                    case UIViewID.StrongerMainUI:
                        break;
                    case UIViewID.ZhuiJia:
                        break;
                    case UIViewID.TradeBankMainUI:
                        var tradeTaskVO = TaskVOLogic.GetMainTaskVO(TaskClasses.Main);
                        // Only for main-task target type 65 is the bank window closed and the task
                        // clicked onward.
                        if (tradeTaskVO.TargetType1 == 65)
                        {
                            UIViewManager.Instance.CloseWindow(UIViewID.TradeBankMainUI);
                            OnClickTaskView(CurBindTaskItemView);
                        }
                        break;
                    case UIViewID.TouXianMain:
                        break;
                    case UIViewID.ZMDetail:
                        // Both ZM windows are closed as soon as the detail window opens.
                        UIViewManager.Instance.CloseWindow(UIViewID.ZMDetail);
                        UIViewManager.Instance.CloseWindow(UIViewID.ZMMain);
                        break;
                
                    case UIViewID.NoviceGuide:
                        // param[0] is expected to be the GameNoviceGuideVO of the step being
                        // shown; any other value only logs.
                        var data2 = param[0];
                        var currentVo = data2 as GameNoviceGuideVO;
                        if (currentVo == null)
                        {
                            Debug.Log("----Novice----", true);
                        }
                        else
                        {
                            Debug.Log("----Novice--| "+currentVo.ID);
                        
                            // Recorded before the skip check so the MessageBox case sees the group
                            // even when it is skipped.
                            CurNoviceGroupID = currentVo.GroupID;
                            // Groups that IsSkipNovice accepts are reported and removed through
                            // the module without clicking anything. WaitLeaderStateChange then
                            // clicks the task view only if the leader's state stays unchanged.
                            if (IsSkipNovice(currentVo.GroupID))
                            {
                                var module = ModuleManager.Instance.GetUILogic<GameNoviceGuideModule>();

                                UIViewManager.Instance.CloseWindow(UIViewID.NoviceGuide);
                                if ( module != null )
                                {
                                    module.SendGroupIdToServer(currentVo.GroupID, currentVo.IsHaveSkip);
                                    module.RemoveGroupFromVO(currentVo.GroupID);
                                    module.RemoveGuideIdToRms(currentVo.GroupID);
                                }
                                WaitLeaderStateChange();
                            }
                            else
                            {
                                var destUIView = UIViewManager.Instance.GetView((UIViewID) currentVo.UIViewID);
                                // Polling budget in seconds, shared with the timer closure and
                                // lowered by 0.2 each tick; subtracting 0.2 per tick from 3 drops
                                // below zero after about 16 ticks, just over three seconds.
                                var restTime = 3f;

                                // Polling starts only if the target view is already open with a
                                // main window; otherwise this step is neither clicked nor timed
                                // out.
                                if (destUIView != null && destUIView.MainWindow != null)
                                {
                                    UIHelper.DelayInvoke(0.2f, (s, e) =>
                                    {
                                        Widget _destWidget = null;
                                        string goodid = null;
                                        // 是职业相关,类似药品 然后包含/ 路径
                                        if (currentVo.IsGoodsGuide)
                                        {
                                            // For goods guides the widget is looked up by the
                                            // current occupation's goods id, unless the path
                                            // contains '/'.
                                            goodid = currentVo.GetCurrentOccGoodId();
                                        }
                                    
                                        // 由于prefabwidget里持有Transform 无法通过GetWindow直接获取指定widget
                                        if (currentVo.GuideWidget.Contains("/"))
                                        {
                                            // A path with '/' always takes the nested lookup, even
                                            // for goods guides.
                                            _destWidget = GetWidgetByNestPath(destUIView.MainWindow, currentVo.GuideWidget);
                                        }
                                        else
                                        {
                                            if (!string.IsNullOrEmpty(goodid))
                                            {
                                                _destWidget = destUIView.GetGuideWidget(goodid);
                                            }
                                            else
                                            {
                                                _destWidget = destUIView.GetGuideWidget(currentVo.GuideWidget);
                                                // background等无法通过 GetGuideWidget获取
                                                if (_destWidget == null && destUIView.MainWindow)
                                                {
                                                    _destWidget = destUIView.MainWindow.GetWidgetByName(currentVo.GuideWidget);
                                                }
                                            }
                                        }

                                        // On success the timer is stopped before handling, so each
                                        // step's widget is handled once.
                                        if (_destWidget != null)
                                        {
                                            var t = s as DispatcherTimer;
                                            t.Tick = null;
                                            HandleGuideWidget(_destWidget,currentVo);

                                        }
                                        else if (restTime < 0)
                                        {
                                            // On timeout the listener for the next step's window
                                            // is removed and the stack is emptied without closing
                                            // the windows in it.
                                            UIEventCenter.Instance.UnRegisterObserver(EventType.OpenWindow,
                                                NoviceOpenWindow);

                                            mNoviceGuideUIViewStack.Clear();
                                            var t = s as DispatcherTimer;
                                            t.Tick = null;
                                            Debug.Log("时间过长，没找到引导的目标widget");
                                        }
                                        else
                                        {
                                            restTime -= 0.2f;
                                        }
                                    },true);
                                }
                            }
                        }
                        break;
                    case UIViewID.WingStar:
                        var taskVO3 = TaskVOLogic.GetMainTaskVO(TaskClasses.Main);
                        if (taskVO3 != null)
                        {
                            // Wing or UseItem main tasks close WingStar and MenuBox and continue
                            // with the task.
                            if (taskVO3.TargetType1 == (int)TaskTypes.Wing || taskVO3.TargetType1 == (int)TaskTypes.UseItem)
                            {
                                UIViewManager.Instance.CloseWindow(UIViewID.WingStar);
                                UIViewManager.Instance.CloseWindow(UIViewID.MenuBox);
                                OnClickTaskView(CurBindTaskItemView);
                            }
                        }
                            break;
                    case UIViewID.ShouChongView:
                    case UIViewID.WeeklyGift:
                        // ShouChongView and WeeklyGift are closed as soon as they open.
                        UIViewManager.Instance.CloseWindow(id);
                        break;
                    case UIViewID.ArenaMain:
                        {
                            var taskVO2 = TaskVOLogic.GetMainTaskVO(TaskClasses.Main);

                            // On a PvpWatchRank main task it closes a window and clicks the task
                            // view onward.
                            if (taskVO2.TargetType1 == (int)TaskTypes.PvpWatchRank)
                            {
                                UIViewManager.Instance.CloseWindow(UIViewID.TradeBankMainUI);
                                OnClickTaskView(CurBindTaskItemView);
                            }
                        }
                            break;
                }
            };
            #endregion
        }
        #region declare user func

        /// <summary>
        /// Same effect as assigning the inverted value to Open; returns the new state.
        /// </summary>
        public static bool Switch()
        {
            IsOpenAuto = !IsOpenAuto;
            if (IsOpenAuto)
            {
                Instance.Register();
                SetMoveSpeedCoefficient(MoveSpeedCoefficient);
            }
            else
            {
                Instance.UnRegister();
            }

            return IsOpenAuto;
        }

        /// <summary>
        /// Sets IsLoadScene before the Open check, so a binding after a later Open still sees it.
        /// When auto mode is open, it reapplies the speed, starts auto fight in a dungeon main task
        /// and arms WaitLeaderStateChange.
        /// </summary>
        public static void OnLoadScene()
        {
            IsLoadScene = true;
            if (Open)
            {
                SetMoveSpeedCoefficient(MoveSpeedCoefficient);
                if (TaskModule.Instance.IsFuBenMainTask())
                {
                    GameInstance.Game.GameScene.StartAutoFight(true, -1, true);
                }
                WaitLeaderStateChange();
            }
        }

        public static bool OpenForceAutoFight()
        {
            return Open;
        }

        /// <summary>
        /// Ids 1007 and 1092 ignore auto mode and return IsAutoRun alone; any other id is automatic
        /// when auto mode is open or IsAutoRun is true. For example, IsAuto(1007, false) is false
        /// even while Open is true.
        /// </summary>
        public static bool IsAuto(int id, bool IsAutoRun)
        {
            switch (id)
            {
                case 1007:
                case 1092:
                    return false | IsAutoRun;
            }

            return Open || IsAutoRun;
        }

        public static void RegClickTaskView(Action<TaskItemView> func)
        {
            OnClickTaskView = func;
        }
        /// <summary>
        /// Marks the current main task complete through the GM utility, then clicks the bound task
        /// view 0.3 s later to pick up the next task; with no main task, nothing happens.
        /// </summary>
        public static void NextTask()
        {
            var taskVO = TaskVOLogic.GetMainTaskVO(TaskClasses.Main);

            if (taskVO != null)
            {
                GMUtils.GetInstance().nSetToTaskID = taskVO.ID;
                GMUtils.GetInstance().SetTaskToComplete(taskVO.ID);
                UIHelper.DelayInvokeOnlyOnce(0.3f, (s, e) =>
                {
                    OnClickTaskView.Invoke(CurBindTaskItemView);
                });
            }

        }
        #region handle task move completed

        /// <summary>
        /// Called with the action the leader will perform on arrival. When auto mode is open, it
        /// may rewrite that action through the ref parameter and arms one-second fallbacks that
        /// click the task view if the expected follow-up never happens.
        /// </summary>
        public static void OnLeaderMoveComlpleted(ref ExtActionTypes action)
        {
            if (!Open)
                return;
            var task = TaskModule.Instance.GetTaskById(GameInstance.LocalData.CurrRunTaskId);
            if (task != null)
            {
                var taskType = (TaskTypes)task.TaskVO.TargetType1;
                switch (taskType)
                {
                    case TaskTypes.InteractNpc:
                        // InteractNpc tasks are switched to the interaction action first, so the
                        // checks below see the rewritten value.
                        action = ExtActionTypes.EXTACTION_INTERACTION;
                        break;
                }

                if (task.TaskVO.TargetType1 == (int)TaskTypes.Talk)
                {
                    // The task id is captured so the fallback does nothing once a different task
                    // is running.
                    var curID = GameInstance.LocalData.CurrRunTaskId;
                    IsWaitTalk = true;
                    UIHelper.DelayInvokeOnlyOnce(1f, (s, e) =>
                    {
                        if (curID == GameInstance.LocalData.CurrRunTaskId)
                        {
                            if (IsWaitTalk)
                            {
                                Debug.Log("-------------force talk------------------");
                                OnClickTaskView.Invoke(CurBindTaskItemView);
                            }
                        }
                    });
                }
                if (action == ExtActionTypes.EXTACTION_CAIJI)
                {

                    var curTaskID = GameInstance.LocalData.CurrRunTaskId;
                    // Local flag shared by the two closures: the CaiJiManager_Execute observer
                    // clears it, and the one-second check clicks the task view only while the flag
                    // is still set for the same task.
                    var IsWaitCaiJi = true;
                    UIEventCenter.Instance.RegisterObserver(EventType.CaiJiManager_Execute, (EventObject e) =>
                    {
                        IsWaitCaiJi = false;
                        // Removes the observer through the overload that takes only the event
                        // type.
                        UIEventCenter.Instance.UnRegisterObserver((int)EventType.CaiJiManager_Execute);
                    });
                    UIHelper.DelayInvokeOnlyOnce(1f, (s, e) =>
                    {
                        if (curTaskID == GameInstance.LocalData.CurrRunTaskId && IsWaitCaiJi)
                        {
                            OnClickTaskView.Invoke(CurBindTaskItemView);
                        }
                    });
                }
                else if (action == ExtActionTypes.EXTACTION_KILLMONSTER)
                {
                    // Only task 1055 restarts auto fight on arrival, after 0.5 s and only if not
                    // already fighting.
                    if (GameInstance.LocalData.CurrRunTaskId == 1055)
                    {
                        UIHelper.DelayInvokeOnlyOnce(0.5f, (s, e) =>
                        {
                            if (!GameInstance.LocalData.AutoFightData.Fighting)
                            {
                                GameInstance.Game.GameScene.StartAutoFight(true, -1, true);
                            }
                        });
                    }
                }
                else if (action == ExtActionTypes.EXTACTION_ENTER_GEREN_FUBEN_LOGIC)
                {
                    // Task 1160 is clicked again after three seconds if it is still the running
                    // task.
                    if (GameInstance.LocalData.CurrRunTaskId == 1160)
                    {
                        UIHelper.DelayInvokeOnlyOnce(3f, (s, e) =>
                        {
                            if (GameInstance.LocalData.CurrRunTaskId == 1160)
                            {
                                OnClickTaskView.Invoke(CurBindTaskItemView);
                            }
                        });
                    }
                }
            }
        }

        #endregion

        #region 任务点击相关
        public static bool IsGuideTask(int taskTypes)
        {
            return false;
        }
        /// <summary>
        /// 用于按钮状态变化后，再点击按钮
        /// </summary>
        public static void WaitLeaderStateChange()
        {
            Debug.Log("WaitLeaderStateChange !");
            // Polls every 0.4 s. If the leader's active state differs from the one captured here,
            // polling stops without a click. If it stays the same for eleven ticks, times goes
            // from 10 to -1 and the twelfth tick, about 4.8 s in, clicks the task view.
            var state = GameInstance.Game.GameScene.Leader.RoleAction.ActiveState;
            var times = 10;
            UIHelper.DelayInvoke(0.4f, (s, e) =>
            {
                Debug.Log("wait " + state + " " + GameInstance.Game.GameScene.Leader.RoleAction.ActiveState + " " + times);
                if (times < 0)
                {
                    Debug.Log("wait to click!");
                    var t = s as DispatcherTimer;
                    t.Tick = null;
                    OnClickTaskView.Invoke(CurBindTaskItemView);
                }
                else
                {
                    if (state == GameInstance.Game.GameScene.Leader.RoleAction.ActiveState)
                    {
                        Debug.Log("wait state not changed !");
                        times--;
                    }
                    else
                    {
                        Debug.Log("wait state changed !");
                        var t = s as DispatcherTimer;
                        t.Tick = null;
                    }
                }
            }, true);
        }
        #endregion
        #endregion
        #region 指引相关
        /// <summary>
        /// Only group 9 is skipped; every other group is played through.
        /// </summary>
        public static bool IsSkipNovice(int GroupID)
        {
            switch (GroupID)
            {
                case 9:
                    return true;
            }

            return false;
        }

        public void RegisterClickAction(AutoTaskClickEvent autoTaskClickEvent, Action action)
        {
            // Both overloads end in the integer one, which overwrites any action already stored
            // for the same event.
            RegisterClickAction((int)autoTaskClickEvent, action);
        }
        public void RegisterClickAction(int autoTaskClickEvent, Action action)
        {
            ButtonClickDict[autoTaskClickEvent] = action;
        }

        public void Execute(AutoTaskClickEvent autoTaskClickEvent)
        {
            Execute((int)autoTaskClickEvent);
        }

        public void Execute(int eve)
        {
            // Unregistered events are ignored; a found action is run through Global.SafeRunAction.
            if (ButtonClickDict.TryGetValue(eve, out Action action))
            {
                Global.SafeRunAction(action);
            }
        }

        //实现ForceAutoFightModule的复杂逻辑
        public void OnSCMonster()
        {
            // Starts auto fight only while auto mode is open, in a dungeon main task, and when not
            // already fighting.
            if (!Open)
                return;
            if (TaskModule.Instance.IsFuBenMainTask())
            {
                if (!GameInstance.LocalData.AutoFightData.Fighting)
                {
                    GameInstance.Game.GameScene.StartAutoFight(true, -1, true);
                }
            }

        }

        public PELLAREX.Widget GetWidgetByNestPath(PrefabWidget prefabWidget, string path)
        {
            // Walks a slash-separated path one name at a time; for example, "A/B/C" finds A,
            // recurses with "B/C", then with "C", and returns C. An intermediate widget that is
            // not a PrefabWidget becomes null after the cast and ends the search with the
            // null-parent error.
            if (prefabWidget == null)
            {
                Debug.LogError("异常,寻找子节点时父节点传入为空");
                return null;
            }
            else
            {
                if (path.Contains("/"))
                {
                    var splits = path.Split(new char[] {'/'});
                    var nextWidget = prefabWidget.GetWidgetByName(splits[0]);
                    if (nextWidget == null)
                    {
                        Debug.LogError("  下未找到    " + splits[0]);
                        return null;
                    }
                    // Each call consumes only the first segment and passes the text after the
                    // first '/' down.
                    return GetWidgetByNestPath(nextWidget as PrefabWidget, path.Substring(path.IndexOf('/') + 1));
                }
                else
                {
                    var temp = prefabWidget.GetWidgetByName(path);
                    if (temp == null)
                    {
                        Debug.LogError("  下未找到    " + path);
                        return null;
                    }
                    return temp;
                }
            }
        }

        /// <summary>
        /// Simulates the player acting on the guide target. On a group's last step, the group is
        /// reported, removed and the guide window closed before the click. On other steps, the
        /// guide window is closed, the click simulated and the module advanced. A null widget or
        /// null step does nothing.
        /// </summary>
        public void InvokeNoviceGuideWidgetEvent(Widget destWidget, GameNoviceGuideModule module, GameNoviceGuideVO currentVo)
        {
            if (destWidget == null)
            {
                return;
            }

            Widget _destWidget = destWidget;

            GameNoviceGuideModule _module = module;

            GameNoviceGuideVO _currentVo = currentVo;


            if (_currentVo != null)
            {
                if (_currentVo.NextGuideVO == null)
                {
                    _module.SendGroupIdToServer(_currentVo.GroupID, _currentVo.IsHaveSkip);
                    _module.RemoveGroupFromVO(_currentVo.GroupID);
                    _module.RemoveGuideIdToRms(_currentVo.GroupID);
                    UIViewManager.Instance.CloseWindow(UIViewID.NoviceGuide);
                    // The finish UI appears only when the group's first step offers a skip.
                    if (_currentVo.FirstVOInGroup != null && _currentVo.FirstVOInGroup.IsHaveSkip)
                    {
                        _module.ShowFinishUI(_currentVo);
                    }
                    if (_currentVo.GuideType != (int)GameGuideType.OpenDialogBeforeFight)
                    {
                        // Dialog-before-fight guides leave ForceGuideIsRunFinish unchanged; other
                        // guide types set it to true.
                        GameInstance.LocalData.ForceGuideIsRunFinish = true;
                    }

                    // Widget types are tried in this order and the first match is used: TMButton
                    // click, Button click, TMImage press with zero positions, then Toggle.
                    var temp = _destWidget as TMButton;
                    if (temp != null)
                    {
                        Global.SafeRunAction(temp.OnClick);
                    }
                    else
                    {
                        var temp2 = _destWidget as Button;
                        if (temp2 != null)
                        {
                            if (temp2.OnClick != null)
                            {
                                temp2.OnClick();
                            }
                        }
                        else
                        {
                            var temp3 = _destWidget as TMImage;
                            if (temp3 != null)
                            {
                                Global.SafeRunAction(temp3.OnPressDown, ZalbeRia.Vector2.zero, ZalbeRia.Vector2.zero, ZalbeRia.Vector2.zero);
                            }
                            else
                            {
                                var temp4 = _destWidget as Toggle;
                                if (temp4 != null)
                                {
                                    if (temp4.OnCheckStateChanged != null)
                                    {
                                        // The handler receives the flipped value before isChecked
                                        // is assigned, so it sees the old state on the widget and
                                        // the new one as its argument.
                                        var tempisCheck = !temp4.isChecked;
                                        temp4.OnCheckStateChanged(temp4, tempisCheck);
                                        temp4.isChecked = tempisCheck;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    UIViewManager.Instance.CloseWindow(UIViewID.NoviceGuide);
                    var temp = _destWidget as TMButton;
                    if (temp != null)
                    {
                        Global.SafeRunAction(temp.OnClick);
                    }
                    else
                    {
                        var temp2 = _destWidget as Button;
                        if (temp2 != null)
                        {
                            if (temp2.OnClick != null)
                            {
                                temp2.OnClick();
                            }
                        }
                        else
                        {
                            var temp3 = _destWidget as TMImage;
                            if (temp3 != null)
                            {
                                Global.SafeRunAction(temp3.OnPressDown, ZalbeRia.Vector2.zero, ZalbeRia.Vector2.zero, ZalbeRia.Vector3.zero);
                            }
                            else
                            {
                                var temp4 = _destWidget as Toggle;
                                if (temp4 != null)
                                {
                                    if (temp4.OnCheckStateChanged != null)
                                    {
                                        var tempisCheck = !temp4.isChecked;
                                        temp4.OnCheckStateChanged(temp4, tempisCheck);
                                        temp4.isChecked = tempisCheck;
                                    }
                                }
                            }
                        }
                    }

                    // The module moves to the next step only after the widget has been acted on.
                    _module.RunNextGuideVo(_currentVo);
                }
            }
        }

        public void CloseNoviceGuideUIView(Action exitAction = null)
        {
            // Closes every window pushed while the guide ran, most recent first, then runs
            // exitAction if one was given.
            while (mNoviceGuideUIViewStack.Count != 0)
            {
                var id = mNoviceGuideUIViewStack.Pop();
                UIViewManager.Instance.CloseWindow(id);
            }
            Global.SafeRunAction(exitAction);
        }

        public void HandleGuideWidget(Widget _destWidget, GameNoviceGuideVO currentVo)
        {
            // Waits TalkClickInterval. For ordinary steps, it looks up step Step+1 of the same
            // group and, if that step exists, starts listening for its window before the click so
            // a window opened by the click is caught. It then acts on the widget. Steps 10502,
            // 11008 and 10603 get their own follow-ups; other steps close the guide-opened windows
            // when no next step exists.
            UIHelper.DelayInvokeOnlyOnce(TalkClickInterval, (sss, eee) =>
            {

                switch (currentVo.ID)
                {
                    case 10502:
                        break;
                    case 11008:
                        break;
                    case 10603:
                        break;
                    default:
                        var group = GameNoviceGuideVO.GeNoviceGuideVOByGroupId(currentVo.GroupID, currentVo.Step + 1);
                        if (group != null)
                        {
                            mIsRunNoviceGuide = true;
                            mListenNoviceGuideUIView = group.UIViewID;
                            // Subscribes NoviceOpenWindow to wait for the next step's window; it
                            // removes itself once that window opens.
                            UIEventCenter.Instance.RegisterObserver(EventType.OpenWindow, NoviceOpenWindow);
                        }
                        break;
                }
                var module = ModuleManager.Instance.GetUILogic<GameNoviceGuideModule>();
                InvokeNoviceGuideWidgetEvent(_destWidget, module, currentVo);
                switch (currentVo.ID)
                {
                    case 10502:
                        UIHelper.DelayInvokeOnlyOnce(0.5f, (ss, ee) =>
                        {
                            // After the click, the registered naming-confirm action runs half a
                            // second later.
                            Execute(AutoTaskClickEvent.Named_ClickOK);
                        });
                        break;
                    case 11008:
                        UIHelper.DelayInvokeOnlyOnce(1f, (ss, ee) =>
                        {
                            // Closes ZuoQiMain one second later and returns to the task view.
                            UIViewManager.Instance.CloseWindow(UIViewID.ZuoQiMain);
                            OnClickTaskView(CurBindTaskItemView);
                        });
                        break;

                    case 10603:
                        UIHelper.DelayInvokeOnlyOnce(1f, (ss, ee) =>
                        {
                            // Agrees to the camera-perspective prompt one second after the click.
                            Execute(AutoTaskClickEvent.SettingCameraPerspective_ClickAgree);
                        });
                        break;
                    default:
                        // For example, step 3 of a group that has no step 4 ends the guide:
                        // stacked windows close, the pathing fallback starts and the window
                        // listener is removed.
                        if (GameNoviceGuideVO.GeNoviceGuideVOByGroupId(currentVo.GroupID, currentVo.Step + 1) == null)
                        {
                            CloseNoviceGuideUIView(()=> {
                                WaitAutoFindRoad();
                            });
                            UIEventCenter.Instance.UnRegisterObserver(EventType.OpenWindow, NoviceOpenWindow);
                            Debug.Log("最后一个step时，关闭因引导打开的UI");
                        }
                        break;
                }
            });
        }
        #endregion

        ~AutoAll()
        {
            // Unsubscribes the handlers if this instance is finalized.
            UnRegister();
        }

        #region register function
        public static void WaitAutoFindRoad()
        {
            var taskVO = TaskVOLogic.GetMainTaskVO(TaskClasses.Main);
            // Watches only main tasks of type Talk or EntryCaiji with an ID above 1011; task 1011
            // itself is not watched.
            if (taskVO != null && (taskVO.TargetType1 == (int)TaskTypes.Talk || taskVO.TargetType1 == (int)TaskTypes.EntryCaiji) && taskVO.ID > 1011)
            {
                var IsWaitAutoFindRoad = true;
                var taskID = taskVO.ID;
                // The observer clears the captured flag and removes itself by event type. If no
                // AutoFindRoad event arrives within five seconds, the observer is removed and the
                // task view clicked.
                UIEventCenter.Instance.RegisterObserver(EventType.AutoFindRoad, (EventObject e) =>
                {
                    IsWaitAutoFindRoad = false;
                    UIEventCenter.Instance.UnRegisterObserver((int)EventType.AutoFindRoad);
                });
                UIHelper.DelayInvokeOnlyOnce(5f, (s, e) =>
                {
                    if (IsWaitAutoFindRoad)
                    {
                        Debug.Log("过久没执行talk任务，自动点击taskview");
                        UIEventCenter.Instance.UnRegisterObserver((int)EventType.AutoFindRoad);
                        OnClickTaskView.Invoke(CurBindTaskItemView);
                    }
                });
            }
        }
        public void Register()
        {
            // Subscribes the four main handlers. NoviceOpenWindow and OnSwitchIsPlayingSequence
            // are subscribed separately, only when a guide step or a playing sequence needs them.
            UIEventCenter.Instance.RegisterObserver(EventType.SequencePlayFinish, SequencePlayFinish);
            UIEventCenter.Instance.RegisterObserver(EventType.LoadScene, LoadScene);
            UIEventCenter.Instance.RegisterObserver(EventType.TaskItemView_BindTask, TaskItemView_BindTask);
            UIEventCenter.Instance.RegisterObserver(EventType.OpenWindow, OnOpenWindow);
        }

        public void UnRegister()
        {
            // Passes the same delegate references Register used. NoviceOpenWindow and
            // OnSwitchIsPlayingSequence stay subscribed if they were pending.
            UIEventCenter.Instance.UnRegisterObserver(EventType.SequencePlayFinish, SequencePlayFinish);
            UIEventCenter.Instance.UnRegisterObserver(EventType.TaskItemView_BindTask, TaskItemView_BindTask);
            UIEventCenter.Instance.UnRegisterObserver(EventType.LoadScene, LoadScene);
            UIEventCenter.Instance.UnRegisterObserver(EventType.OpenWindow, OnOpenWindow);
        }

        #endregion
    }
}
