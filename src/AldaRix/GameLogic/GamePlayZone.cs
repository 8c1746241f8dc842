/*
 * Turns network failures into localized messages and stage-specific dialogs, and runs the client
 * side of clicking NPCs and other sprites. HandleGameConnectError is the error entry point: a
 * heartbeat timeout reconnects straight away, while any other error goes to a pre-login, pre-game
 * or in-game handler chosen by GameConnectionManager.Stage. Each of those handlers builds its text
 * with GetNetworkErrorMessage and offers return-to-login and, for some error codes, a reconnect
 * button. For NPCs, ProcessNpcClickOnStart picks the task a click applies to and stores it in
 * CurDongingTask, then sends a click, new-task or branch-list request. ProcessNpcClickOnResult
 * later reads CurDongingTask to choose plot, reward, branch-choice or dungeon handling.
 * LeftButtonClickOnSprite dispatches clicks by sprite and NPC type, reaching OpenDialogWithNpc,
 * which sets GameScene.DisableInput that the result handler clears again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Framework.Hotfix;
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.Network;
using Server;
using Server.Data;
using ZalbeRia;
using AldaRix.GameData;
using AldaRix.SDKManagement;

namespace AldaRix.GameLogic
{
    public partial class GamePlayZone
    {
        #region 成员属性

        /// <summary>
        /// Optional extra listener that HandleGameConnectError calls after its stage-specific
        /// handling for every non-timeout error; when null the call is skipped.
        /// </summary>
        public static Action<NetworkErrorEventArgs> NetworkErrorHandler;

        public HotfixObject mHotfixGamePlayZone;

        private Dictionary<int, Action<SocketConnectEventArgs>> mNetCommandCallbacks;

        #endregion 成员属性

        #region 网络异常

        /// <summary>
        /// Set to true by HandleInGameConnectError before it shows its dialog; the button callbacks
        /// of the network dialogs set it back to false.
        /// </summary>
        public bool isShowNetFailedDialog = false;

        /// <summary>
        /// 网络连接超时检测timer
        /// </summary>
        public DispatcherTimer taskDispatcherTimer = null;

        /// <summary>
        /// Builds the text for one error from its category. Socket errors give a prefix, the
        /// localized socket error name and the raw message in parentheses. Protocol errors use
        /// per-command code tables for three login and init commands, or else a generic
        /// command-and-code text. Timeouts give a fixed text. Platform errors consult the current
        /// server for code -5 and otherwise localize ErrorMsg. Any other category appends the args'
        /// string form.
        /// </summary>
        public static String GetNetworkErrorMessage(NetworkErrorEventArgs e)
        {
            switch (e.ErrorType)
            {
                // socket error
                case NetErrorType.Socket:
                    {
                        // The SocketErrorEvent enum name is used directly as the language key, so
                        // each socket error value is shown through its own localized entry.
                        StringBuilder sb = new StringBuilder(Global.GetLang("NetworkError"));
                        sb.Append(Global.GetLang(e.SocketErrorEvent.ToString()));
                        // The raw message is added only when non-empty, giving for example
                        // "<prefix><socket text>(detail)".
                        if (!string.IsNullOrEmpty(e.ErrorMsg))
                            sb.Append('(').Append(e.ErrorMsg).Append(')');

                        return sb.ToString();
                    }

                // Protocol Error
                case NetErrorType.Protocol:
                    string errormsg;
                    // Protocol errors are always logged with command and code before the text is
                    // chosen.
                    Debug.LogError("e.ErrorCmdID:" + e.ErrorCmdID + " e.ErrorCode:" + e.ErrorCode);
                    // Only these three command IDs have code tables, and the table value is itself
                    // a language key passed through GetLang. A code missing from its command's
                    // table falls to the generic text, for example an unmapped code 7 gives
                    // "<CmdError> <command enum name> (7)".
                    if (e.ErrorCmdID == (int)TCPGameServerCmds.CMD_SPD_LOGIN_ON && LoginOnErrorCodeMsg.TryGetValue(e.ErrorCode, out errormsg))
                        return Global.GetLang("LoginOnError") + Global.GetLang(errormsg);
                    else if (e.ErrorCmdID == (int)TCPGameServerCmds.CMD_SPD_INITGAME && InitGameErrorCodeMsg.TryGetValue(e.ErrorCode, out errormsg))
                        return Global.GetLang("CmdError") + Global.GetLang(errormsg);
                    else if (e.ErrorCmdID == (int)TCPGameServerCmds.CMD_SPD_LOGIN2 && LoginOn2ErrorCodeMsg.TryGetValue(e.ErrorCode, out errormsg))
                        return Global.GetLang("Login2OnError") + Global.GetLang(errormsg);
                    else
                        return string.Format(Global.GetLang("CmdError") + " {0} ({1})", (TCPGameServerCmds)e.ErrorCmdID, e.ErrorCode);

                // Heartbeat Happpend
                case NetErrorType.Timeout:
                    // Timeout text here is only reached if a caller asks for it, because
                    // HandleGameConnectError reconnects on timeouts without building a message.
                    return Global.GetLang("HeartbeatTimeout");

                // Application Error
                case NetErrorType.Platform:
                    {
                        // Code -5 reports the current server's availability. With no current
                        // server info the reconnect-failed text is returned.
                        if (e.ErrorCode == -5)
                        {
                            TMServerLeafInfo server = IServerListService.Instance.GetCurServerInfo();
                            if (server == null)
                                return Global.GetLang("ReconnectionFailed");

                            // An unset open time shows a message box directly from here and then
                            // falls through to return the localized ErrorMsg below, so the
                            // caller's dialog appears on top of it.
                            if (server.openTime == DateTime.MinValue)
                            {
                                MessageBoxView.ShowMessageBox(Global.GetLang("ServerUnavaliable"));
                            }
                            else
                            {
                                // The pre-creation text is chosen only when the server has both
                                // the Unavaliable flag and the Limited tag; any other server with
                                // an open time gets the maintenance text, both formatted with the
                                // open time.
                                if (server.HasFlag(ServerFlagMask.Unavaliable) && server.HasTag(ServerTagMask.Limited))
                                {
                                    return string.Format(Global.GetLang("STR_YuChuangjian"), Global.GetTimeString(server.openTime));
                                }

                                return string.Format(Global.GetLang("Login_SeverMaintenceMessage"), Global.GetTimeString(server.openTime));
                            }
                        }

                        // For platform codes other than -5, ErrorMsg is treated as a language key
                        // rather than shown as raw text.
                        return Global.GetLang(e.ErrorMsg);
                    }

                // Unknown Error
                default:
                    // Unknown categories concatenate the args' own string form after the prefix
                    // text.
                    return Global.GetLang("UnknownNetworkError") + e;
            }
        }

        /// <summary>
        /// 游戏中断线处理
        /// </summary>
        /// <param name="e"></param>
        public static void HandleGameConnectError(NetworkErrorEventArgs e)
        {
            // Timeouts bypass both the stage handlers and NetworkErrorHandler and go straight to a
            // reconnect with the notice view shown. Every other error is routed by connection
            // stage: InGame, PreGame, and anything else treated as pre-login.
            Debug.Log("HandleGameConnectError " + GameConnectionManager.Stage + " | " + GameLoginManager.LoginStage);
            if (e.ErrorType == NetErrorType.Timeout)
            {
                //本地检测到的  心跳超时  直接断线重连
                Debug.Log("Detect Heartbeat timeout. Auto reconnect");
                // The notice view is shown before ReconnectServer is called, so the player sees
                // the reconnect state while it runs.
                NetworkNoticeView.Show();
                GameConnectionManager.ReconnectServer();
            }
            else
            {
                // 中断线处理
                if (GameConnectionManager.Stage == GameStage.InGame)
                    HandleInGameConnectError(e);
                else if (GameConnectionManager.Stage == GameStage.PreGame)
                    HandlePreGameConnectError(e);
                else
                    HandlePreLoginConnectError(e);

                // Runs after the stage handler has queued its dialog, so a listener sees the error
                // only after the UI response has started.
                if (NetworkErrorHandler != null)
                    NetworkErrorHandler(e);
            }
        }

        /// <summary>
        /// 登陆时的中断线处理
        /// </summary>
        /// <param name="e"></param>
        public static void HandlePreLoginConnectError(NetworkErrorEventArgs e)
        {
            // Pre-login errors get a single button that only clears isShowNetFailedDialog and
            // closes the box; unlike the other handlers it makes no ReturnLogin call.
            Debug.Log("Handle PreLoginConnectError " + e);

            string errMsg = GetNetworkErrorMessage(e);

            MessageBoxView.ShowMessageBox(errMsg, Global.GetLang("BackLogin"),
                s =>
                {
                    GameInstance.Game.PlayZone.isShowNetFailedDialog = false;
                    s.CloseWindow();
                });
        }

        /// <summary>
        /// 预游戏时的中断线处理
        /// </summary>
        /// <param name="e"></param>
        public static void HandlePreGameConnectError(NetworkErrorEventArgs e)
        {
            Debug.Log("Handle PreGameConnectionError " + e);

            // The message is built once and reused by whichever dialog is chosen below.
            string errMsg = GetNetworkErrorMessage(e);

            // 如果是自动断线就不弹出确定重连的按钮
            bool isCurrentGameStarted = (e.ErrorCode != -100
                && e.ErrorCode != (int)SocketErrors.NetError
                && e.ErrorCode != (int)SocketErrors.ConnectionClosed);
            // Error codes -100, SocketErrors.NetError and SocketErrors.ConnectionClosed count as
            // automatic disconnects and get only a back-to-login button. Any other code also gets
            // a reconnect button. For example, a ConnectionClosed code makes isCurrentGameStarted
            // false and takes this single-button branch.
            if (!isCurrentGameStarted)
            {
                MessageBoxView.ShowMessageBox(errMsg, Global.GetLang("BackLogin"),
                s =>
                {
                    GameInstance.Game.PlayZone.isShowNetFailedDialog = false;
                    s.CloseWindow();
                    // ReturnLogin runs after the box is closed so the return to login starts from
                    // a dismissed dialog.
                    JoystickModule.ReturnLogin(BackLoginEvent.GameToLogin);
                });
            }
            else
            {
                MessageBoxView.ShowMessageBox(errMsg, Global.GetLang("BackLogin"),
                        s =>
                        {
                            s.CloseWindow();
                            JoystickModule.ReturnLogin(BackLoginEvent.GameToLogin);
                            // When AntiAddictionModule.IsInJinWan is true, each button of this
                            // dialog ends with a further ReturnLogin using GameToSDKLogin, the
                            // reconnect button included.
                            if (AntiAddictionModule.IsInJinWan)
                            {
                                JoystickModule.ReturnLogin(BackLoginEvent.GameToSDKLogin);
                            }
                        }
                        , Global.GetLang("Reconnection"), s =>
                        {
                            s.CloseWindow();
                            NetworkNoticeView.Show();
                            GameConnectionManager.ReconnectServer();
                            if (AntiAddictionModule.IsInJinWan)
                            {
                                JoystickModule.ReturnLogin(BackLoginEvent.GameToSDKLogin);
                            }
                        }, false, -1, null, MessageBoxType.NetWork);

            }
        }

        /// <summary>
        /// 游戏中的中断线处理
        /// </summary>
        /// <param name="e"></param>
        public static void HandleInGameConnectError(NetworkErrorEventArgs e)
        {
            // In-game errors close the socket and raise CloseInterAction before any branch runs,
            // so every path below starts from a closed connection with interactions told to close.
            Debug.Log("Handle InGameConnectionError " + e);

            //关闭Socket
            GameConnectionManager.CloseConnection();
            UIEventCenter.Instance.Execute(EventType.CloseInterAction);

            bool isNPCInteracting = false;//服务器已断线 ，此时判定玩家如果在 npc 互动或模态窗口，则弹框提示后返回login
            bool isCurrentGameStarted = true; //服务器已断线 ，此时判定玩家上次的game状态，是进入游戏过，还是还未进入游戏（则弹框显示错误后，返回login）
            // Built after the connection is closed but before any dialog, so all branches share
            // the same text.
            string errMsg = GetNetworkErrorMessage(e);

            // In this branch the player is sent back to login first, and the confirmation box
            // appears only when isCurrentGameStarted is also set.
            if (isNPCInteracting)
            {
                //返回登陆
                NetworkNoticeView.Hide();
                JoystickModule.ReturnLogin(BackLoginEvent.GameToLogin);
                if (isCurrentGameStarted)
                {
                    GameInstance.Game.PlayZone.isShowNetFailedDialog = true;
                    MessageBoxView.ShowMessageBox(errMsg, Global.GetLang("Store_Sure"), s =>
                    {
                        GameInstance.Game.PlayZone.isShowNetFailedDialog = false;
                        s.CloseWindow();
                        if (AntiAddictionModule.IsInJinWan)
                        {
                            JoystickModule.ReturnLogin(BackLoginEvent.GameToSDKLogin);
                        }
                    }, -1, null, true, MessageBoxType.NetWork);
                }
            }
            else if (isCurrentGameStarted)
            {
                // The reconnect notice is hidden, special windows closed and the joystick shown
                // again so the error dialog is the only active prompt.
                NetworkNoticeView.Hide();
                UIViewManager.Instance.CloseSpecialWindow();
                Global.IsDisplayJoyStick(true);

                // Stays true until one of this dialog's buttons resets it.
                GameInstance.Game.PlayZone.isShowNetFailedDialog = true;

                // 如果是自动断线就不弹出确定重连的按钮
                bool isInGame = GameInstance.Game.GameScene.Started;
                // Uses the same automatic-disconnect codes as the pre-game handler but also
                // requires GameScene.Started. For example, ErrorCode 0 with the scene not started
                // still yields false, so only the back-to-login button is offered, with
                // MessageBoxType.None.
                bool isCurrentGameStartedNotInNetError = (isInGame && e.ErrorCode != -100
                                                          && e.ErrorCode != (int)SocketErrors.NetError
                                                          && e.ErrorCode != (int)SocketErrors.ConnectionClosed);
                if (!isCurrentGameStartedNotInNetError)
                {
                    MessageBoxView.ShowMessageBox(errMsg, Global.GetLang("BackLogin"),
                        s =>
                        {
                            GameInstance.Game.PlayZone.isShowNetFailedDialog = false;
                            s.CloseWindow();
                            JoystickModule.ReturnLogin(BackLoginEvent.GameToLogin);
                        }, -1, null, true, MessageBoxType.None);
                }
                else
                {
                    MessageBoxView.ShowMessageBox(errMsg, Global.GetLang("BackLogin"),
                        s =>
                        {
                            GameInstance.Game.PlayZone.isShowNetFailedDialog = false;
                            s.CloseWindow();
                            JoystickModule.ReturnLogin(BackLoginEvent.GameToLogin);
                            if (AntiAddictionModule.IsInJinWan)
                            {
                                JoystickModule.ReturnLogin(BackLoginEvent.GameToSDKLogin);
                            }
                        }
                        , Global.GetLang("Reconnection"), s =>
                        {
                            GameInstance.Game.PlayZone.isShowNetFailedDialog = false;
                            s.CloseWindow();
                            NetworkNoticeView.Show();
                            GameConnectionManager.ReconnectServer();
                            // After the reconnect starts, the PreGameLoading window is closed.
                            UIViewManager.Instance.CloseWindow((int)UIViewID.PreGameLoading);
                            if (AntiAddictionModule.IsInJinWan)
                            {
                                JoystickModule.ReturnLogin(BackLoginEvent.GameToSDKLogin);
                            }
                        }, false, -1, null, MessageBoxType.NetWork);
                }
            }
            else
            {
                // Here the player is reconnected with the notice view shown and no dialog.
                NetworkNoticeView.Show();
                GameConnectionManager.ReconnectServer();
            }
        }

        #endregion 网络异常

        #region game

        /// <summary>
        /// Handles the reply to an NPC click. Input is re-enabled first so every early return below
        /// leaves the scene usable. Gather NPCs are handed to ProcessGatherNPC. Otherwise
        /// CurDongingTask, chosen during ProcessNpcClickOnStart, selects the task config and
        /// progress, and the method returns after logging if either is missing.
        /// </summary>
        public void ProcessNpcClickOnResult(Server.Data.NPCData npcData)
        {
            GameInstance.Game.GameScene.DisableInput = false;

            // Stored before any check so later UI works on this NPC even when handling stops
            // early.
            GameInstance.LocalData.npcData = npcData;

            var vo = FlatBufferVO<NPCInfoVO>.Instance.GetData(npcData.ExtensionID);
            if (vo == null)
            {
                Debug.LogError("can't find NPC ID " + npcData.ExtensionID);
                return;
            }

            if (vo.IsGatherNPC)//显示采集npc的可用状态
            {
                ProcessGatherNPC(npcData,vo);
                return;
            }

            // Becomes true only when TriggerTaskPlot reports that it took over the click; the rest
            // of this method is then skipped and the follow-up is left to the delegate passed to
            // it.
            bool finishedProcess = false;
            Server.Data.TaskData taskData = LeaderTaskDataHelper.GetTaskDataByID(CurDongingTask);
            TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(CurDongingTask);
            if (taskVo == null)
            {
                Debug.LogError("No TaskVO Found ! " + CurDongingTask);
                return;
            }

            if (taskData == null)
            {
                Debug.LogError("No TaskData Found ! " + CurDongingTask);
                return;
            }

            int taskClass = taskVo.TaskClass;
            // Completion is judged from both progress values of the current task.
            bool IsComplete = TaskVOLogic.JugeTaskComplete(taskVo, taskData.DoingTaskVal1, taskData.DoingTaskVal2);//任务是否已经完成
            if (IsComplete)//任务已经完结未提交时，需要触发任务剧情
            {
                Debug.LogWarning("TriggerTaskPlot1 | " + CurDongingTask);
                finishedProcess = ModuleManager.Instance.GetUILogic<GameGuideModule>().TriggerTaskPlot(npcData.NPCID, SystemHelpModes.BeforeCompTask, CurDongingTask, delegate(object s, EventArgs e)
                {
                    // Inside the plot callback, task classes 14 and 15 are completed directly with
                    // zero extra arguments. Other classes open the branch-choice or reward UI
                    // unless the task is marked to open the submit UI directly.
                    if (taskClass == 15 || taskClass == 14)
                    {
                        GameInstance.Game.SpriteCompleteTask(npcData.NPCID, CurDongingTask, 0, 0);
                    }
                    else
                    {
                        if (!taskVo.IsDirectOpenSubmitTaskFinishUI())  //区分代码设置的直接完成 和 点击NPC功能设置的 直接完成任务
                        {
                            if (taskVo.IsFenZhiChooseTask())
                            {
                                ModuleManager.Instance.GetUILogic<GameGuideModule>().ShowTaskFenzhi(npcData.NPCID, npcData.ExtensionID, CurDongingTask, false);
                            }
                            else
                            {
                                ModuleManager.Instance.GetUILogic<GameGuideModule>().ShowNPCReward(npcData.NPCID, npcData.ExtensionID, CurDongingTask, false);
                            }
                        }
                    }
                });
            }
            if (finishedProcess)
                return;

            //主线、临时任务与目标NPC的交互
            // 极速升级中，如果是剧情任务，由于大世界中的NPC可能对应多个剧情任务(数量会随着玩家进度的变化而变化)，
            // 因此此处会引发错误，使用剧情副本任务专用的处理流程
            if (taskClass == 0 && !IsComplete && Super.IsJuQingFuBenTask(CurDongingTask))
            {
                // Checked first in the chain, so an incomplete class-0 task that is a plot dungeon
                // task opens the entry view even if it also matches a later case.
                Global.ShowUI(UIViewID.EnterTaskFuBen, false, null, CurDongingTask, npcData.ExtensionID);
            }
            // 梦境任务：进入梦境副本
            else if (taskClass == 0 && !IsComplete && Super.IsDreamFuBenTask(CurDongingTask))
            {
                // A player in a team gets a confirmation box: the first button only closes it, and
                // the second sends a team-leave request and defers the dungeon request until a
                // TeamQuit event arrives.
                if (TeamHotfixGameInterface.IsHasTeam())
                {
                    MessageBoxView.ShowMessageBox(Global.GetLang("Task_DreamFuBenEnterTips"), Global.GetLang("STR_101243"),
                        (messageBoxView) =>
                        {
                            messageBoxView.CloseWindow();
                        }, Global.GetLang("STR_101244"), (messageBoxView) =>
                        {
                            TeamHotfixGameInterface.RequestTeamLeave();

                            // The observer is added on each confirm click and removes itself when it
                            // runs; the dungeon request is sent from inside it, so entry waits for the
                            // team-quit reply.
                            Action<EventObject> onTeamQuit = null;
                            onTeamQuit = (o) =>
                            {
                                UIEventCenter.Instance.UnRegisterObserver(EventType.TeamQuit, onTeamQuit);

                                GameInstance.Game.SpriteEnterTaskFuBen(CurDongingTask);
                            };
                            UIEventCenter.Instance.RegisterObserver(EventType.TeamQuit, onTeamQuit);

                            // The box closes right after registration; the dungeon request is sent
                            // only when the observer fires, not here.
                            messageBoxView.CloseWindow();

                        }, true, -1, null);
                }
                else
                {
                    // Without a team the dungeon request is sent at once.
                    GameInstance.Game.SpriteEnterTaskFuBen(CurDongingTask);
                }
            }
            // 支线任务：进入支线副本
            else if (taskClass == 1 && !IsComplete && Super.IsTaskCopyTask(CurDongingTask))
            {
                GameInstance.Game.SpriteEnterTaskFuBen(CurDongingTask);
            }
            else if (taskClass == 15 || taskClass == 14)
            {
                // Reached for class 14 or 15 tasks when no plot took over, completing them the
                // same way the plot callback does.
                GameInstance.Game.SpriteCompleteTask(npcData.NPCID, CurDongingTask, 0, 0);
            }
            else if (taskVo.TargetType1 == 76 && LeaderTaskDataHelper.GetTaskDataByTaskType(21) != null)
            {
                // Target type 76 together with an existing type-21 task lets only the copy team
                // leader enter; other members see a tip instead.
                if (Global.Data.CurrentCopyTeamData.LeaderRoleID == Global.Data.roleData.RoleID)
                {
                    DiGuoXunLuoGameInterface.EnterFuBen();
                }
                else
                {
                    Super.ShowTextTipMessage(Global.GetLang("WSF_Tip7"));
                }
            }
            else if (taskVo.TargetType1 == 22)
            {
                // For target type 22, TargetNPC1 is used as a dungeon ID, and the personal dungeon
                // opens only when that dungeon exists with FuBenUse equal to 1.
                int id = taskVo.TargetNPC1;
                FuBenVO fubenVo = FuBenVO.GetFuBenVOById(id);
                if (fubenVo != null && fubenVo.FuBenUse == 1)
                {

                    PersonalFuBenHotfixGameInterface.OpenPersonalFuBen(taskVo.TargetNPC1);
                }

            }
            else
            {
                // Every click that reaches this fallback is logged as an error with the task ID
                // and target type.
                Debug.LogError("ProcessNpcClickOnResult--task" + taskVo.ID + "|" + taskVo.TargetType1);
                // Because && binds tighter than ||, the taskData null check guards only the
                // completion test. Target types 0, 1, 13 and 37 show the UI regardless of
                // progress, while others need completion judged from the first value alone with 0
                // as the second. For example, target type 13 shows the reward UI even while
                // incomplete.
                if (taskVo != null && (taskVo.TargetType1 == 0 || taskVo.TargetType1 == 1
                    || taskVo.TargetType1 == 13 || taskVo.TargetType1 == 37
                    || taskData != null && TaskVOLogic.JugeTaskComplete(taskVo, taskData.DoingTaskVal1, 0)))
                {
                    if (!taskVo.IsDirectOpenSubmitTaskFinishUI())
                    {
                        if (taskVo.IsFenZhiChooseTask())
                        {
                            ModuleManager.Instance.GetUILogic<GameGuideModule>().ShowTaskFenzhi(npcData.NPCID, npcData.ExtensionID, CurDongingTask, false);
                        }
                        else
                        {
                            ModuleManager.Instance.GetUILogic<GameGuideModule>().ShowNPCReward(npcData.NPCID, npcData.ExtensionID, CurDongingTask, false);
                        }
                    }
                }
                
                // Target type 21 replaces any existing NamedTask instance with a new one for this
                // task, then starts it with the clicked NPC's extension ID.
                if (taskVo != null && taskVo.TargetType1 == 21)
                {
                    if (NamedTask.HasInstance())
                    {
                        NamedTask.Instance.Destroy();
                    }
                    NamedTask.CreateInstance(taskVo);
                    NamedTask.TryStart(npcData.ExtensionID);
                }
            }
        }
        /// <summary>
        /// Runs a gather click. Nothing happens unless GatherTime is -1. Otherwise the leader's
        /// action is set before the sprite is looked up, so it changes even when the sprite is
        /// missing. The NPC is then removed through ServerDelNPC with its extension ID plus a fixed
        /// offset, and the first current task whose TargetNPC1 is this NPC decides the next step.
        /// </summary>
        public void ProcessGatherNPC(Server.Data.NPCData npcData,NPCInfoVO vo)
        {
            if(npcData.GatherTime != -1)
            {
                return;
            }
            //判断NPC能否采集
            string[] gatherConditions = vo.GatherCondition.Split(',');

            GameScene.Leader.RoleAction.SetAction(GActions.GroundSubState);
            var gSprite = ObjectsManager.FindSprite(npcData.NPCID);
            if (gSprite == null)
            {
                return;
            }
            GameScene.ServerDelNPC(npcData.ExtensionID + 2130706432L);
            if (Global.Data.roleData != null && Global.Data.roleData.TaskDataList != null && Global.Data.roleData.TaskDataList.Count > 0)
            {
                for (int i = 0; i < Global.Data.roleData.TaskDataList.Count; i++)
                {
                    TaskVO tmpVo = FlatBufferVO<TaskVO>.Instance.GetData(Global.Data.roleData.TaskDataList[i].TaskID);
                    if (tmpVo != null)
                    {
                        // The method returns at the first matching task whatever its class, and
                        // only class-0 tasks resume automatic path-finding to their next step.
                        if (tmpVo.TargetNPC1 == npcData.ExtensionID)
                        {
                            if (tmpVo.TaskClass == 0)
                                Super.ProccessAutoTaskFindRoad(tmpVo.ID, false, true);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Dispatches a left click on a sprite. A RoleID of -1 is ignored, and Other, Monster and
        /// Statue sprites cause no action. For NPCs the config Type decides the handling: 5 for
        /// activity NPCs, 6 and 7 for the labor UI, 9 for the escort view, and any other type opens
        /// the dialog when ShowDlg is set.
        /// </summary>
        public void LeftButtonClickOnSprite(object sender, SpriteNotifyEventArgs e)
        {

            if (e.RoleID == -1)
            {              
                return;
            }
            if (e.SpriteType == GSpriteTypes.Other)
            {

            }
            // NPC
            else if (e.SpriteType == GSpriteTypes.NPC)
            {
                var vo = FlatBufferVO<NPCInfoVO>.Instance.GetData(e.ExtensionID);
                // 活动NPC
                if (vo.Type == 5) 
                {
                    // The activity is looked up by NPC, and its NpcOpenViewID sign picks the path:
                    // positive opens a view, with special cases, negative opens the view of its
                    // absolute value unless a click-NPC flow is pending, and zero falls back to
                    // the dialog.
                    var activityVO = ActivityVO.GetActivityVOByNpcID(e.ExtensionID);
                    if (activityVO != null && activityVO.IsConditionReached(false))
                    {
                        if (activityVO.NpcOpenViewID > 0)
                        {
                            // The dialog opens when some current task has this NPC as DestNPC and
                            // the activity is not 11. Otherwise the activity-specific cases below
                            // run, so activity 11 always reaches the reputation view.
                            if (DetermineDirectOpenEntrance(e.ExtensionID) ==false && activityVO.ID != 11) 
                            {
                                OpenDialogWithNpc(e.RoleID, e.ExtensionID);
                            }
                            //E敌国追捕
                            else
                                if (activityVO.ID == 25)
                                {
                                    // Activity 25 opens its main window only when that system is
                                    // open; otherwise the click does nothing.
                                    if (SystemOpen.IsGongNengOpend(SystemOpenID.EmpirePatrol))
                                    { UIViewManager.Instance.OpenWindow(UIViewID.DiGuoXunLuoMain, true, e.ExtensionID); }
                                }
                                    else  if (activityVO.ID == 11)
                                {
                                    var reOpenModu = ModuleManager.Instance.GetUILogic<ReputationTaskModule>();
                                    reOpenModu.OpenReputationNpcView(e.ExtensionID);
                                }
                                else if (activityVO.ID == 21)
                                {
                                    // Activity 21 opens its view only inside activity time and
                                    // falls back to the NPC dialog outside it.
                                    if (activityVO.IsInActivityTime())
                                    {
                                        Global.ShowUI(activityVO.NpcOpenViewID, false, null, activityVO.ID);//读档赢福利NPC对话界面
                                    }
                                    else
                                    {
                                        OpenDialogWithNpc(e.RoleID, e.ExtensionID);
                                    }
                                }
                            else if (activityVO.ID == 19)
                            {
                                //关服判断
                                var dxcTime = UnifiedConfig.SpecialPara.GetIntArrData("DXC_ServerControl");
                                // Activity 19 shows the NPC dialog instead of its view when the
                                // player's ZoneID appears in the DXC_ServerControl list; an empty
                                // or missing list always opens the view.
                                if (dxcTime != null && dxcTime.Length != 0 && Array.IndexOf(dxcTime,Global.Data.roleData.ZoneID) >= 0)
                                {
                                    OpenDialogWithNpc(e.RoleID, e.ExtensionID);
                                }
                                else
                                {
                                    Global.ShowUI(activityVO.NpcOpenViewID, false, null, activityVO.ID);
                                }
                            }
                            else
                            {
                                Global.ShowUI(activityVO.NpcOpenViewID, false, null, activityVO.ID);
                            }
                        }
                        else if (activityVO.NpcOpenViewID < 0)
                        {
                            // When a click-NPC flow is pending, its flag is consumed here, so the
                            // next click of this kind opens the view again.
                            if (!GameInstance.LocalData.isRunClickNpcLogic)
                            {
                                Global.ShowUI(Mathf.Abs(activityVO.NpcOpenViewID), false, null, activityVO.ID);
                            }

                            //点击NPC直接开始进入副本时，跳过NPC对话框
                            else
                            {
                                GameInstance.LocalData.isRunClickNpcLogic = false;
                                //镜花水月：特别：目前这段代码是为解决镜花水月的问题：必须队长点击NPC开启进入副本，弹出的combox队员选择框，
                                //队员自动关闭，且不显示非副本成员的npc对话框
                                if (activityVO.ID == 29 && TeamHotfixGameInterface.IsHasTeam() && !TeamHotfixGameInterface.IsMeLeader())
                                {
                                    Super.ShowTextTipMessage(Global.GetLang("DiGuoJiaoGuan"));
                                }
                                else
                                    if (e.ShowDlg)
                                    {
                                        OpenDialogWithNpc(e.RoleID, e.ExtensionID);
                                    }
                            }
                        }
                        else
                        {
                                // A zero NpcOpenViewID opens the plain NPC dialog when ShowDlg is
                                // set.
                                if (e.ShowDlg)
                                {
                                    OpenDialogWithNpc(e.RoleID, e.ExtensionID);
                                }
                        }
                    }
                    else
                    {
                        // Reached when no activity matches this NPC or its condition is not met.
                        if (e.ShowDlg)
                        {
                            OpenDialogWithNpc(e.RoleID, e.ExtensionID);
                        }

                    }
                }
                    // 劳役NPC
                else if (vo.Type == 6 || vo.Type == 7)
                {
                    LuoLanChengZhanGameInterface.OpenJunXuNPCUI();
                }
                // 押送
                else if (vo.Type == 9)
                {
                    EscortInterface.OpenNPCView(e.ExtensionID);
                }
                else
                {
                    if (e.ShowDlg)
                    {
                        OpenDialogWithNpc(e.RoleID, e.ExtensionID);
                    }
                }
            }
            else if (e.SpriteType == GSpriteTypes.Monster)
            {
                return;
            }
            else if (e.SpriteType == GSpriteTypes.Statue)
            {
            }
        }

        /// <summary>
        /// Returns false as soon as any current task has DestNPC equal to the given ID. A null task
        /// list, an empty list or tasks with missing config all lead to true.
        /// </summary>
        public bool DetermineDirectOpenEntrance(int NPCextensionID)
        {
            if (Global.Data.roleData.TaskDataList != null)
            {
                for (int i = 0; i < Global.Data.roleData.TaskDataList.Count; i++)
                {
                    TaskVO tmpVo = FlatBufferVO<TaskVO>.Instance.GetData(Global.Data.roleData.TaskDataList[i].TaskID);
                    if (tmpVo != null && tmpVo.DestNPC == NPCextensionID)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// With a sprite present, its own IsClickAble decides. Without one, the NPC counts as
        /// clickable unless its config is missing or marks it as moving. Only a clickable NPC
        /// disables scene input and sends the interaction request; the input stays disabled until
        /// something clears it, as ProcessNpcClickOnResult does.
        /// </summary>
        public void OpenDialogWithNpc(long npcrRoleID, int extensionID)
        {
            //判断NPC 是否  IsClickAble
            NpcSprite npcSprite = ObjectsManager.FindSprite(npcrRoleID) as NpcSprite;
            var vo = FlatBufferVO<NPCInfoVO>.Instance.GetData(extensionID);

            bool isClickAble = true;
            if (npcSprite == null)
            {
                if (vo == null || vo.IsMoveNpc)
                    isClickAble = false;
            }
            else
            {
                isClickAble = npcSprite.IsClickAble();
            }

            if (isClickAble)
            {
                GameInstance.Game.GameScene.DisableInput = true;
                GameInstance.Game.SpriteInteractNpc(Global.Data.RoleID, extensionID, 0);
            }
        }

        /// <summary>
        /// Chooses how a click on NPC npcExID is handled before the dialog. It returns false when
        /// it has already sent a new-task or gather request, or when the NPC is unknown or not
        /// clickable, and true otherwise. Task selection runs only while the current task class is
        /// Main, CopyMainTask or None, and sets CurDongingTask for ProcessNpcClickOnResult.
        /// </summary>
        public bool ProcessNpcClickOnStart(int npcExID, long npcRID)
        {
            //select task
            int ntaskid = npcExID;
            long npcRoleID = npcRID;

            var vo = FlatBufferVO<NPCInfoVO>.Instance.GetData(ntaskid);
            if (vo == null || !vo.IsClickable)
            {
                // Input is re-enabled because this click ends here with no request sent.
                GameInstance.Game.GameScene.DisableInput = false;
                Debug.LogError("can't find NPC ID Or ClickAble == false " + ntaskid);
                return false;
            }

            //策划要求添加：副本主线任务时，强制接当前副本主线任务 及副本剧情对话中的 查番表NPC
            //策划要求添加：  行动任务/战斗任务等副本 进入，强制选择对应任务，执行任务后才可退出。
            int realTaskID = -1;
            if((GameInstance.LocalData.CurrDoTask == TaskClasses.Main || GameInstance.LocalData.CurrDoTask == TaskClasses.CopyMainTask)
                || GameInstance.LocalData.CurrDoTask == TaskClasses.None)
            {
                if (TaskModule.Instance.IsShowFuBenTask())
                {
                    if (TaskModule.Instance.IsFuBenMainTask())
                    {
                        // Any current class-15 task sets existsNameExam. Each task aimed at this
                        // NPC overwrites CurDongingTask, but a class-15 one within the player's
                        // level stops the loop as realTaskID. Example: tasks A (class 0) and B
                        // (class 15, LimitLevel 10) both aimed here, player level 12:
                        // CurDongingTask becomes B and a click is sent for B. At level 8,
                        // CurDongingTask is still B but realTaskID stays -1.
                        bool existsNameExam = false;
                        if (Global.Data.roleData != null && Global.Data.roleData.TaskDataList != null && Global.Data.roleData.TaskDataList.Count > 0)
                        {
                            //优先处理 替代大世界NPC查岗主线 (因为服务器端 无法区分点击NPC是否是查岗 规定大、副本公用 查岗主线任务ID。
                            for (int i = 0; i < Global.Data.roleData.TaskDataList.Count; i++)
                            {
                                TaskVO tmpVo = FlatBufferVO<TaskVO>.Instance.GetData(Global.Data.roleData.TaskDataList[i].TaskID);
                                if (tmpVo == null)
                                {
                                    continue;
                                }
                                if (15 == tmpVo.TaskClass)
                                    existsNameExam = true;
                                if (ntaskid == tmpVo.DestNPC)
                                {
                                    CurDongingTask = Global.Data.roleData.TaskDataList[i].TaskID;

                                    if (15 == tmpVo.TaskClass && tmpVo.LimitLevel <= Global.Data.roleData.Level)
                                    {
                                        realTaskID = Global.Data.roleData.TaskDataList[i].TaskID;
                                        break;
                                    }
                                }
                            }
                            // The click request is sent only when a qualifying task was found.
                            if (realTaskID > 0)
                            {
                                CurDongingTask = realTaskID;
                                GameInstance.Game.SpriteClickOnNPC(Global.Data.roleData.MapCode, npcRoleID, ntaskid, CurDongingTask);
                            }
                        }
                        //策划要求添加：副本主线任务时，只要不是查番大boss，强制接当前副本主线任务
                        //有查番任务也不能用查番NPC完成任务
                        if (existsNameExam == false)
                        {
                            // Only when no class-15 task exists, the next CopyMainTask task is
                            // requested as a new task and the click ends. Since realTaskID is set
                            // only together with existsNameExam, this never follows a click
                            // request sent above.
                            TaskVO tmpVo = TaskVOLogic.FindNextTask(TaskClasses.CopyMainTask);
                            if (tmpVo != null)
                            {
                                GameInstance.Game.SpriteNewTask(npcRoleID, tmpVo.ID);
                                return false;
                            }
                        }
                    }
                }
                else//大世界主线任务时 剧情对白 查番表中的NPC 强制接目标主线任务
                {
                    // Same selection as the dungeon branch but keyed on class-0 tasks, with
                    // mainTaskIsExist recording whether any class-0 task exists.
                    bool mainTaskIsExist = false;
                    if (Global.Data.roleData != null && Global.Data.roleData.TaskDataList != null && Global.Data.roleData.TaskDataList.Count > 0)
                    {
                        //优先处理 替代大世界NPC查岗主线 (因为服务器端 无法区分点击NPC是否是查岗 规定大、副本公用 查岗主线任务ID。
                        for (int i = 0; i < Global.Data.roleData.TaskDataList.Count; i++)
                        {
                            TaskVO tmpVo = FlatBufferVO<TaskVO>.Instance.GetData(Global.Data.roleData.TaskDataList[i].TaskID);
                            if (tmpVo == null)
                            {
                                continue;
                            }
                            if (tmpVo.TaskClass == 0)
                                mainTaskIsExist = true;
                            if (ntaskid == tmpVo.DestNPC)
                            {
                                CurDongingTask = Global.Data.roleData.TaskDataList[i].TaskID;
                                if (tmpVo.TaskClass == 0 && tmpVo.LimitLevel <= Global.Data.roleData.Level)
                                {
                                    realTaskID = Global.Data.roleData.TaskDataList[i].TaskID;
                                    break;
                                }
                            }
                        }
                        if (realTaskID > 0)
                        {
                            CurDongingTask = realTaskID;
                            GameInstance.Game.SpriteClickOnNPC(Global.Data.roleData.MapCode, npcRoleID, ntaskid, CurDongingTask);
                        }
                    }
                    if (!mainTaskIsExist)//获取当前大世界主线任务是否存在

                    {
                        // These four NPC extension IDs never trigger the forced main-task request
                        // and continue to the checks below.
                        switch (ntaskid)
                        {
                            case 119:
                            case 232:
                            case 33:
                            case 120:
                                break;
                            default:
                                {
                                    TaskVO tmpVo = TaskVOLogic.FindNextTask(TaskClasses.Main);
                                    if (tmpVo != null)
                                    {
                                        // Input is re-enabled because the click ends here with
                                        // only a new-task request.
                                        GameInstance.Game.GameScene.DisableInput = false;
                                        GameInstance.Game.SpriteNewTask(npcRoleID, tmpVo.ID);
                                        return false;
                                    }
                                    break;
                                }
                        }

                    }
                }
            }

            // Gather NPCs send a click with task -1 and return false, so a task chosen above is
            // still overridden by this separate gather request.
            if (vo.IsGatherNPC)
            {
                GameInstance.Game.SpriteClickOnNPC(Global.Data.roleData.MapCode, npcRoleID, ntaskid, -1);
                return false;
            }

            // A NamedTask that starts for this NPC takes precedence over the branch-task list
            // request.
            if (NamedTask.TryStart(ntaskid))
            {
                return true;
            }

            if (realTaskID < 0)
            {
                // With no task chosen, the branch-task finish list for this NPC is requested; when
                // a task was chosen its click request has already been sent.
                GameInstance.Game.SpriteTaskZhiXianFinishList(ntaskid);
            }
            return true;
        }
        #endregion //game

        /// <summary>
        /// 显示npc对话框
        /// </summary>
        /// <param name="npcData"></param>
        [Obsolete("inline this method")]
        public void ShowNPCDialogWindow(Server.Data.NPCData npcData)
        {
            // The talk view opens only when the module is not already open, so a repeat call while
            // it is showing does nothing.
            var mod = ModuleManager.Instance.GetUILogic<GameGuideModule>();

            if (!mod.IsOpened)
                mod.ShowNPCTalk(npcData.NPCID, npcData.ExtensionID);
        }
    }
}
