/*
 * Client-side network callbacks for part of the game control zone. Each method marked with
 * NetworkCallback is bound to a server command ID and receives a SocketConnectEventArgs. It gets a
 * typed payload either by deserializing bytesData through DataHelperEx or DataHelper, or by
 * casting the ready-made objectData. Results go into shared client state such as
 * Global.Data.roleData and GameInstance.LocalData, and are then shown through UIEventCenter
 * events, hint texts, message boxes or views. The task handlers keep roleData.TaskDataList and
 * TaskModule in step, and NEWTASKRespond can pass a task on to ProcessGetNewTaskData and
 * ProcessNewTask, either at once or after a timer kept in taskDispatcherTimer.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.Grid;
using AldaRix.Network;
using AldaRix.GameData;
using AldaRix.GameCore;
using Server.Data;
using Server.Tools;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// 游戏控制区
    /// </summary>
    public partial class GamePlayZone
    {
        /// <summary>
        /// Stores the server's auto-assign flag for property points on the role and raises
        /// ClearPropertiesChange with that flag; a payload that fails to deserialize is logged and
        /// ignored, so the previous flag stays in place.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_SETAUTOASSIGNPROPERTYPOINT)]
        public void SETAUTOASSIGNPROPERTYPOINTRespond(SocketConnectEventArgs e)
        {
            SetAutoAssignPropertyPointRsp byteRespond
                = DataHelperEx.BytesToObject<SetAutoAssignPropertyPointRsp>(e.bytesData, 0, e.bytesData.Length);
            if (byteRespond == null)
            {
                ZalbeRia.Debug.LogError("SetAutoAssignPropertyPointRsp is Null");
                return;
            }
            long roleID = byteRespond.roleID;
            int autoAssign = byteRespond.flag;
            // roleData is written before the event fires, so any listener that reads
            // AutoAssignPropertyPoint already sees the new value.
            Global.Data.roleData.AutoAssignPropertyPoint = autoAssign;
            UIEventCenter.Instance.Execute(EventType.ClearPropertiesChange, autoAssign);
        }

        /// <summary>
        /// Replaces the locally held list of forbidden functions with the one just pushed by the
        /// server.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMS_SPR_FORBIDFUNINFOLIST)]
        public void CMD_SPR_ForbidFunList(SocketConnectEventArgs e)
        {
            ForbidFunInfoList item = DataHelperEx.BytesToObject<ForbidFunInfoList>(e.bytesData, 0, e.bytesData.Length);
            // CacherFunInfoItems is emptied in the same step as the swap, so nothing cached while
            // the earlier list was in place survives it.
            GameInstance.LocalData.CacherFunInfoItems.Clear();
            GameInstance.LocalData.forbidFunInfoList = item;
        }

        /// <summary>
        /// Shows the small award popup for an AwardDataSet that arrives already built in
        /// objectData; AssertNetworkException gates the whole handler on the cast succeeding.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_GETAWARD_NOTIFY)]
        public void CMD_GETAWARD_NOTIFY(SocketConnectEventArgs e)
        {
            AwardDataSet awardData = e.objectData as AwardDataSet;
            if (!AssertNetworkException(awardData != null, e.CmdID)) return;
            // While the donate view is open, the popup is deferred by 500 ms through
            // SimpleYieldCommand; otherwise it opens at once. GoldBoxSucceed fires immediately in
            // both cases, so listeners can hear it before a deferred popup appears.
            if (ShiLiHotfixGameInterface.IsOpenDonateUIView())
            {
                SimpleYieldCommand.WaitForMilliSeconds(500, () =>
                {
                    AwardGoodsSmallView.Show(awardData);
                });
            }
            else
            {
                AwardGoodsSmallView.Show(awardData);
            }

            UIEventCenter.Instance.Execute(EventType.GoldBoxSucceed);
        }

        /// <summary>
        /// Routes a server text notice to a display channel chosen by showType; a null payload is
        /// logged, and empty or null text is dropped before any routing.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_NOTIFYMSG)]
        public void NOTIFYMSGRespond(SocketConnectEventArgs e)
        {
            NotifyMsg byteRespond = DataHelperEx.BytesToObject<NotifyMsg>(e.bytesData, 0, e.bytesData.Length);
            if (byteRespond == null)
            {
                ZalbeRia.Debug.LogError("NotifyMsg is Null");
                return;
            }
            int showType = byteRespond.showType;
            int typeIndex = byteRespond.typeIndex;
            string msgText = byteRespond.msgText;
            if (string.IsNullOrEmpty(msgText))
            {
                return;
            }
            int errCode = byteRespond.errCode;
            // Each double backtick is turned into a colon before display, so "a``b" is shown as
            // "a:b".
            msgText = Global.StringReplaceAll(msgText, "``", ":");
            // Error code 45 overrides showType and always uses the main hint with true, the same
            // path as TopAndCenter.
            if (errCode == 45)
            {
                Super.HintMainText(msgText, true);
            }
            else
            {
                if (showType == (int)MapShowHintType.TopAndCenter)
                {
                    Super.HintMainText(msgText, true);
                }
                else if (showType == (int)MapShowHintType.SystemChat)
                {
                    // SystemChat both shows the main hint (with false) and appends a
                    // System-channel chat message; SceneChat below adds only the chat message,
                    // without a hint.
                    Super.HintMainText(msgText, false);
                    ChatMsg chatMsg = new ChatMsg(0, ENUM_ChatChannel.System);
                    chatMsg.Content = msgText;
                    chatMsg.Preview = false;
                    ModuleManager.Instance.GetUILogic<ChatModule>().AddMsg(chatMsg, false);
                }
                else if (showType == (int)MapShowHintType.SceneChat)
                {
                    ChatMsg chatMsg = new ChatMsg(0, ENUM_ChatChannel.System);
                    chatMsg.Content = msgText;
                    chatMsg.Preview = false;
                    ModuleManager.Instance.GetUILogic<ChatModule>().AddMsg(chatMsg, false);
                }
                else if (showType == (int)MapShowHintType.CenterShow)
                {
                    // CenterShow is the only type that opens a message box instead of a hint or
                    // chat line.
                    MessageBoxView.ShowMessageBox(msgText);
                }
                else
                {
                    // Any showType value not matched above falls back to the main hint with false.
                    Super.HintMainText(msgText, false);
                }
            }
        }

        /// <summary>
        /// Turns a reward notice into one GoodsData list and shows it in AwardGoodsView when
        /// moduleType is 1.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_REWARD_NOTIFY)]
        public void CMD_REWARD_NOTIFY(AldaRix.Network.SocketConnectEventArgs e)
        {
            // The payload arrives already built in objectData; when the cast yields null, the raw
            // byte length is logged and the handler returns.
            MsgRewardNofity data = e.objectData as MsgRewardNofity;
            if (data == null)
            {
                Debug.LogError("通用的获得物品消息通知1111 | ......... " + e.bytesData.Length);
                return;
            }

            else
            {
                Debug.LogError("通用的获得物品消息通知2222 | .........");
            }

            List<GoodsData> goodData = new List<GoodsData>();
            GoodsData goodsData = new GoodsData();
            if (data.resList != null)
            {
                foreach (ResCostData iter in data.resList)
                {
                    MoneyTypes resCostMoneyType = (MoneyTypes)iter.moneyType;
                    GoodsData g = new GoodsData();
                    // The money type is mapped to a goods ID, so currency can be listed in the
                    // same view as ordinary items.
                    g.GoodsID = UIHelper.GetGoodIDByCurrencyType(resCostMoneyType);
                    g.GCount = iter.count;
                    goodData.Add(g);
                    break;
                }
            }

            // Items are appended after the resList entry, so currency comes first in the shown
            // list.
            if (data.goodsDataList != null && data.goodsDataList.Count > 0)
            {
                goodData.AddRange(data.goodsDataList);
            }


            int moduleType = data.moduleType;
            // Only moduleType 1 opens AwardGoodsView; for every other value the built list is
            // dropped without being shown.
            switch (moduleType)
            {
                case 1:
                    AwardGoodsView.Show(goodData);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 网络断开
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_NETBROKEN)]
        public void CMD_SPR_NETBROKEN_Respond(SocketConnectEventArgs e)
        {
            // The connection is closed first; the dialog's button is then the only way back to
            // login.
            GameConnectionManager.CloseConnection();
            // ReturnLogin always runs with GameToLogin and, when AntiAddictionModule.IsInJinWan is
            // set, runs a second time with GameToSDKLogin.
            Action<MessageBoxView> onClickAction = (MessageBoxView box) =>
            {
                box.CloseWindow();
                JoystickModule.ReturnLogin(BackLoginEvent.GameToLogin);
                if (AntiAddictionModule.IsInJinWan)
                {
                    JoystickModule.ReturnLogin(BackLoginEvent.GameToSDKLogin);
                }
            };
            MessageBoxView.ShowMessageBox(Global.GetLang("STR_101438"), Global.GetLang("STR_101244"), onClickAction, -1, null,
                false, MessageBoxType.NetWork);
        }

        /// <summary>
        /// 服务器停服
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_STOP_SERVER)]
        public void CMD_SPR_STOP_SERVER_Respond(SocketConnectEventArgs e)
        {
            GameConnectionManager.CloseConnection();
            // isShowNetFailedDialog stays true while this dialog is up and is cleared in the
            // button callback before the return to login.
            isShowNetFailedDialog = true;
            Action<MessageBoxView> onClickAction = (MessageBoxView box) =>
            {
                isShowNetFailedDialog = false;
                box.CloseWindow();
                JoystickModule.ReturnLogin(BackLoginEvent.GameToLogin);
            };
            // Unlike the net-broken dialog, this box passes true and MessageBoxType.None as its
            // last two arguments.
            MessageBoxView.ShowMessageBox(Global.GetLang("SeverStop"), Global.GetLang("STR_101244"), onClickAction, -1, null,
                true, MessageBoxType.None);
        }

        /// <summary>
        /// Forwards target attribute data to GMSelecterProp listeners; a payload that fails to
        /// deserialize is dropped without a log.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_SHOW_ATTR_DATA)]
        public void CMD_SPR_SHOW_ATTR_DATA_Respond(SocketConnectEventArgs e)
        {
            S2CTargetAttrShowDataRsp respond = DataHelperEx.BytesToObject<S2CTargetAttrShowDataRsp>(e.bytesData, 0, e.bytesData.Length);
            if (respond != null)
                UIEventCenter.Instance.Execute(EventType.GMSelecterProp, respond);
        }

        /// <summary>
        /// Forwards the queried combat values to CompareCombat listeners, logging when the payload
        /// cannot be read.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_QUERY_SOME_COMBAT)]
        public void CMD_SPR_QUERY_SOME_COMBAT(SocketConnectEventArgs e)
        {
            SCQuerySomeCombat respond = DataHelperEx.BytesToObject<SCQuerySomeCombat>(e.bytesData, 0, e.bytesData.Length);
            if (respond != null)
                UIEventCenter.Instance.Execute(EventType.CompareCombat, respond);
            else
                Debug.LogError("SCQuerySomeCombat is null");
        }

        /// <summary>
        /// Forwards a war-zone glory record to RongYaoCard listeners, logging when the payload
        /// cannot be read.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_ZHANQU_GETGLORYRECORD)]
        public void CMD_SPR_ZHANQU_GETGLORYRECORD_Respond(SocketConnectEventArgs e)
        {
            ZhanQuPK_GloryreCord c2sTargetRoleID
                = DataHelperEx.BytesToObject<ZhanQuPK_GloryreCord>(e.bytesData, 0, e.bytesData.Length);
            if (c2sTargetRoleID != null)
            {
                // RoleName is overwritten with the local role's name before the event, so the
                // record carries this player's name whatever the server sent.
                c2sTargetRoleID.RoleName = AldaRix.GameFramework.Global.Data.roleData.RoleName;
                UIEventCenter.Instance.Execute(EventType.RongYaoCard, c2sTargetRoleID);
            }
            else
                Debug.LogError("ZhanQuPK_GloryreCord is null");
        }

        /// <summary>
        /// On a war-zone death, shows a tip with the dropped goods ID and count, with the killer's
        /// name formatted into the WarZone_PKDropItem text; an unreadable payload is ignored
        /// silently.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_ZHANQU_DEADTIPS)]
        public void CMD_SPR_ZHANQU_DEADTIPS_Respond(SocketConnectEventArgs e)
        {
            ZhanQuPK_Dead_Tips tips
                = DataHelperEx.BytesToObject<ZhanQuPK_Dead_Tips>(e.bytesData, 0, e.bytesData.Length);
            if (tips != null)
            {
                Super.ShowTextImageTipMessage0(tips.GoodID, tips.Count, string.Format(Global.GetLang("WarZone_PKDropItem"), tips.Killer));
            }
        }

        /// <summary>
        /// Deserializes the function-preview push, logging and returning when it cannot be read.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_FLUASH_FUNC_PREVIEW)]
        public void CMD_SPR_FLUASH_FUNC_PREVIEWRespond(SocketConnectEventArgs e)
        {
            FluashFuncPreview byteRespond = DataHelperEx.BytesToObject<FluashFuncPreview>(e.bytesData, 0, e.bytesData.Length);
            if (byteRespond == null)
            {
                ZalbeRia.Debug.LogError("FluashFuncPreview is Null");
                return;
            }
            long MainTaskNum = byteRespond.MainTaskNum;
            if (Global.Data.roleData != null)
            {
            }
        }

        /// <summary>
        /// Handles an NPC click result: NPCs tied to an activity are redirected to that activity's
        /// NPC for the current map, then the data is cached and handed to ProcessNpcClickOnResult.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_CLICKON)]
        public void CLICKONRespond(SocketConnectEventArgs e)
        {
            // This handler deserializes with DataHelper, not DataHelperEx.
            NPCData byteRespond = DataHelper.BytesToObject<NPCData>(e.bytesData, 0, e.bytesData.Length);
            if (byteRespond != null)
            {
                // When ExtensionID belongs to an activity, both ExtensionID and NPCID are
                // rewritten, keeping NPCID equal to ExtensionID plus the offset named in the
                // comment below.
                ActivityVO activityVO = ActivityVO.GetActivityVOByNpcID(byteRespond.ExtensionID);
                if (activityVO != null)
                {
                    byteRespond.ExtensionID = activityVO.GetGoToNpcID(Global.Data.roleData.MapCode);
                    //protobuffer 数据中的id 减去了  2130706432L
                    byteRespond.NPCID = byteRespond.ExtensionID + 2130706432L;
                }
                // LocalData.npcData already holds this click by the time ProcessNpcClickOnResult
                // runs.
                GameInstance.LocalData.npcData = byteRespond;
                ProcessNpcClickOnResult(byteRespond);
            }
        }

        /// <summary>
        /// Applies the server's answer to an NPC interaction. A negative ret re-enables input and
        /// stops, REQUEST turns the NPC to chat and starts the click flow, and DROP_END restores
        /// the NPC controller's earlier state.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_SYNC_NPC_TALK)]
        public void NpcInteractRespond(SocketConnectEventArgs e)
        {
            SyncNpcTalkRsp respond = DataHelperEx.BytesToObject<SyncNpcTalkRsp>(e.bytesData, 0, e.bytesData.Length);
            if (respond == null)
            {
                ZalbeRia.Debug.LogError("SyncNpcTalkRsp is Null");
                return;
            }
            int reuslt = respond.ret;
            if (reuslt < 0)
            {
                GameInstance.Game.GameScene.DisableInput = false;
                return;
            }

            int npcId = (int)respond.NpcID;
            int opetion = respond.Option;
            // The sum is the key FindSprite looks up; the cast to NpcSprite yields null when no
            // matching sprite is found, and each later use checks for that.
            long npcResId = NPCExtensionID.BIT_NPC + npcId; //添加“高位”求取“地图资源ID”
            NpcSprite npcSprite = ObjectsManager.FindSprite(npcResId) as NpcSprite;
            Debug.LogWarning("npc交互结果返回  : " + npcId + " | " + (InteractOption)opetion + " | ");
            if (opetion == (int)InteractOption.REQUEST)
            {
                // A pending transfer target is cleared when the player interacts with a different
                // NPC; 0 means no target and is left alone.
                if (GameInstance.LocalData.TransferTargetNpcID != 0
                    && GameInstance.LocalData.TransferTargetNpcID != npcId)
                {
                    GameInstance.LocalData.TransferTargetNpcID = 0;
                }
                if (npcSprite != null)
                {
                    npcSprite.Action = GActions.Chat;
                    // The NPC turns toward the leader only when CanTurn allows it and no NPC
                    // dialog is open; the z euler angle of the rotation between the two
                    // coordinates becomes its target yaw.
                    if (npcSprite.CanTurn() && !GameInstance.LocalData.IsOpenNpcDialog)
                    {
                        Quaternion mRot = Grid.MathUtils.GetRotationByTwoPoint(npcSprite.Coordinate, mGameScene.Leader.Coordinate, npcSprite.Rotation);
                        npcSprite.TargetYAngle = mRot.eulerAngles.z;
                    }
                }
                // When ProcessNpcClickOnStart returns false, input is re-enabled here; when it
                // returns true, this handler leaves DisableInput unchanged.
                if (!ProcessNpcClickOnStart(npcId, npcResId))
                {
                    GameInstance.Game.GameScene.DisableInput = false;
                }
            }
            else if (opetion == (int)InteractOption.DROP_END)
            {
                // The controller is reset to its state before MoveIndex only when the NPC has a
                // controller and the DiGuoJiaoGuanMain window is closed.
                if (npcSprite != null && npcSprite.Controller != null && !UIViewManager.Instance.IsWindowOpen(UIViewID.DiGuoJiaoGuanMain))
                {
                    npcSprite.Controller.RestPreState(npcSprite.MoveIndex);
                }
            }
        }

        /// <summary>
        /// Replaces the role's whole task list. Completed main tasks are pruned, a missing next
        /// main task is requested, and TaskModule is rebuilt and UI events fire. Hidden NPC sprites
        /// are then shown, and a guide arrow may point at the first task that needs one.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_TASKLIST)]
        public void CMD_SPR_TASKLIST(SocketConnectEventArgs e)
        {
            // A null payload is logged and replaced by an empty SCTaskDataList, so the rest of the
            // handler still runs and resets task state.
            SCTaskDataList taskData = DataHelper.BytesToObject<SCTaskDataList>(e.bytesData, 0, e.bytesData.Length);
            if (taskData == null)
            {
                Debug.LogError("---任务列表，登录游戏服务器taskData==null--:" + (taskData == null).ToString());
                taskData = new SCTaskDataList();
            }
            if (taskData == null) return;
            List<TaskData> list = taskData.taskDataList;
            if (list != null && list.Count > 0)
            {
                // Walking backwards lets RemoveAt delete entries without skipping the element that
                // would shift into index i.
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    TaskData item = list[i];
                    TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(item.TaskID);
                    if (taskVo != null && taskVo.TaskClass == (int)TaskClasses.Main)
                    {
                        // A main task whose ID is not above CompletedMainTaskID counts as done;
                        // with CompletedMainTaskID 120, tasks 118 and 120 are removed and 121 is
                        // kept.
                        if (Global.Data.roleData.CompletedMainTaskID >= taskVo.ID)
                        {
                            Debug.LogError(("服务器发送的主线任务数据不合法。客户端已完美补救。删除主线任务:" + taskVo.ID));
                            list.RemoveAt(i);
                        }
                    }
                }
                // This check runs only when the pushed list was non-empty. If another main task
                // exists but none is held, the client requests it through SpriteNewTask at the
                // task's source NPC, with BIT_NPC added. The lookup happens before
                // roleData.TaskDataList is replaced below.
                TaskVO taskVO = TaskVOLogic.FindNextTask(TaskClasses.Main);
                if (taskVO != null)
                {
                    TaskData td = LeaderTaskDataHelper.GetTaskDataByTaskType((int)TaskClasses.Main);
                    if (td == null)
                    {
                        Debug.LogError("-----任务列表中无主线任务(没有全部做完哟)。客户端接取一个主线任务");
                        GameInstance.Game.SpriteNewTask(NPCExtensionID.BIT_NPC + taskVO.SourceNPC, taskVO.ID);
                    }
                }
            }
            // The pruned list is stored before TaskModule.INIT and the list events, so all of them
            // run after the new list is in place; it is null when the server sent no list.
            Global.Data.roleData.TaskDataList = taskData.taskDataList;
            TaskModule.DebugAllTaskList(1);
            LeaderTaskDataHelper.ClearWaitShowShengWangTaskData();
            TaskModule.Instance.INIT(true);
            UIEventCenter.Instance.Execute(EventType.GetTaskDataList);
            UIEventCenter.Instance.Execute(EventType.ServerPushTaskDataList);
            TaskNpcShowManager.Instance.InitShowCurTaskNpc();
            // After the task list changes, every NPC sprite that is currently hidden is shown
            // again.
            var it = ObjectsManager.GetNpcSpriteEnumerator();
            while (it.MoveNext())
            {
                if (!it.Current.Value.Visible)
                    it.Current.Value.ShowObject();
            }
            GameScene gScene = GameInstance.Game.GameScene;
            // Only the first task that needs a guide arrow and has config data gets one; the loop
            // breaks right after it, and nothing happens without a leader.
            if (gScene.Leader != null)
            {
                if (taskData.taskDataList != null && taskData.taskDataList.Count > 0)
                {
                    for (int i = 0; i < taskData.taskDataList.Count; i++)
                    {
                        TaskData item = taskData.taskDataList[i];
                        if (TaskModule.Instance.IsNeedShowGuideArrow(item.TaskID))
                        {
                            TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(item.TaskID);
                            if (taskVo != null)
                            {
                                GuideArrawManager.Instance.NotifyTaskAutoFindPathGuide(gScene.Leader.RootTrans.position, Super.GetTaskRoadPoint(taskVo.ID));
                                break;
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Adds one task pushed by the server, updates TaskModule and NPC display, and may start
        /// the task automatically.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_NEWTASK)]
        public void NEWTASKRespond(SocketConnectEventArgs e)
        {
            TaskData taskData = DataHelper.BytesToObject<TaskData>(e.bytesData, 0, e.bytesData.Length);
            if (taskData == null) return;
            #region //新任务过来的时候,清理掉上一次的timer
            // Any pending delayed dispatch from an earlier task is cancelled first, so only the
            // newest task can be auto-started by the timer; Tick is cleared as well as disposing.
            if (taskDispatcherTimer != null)
            {
                taskDispatcherTimer.Dispose();
                taskDispatcherTimer.Tick = null;
                taskDispatcherTimer = null;
            }
            #endregion
            // A negative TaskID skips all task handling below.
            if (taskData.TaskID < 0)
            {
                int errCode = taskData.TaskID;
            }
            else
            {
                // The list is created on demand so that the Add below never meets a null list.
                if (Global.Data.roleData.TaskDataList == null)
                    Global.Data.roleData.TaskDataList = new List<TaskData>();

                TaskVO taskVO = FlatBufferVO<TaskVO>.Instance.GetData(taskData.TaskID);

                // Tasks without config data are logged and dropped before input is re-enabled or
                // any state changes.
                if (taskVO == null)
                {
                    Debug.LogError("CMD_SPR_NEWTASK 策划同学请检查SystemTask.xml 没有找到taskID:" + taskData.TaskID);
                    return;
                }
                GameInstance.Game.GameScene.DisableInput = false;
                TaskClasses nType = (TaskClasses)taskVO.TaskClass;
                TaskNpcShowManager.Instance.ProcessShowCurTaskNpc(taskData.TaskID, TaskUpdateType.NewTask);
                // While a daily reputation task is already in TaskModule, a new one is queued
                // through AddWaitShowShengWangTaskData instead of entering the task list now.
                if (nType == TaskClasses.DailyShengWangTask && TaskModule.Instance.GetTask(TaskClasses.DailyShengWangTask, -1) != null)
                {
                    LeaderTaskDataHelper.AddWaitShowShengWangTaskData(taskData);
                }
                else
                {
                    // A duplicate ID first removes the old data and its module entry, so the list
                    // keeps one entry per task ID.
                    if (LeaderTaskDataHelper.GetTaskDataByID(taskData.TaskID) != null)
                    {
                        Debug.LogError("CMD_SPR_NEWTASK 任务数据重复!!!通知服务器同学 taskId:" + taskData.TaskID);
                        //将存在的任务数据清楚掉，重新设置新的。（修复）
                        LeaderTaskDataHelper.RemoveTaskDataById(taskData.TaskID);
                        TaskModule.Instance.RemoveTask(nType, taskVO.ID);
                    }
                    Global.Data.roleData.TaskDataList.Add(taskData);
                    // Top-level tasks are added to TaskModule; sub tasks call RefreshTask with
                    // their ID instead.
                    if (!taskVO.IsSubTask())
                    {
                        TaskModule.Instance.AddTask(nType, taskVO.ID, false);
                    }
                    else
                    {
                        //子任务或者是恶霸任务
                        TaskModule.Instance.RefreshTask(taskVO.ID);
                    }
                }
                UIEventCenter.Instance.Execute(EventType.AddTaskPerfect, taskVO.ID);
                var it = ObjectsManager.GetNpcSpriteEnumerator();
                while (it.MoveNext())
                {
                    if (!it.Current.Value.Visible)
                        it.Current.Value.ShowObject();
                }
                InterActionManager.RefreshUI(false, false);
                // When GMUtils takes the task as a test, all later auto-run steps are skipped.
                if (GMUtils.GetInstance().OnTestNewTask(taskData.TaskID))
                    return;
                int taskClass = taskVO.TaskClass;
                // Pay tasks on a Normal-mode map close the two windows if they are open, and when
                // IsMeLeader holds they start pathing to the task.
                if ((int)TaskClasses.Pay == taskClass && MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.Normal)
                {
                    if (UIViewManager.Instance.IsWindowOpen(UIViewID.PaiZaoMainUI))
                    {
                        UIViewManager.Instance.CloseWindow(UIViewID.PaiZaoMainUI);
                    }
                    if (UIViewManager.Instance.IsWindowOpen(UIViewID.ParticipateBtnUI))
                    {
                        UIViewManager.Instance.CloseWindow(UIViewID.ParticipateBtnUI);
                    }
                    if (TeamHotfixGameInterface.IsMeLeader() && MapGameModeUtil.GetMapSceneUIClass() == MapGameMode.Normal)
                    {
                        Super.ProccessAutoTaskFindRoad(taskData.TaskID, true, false);
                    }
                }
                // Main, CopyMainTask and ClearPKPoint tasks can get a guide arrow and an automatic
                // start; a Main task stops here while IsShowFuBenTask holds.
                if ((int)TaskClasses.Main == taskClass || (int)TaskClasses.CopyMainTask == taskClass || (int)TaskClasses.ClearPKPoint == taskClass)
                {
                    if (TaskModule.Instance.IsShowFuBenTask() && (int)TaskClasses.Main == taskClass)
                    {
                        return;
                    }
                    //是否需要显示箭头
                    if (TaskModule.Instance.IsNeedShowGuideArrow(taskData.TaskID))
                    {
                        GameScene gScene = GameInstance.Game.GameScene;
                        if (gScene != null && gScene.Leader != null)
                        {
                            GuideArrawManager.Instance.NotifyTaskAutoFindPathGuide(gScene.Leader.RootTrans.position, Super.GetTaskRoadPoint(taskVO.ID));
                        }
                    }

                    // Auto start needs AutoAll.IsAuto for the task and the TaskHelpOpen setting;
                    // missing roleData or settings count as off.
                    if (AutoAll.IsAuto(taskVO.ID, taskVO.IsAutoRun) && Global.Data.roleData != null && Global.Data.roleData.sysSettingData != null && Global.Data.roleData.sysSettingData.TaskHelpOpen)
                    {
                        // DelayInvoke gets seconds, so a CDTime of 1500 waits 1.5 s; the timer
                        // clears taskDispatcherTimer itself before dispatching, so the cancel step
                        // above will not dispose a timer that has already fired.
                        if (taskVO.CDTime > 0)
                        {//任务CD时间为毫秒
                            taskDispatcherTimer = UIHelper.DelayInvoke(taskVO.CDTime / 1000f, (ob, t) =>
                            {
                                taskDispatcherTimer = null;
                                ProcessGetNewTaskData(taskData.TaskID);
                            });
                        }
                        else
                        {
                            ProcessGetNewTaskData(taskData.TaskID);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reacts to the server confirming a task start. On errorCode 0, a transmit task makes the
        /// leader stand and then either pathfinds (TransmitOther) or gathers. Any other code is
        /// shown as a hint under prompt 15291.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_TASK_START_DO)]
        public void CMD_TASK_START_DO(SocketConnectEventArgs e)
        {
            SCTaskStartDo sCTaskStartDo =
                              DataHelper.BytesToObject<SCTaskStartDo>(e.bytesData, 0, e.bytesData.Length);
            if (sCTaskStartDo != null)
            {
                int errorCode = sCTaskStartDo.errorCode;
                int promptId = 15291;
                if (sCTaskStartDo.errorCode == 0)
                {
                    int taskId = sCTaskStartDo.taskId;
                    TaskVO task = FlatBufferVO<TaskVO>.Instance.GetData(taskId);
                    if (task != null && task.IsTransmitTask())
                    {
                        // The leader is set to Stand first; the gather branch then waits in
                        // SimpleYieldCommand until Action reads Stand before calling AutoGather.
                        GameInstance.Game.GameScene.Leader.RoleAction.SetAction(GActions.Stand);
                        if (task.TargetType1 == (int)TaskTargetTypes.TransmitOther)
                        {
                            Super.ProccessAutoTaskFindRoad(taskId, false, true);
                        }
                        else
                        {
                            new SimpleYieldCommand(() =>
                                GameInstance.Game.GameScene.Leader.Action == GActions.Stand,
                                () => { TaskModule.Instance.AutoGather(taskId); }
                            );
                        }
                    }
                }
                else
                {
                    Global.ShowErrorCodeHint(promptId, errorCode);
                }
            }
        }

        /// <summary>
        /// Starts a new task by first offering the guide module a plot for the task's source NPC.
        /// When TriggerTaskPlot reports that it showed one, ProcessNewTask runs from the plot
        /// callback; otherwise it runs at once, so it is called exactly once either way.
        /// </summary>
        public void ProcessGetNewTaskData(int taskID)
        {
            bool bShow = false;
            TaskVO taskVo = FlatBufferVO<TaskVO>.Instance.GetData(taskID);
            if (taskVo == null)
                return;
            bShow = ModuleManager.Instance.GetUILogic<GameGuideModule>().TriggerTaskPlot(taskVo.SourceNPC, SystemHelpModes.NewTask, taskID, (o, t) => 
            { 
                ProcessNewTask(taskID);
            });
            if (!bShow)
            {
                ProcessNewTask(taskID);
            }
        }

        /// <summary>
        /// Sends the leader toward a task. An active double-ride guide action takes priority, and
        /// only FindToHorse runs; otherwise pathing starts, after auto-fight is cancelled if it is
        /// running.
        /// </summary>
        void ProcessNewTask(int taskID)
        {
            TaskGuideNPCAction_DoubleRide action = ModuleManager.Instance.GetUILogic<TaskGuideNPCModule>().GetCurActiveAction(TaskGuideNPCActionType.DoubleRide) as TaskGuideNPCAction_DoubleRide;
            if (action != null)
            {
                action.FindToHorse();
                return;
            }
            
            if (GameInstance.LocalData.AutoFightData.Fighting)
            { //自动战斗中需要停下战斗保证能去做任务
                // IsCancelWaitingAttack is set before CancelAutoFight, and pathing starts only in
                // that method's completion callback, not while the fight is still being stopped.
                GameInstance.LocalData.AutoFightData.IsCancelWaitingAttack = true;
                GameInstance.Game.GameScene.CancelAutoFight(() =>
                {
                    TaskModule.Instance.ProccessAutoTaskFindRoad(taskID);
                });
            }
            else
            {
                TaskModule.Instance.ProccessAutoTaskFindRoad(taskID);
            }
        }
    }
}
