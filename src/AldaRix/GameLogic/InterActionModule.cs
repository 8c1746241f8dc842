/*
 * Runs the client side of NPC interaction. A click sends a start request, and the start reply
 * binds the role to the NPC and locks the local player's input. Closing the interaction view, or
 * an explicit finish, sends an end request whose reply unbinds the role, updates the NPC's display
 * and restores input. CurrentNpcID and CurrentSlotId are set when starting from a sprite and
 * reused by the finish and animation requests. The animation reply can drop goods around the
 * leader, which a timer later removes from the scene.
 */
using System;
using Server.Tools;

namespace AldaRix.GameLogic
{
    using System.Collections.Generic;
    using AldaRix.GameFramework;
    using AldaRix.GameCore;
    using AldaRix.Network;
    using ZalbeRia;
    using Server.Data;
    using ProtoBuf.Serializers;


    /// <summary>
    /// 跟NPC,交互操作的处理
    /// </summary>
    public class InterActionModule : LogicModuleBase
    {
        
        /// <summary>
        /// NPC交互返回错误码列表
        /// </summary>
        public enum NPC_INTERACT_ERR
        {
            /// <summary>
            /// Success is zero and each failure is a distinct negative code; the start, end and
            /// action replies cast their integer result to this enum, and in ShowError NotExist and
            /// CanNotInteract get no tip and only reach the error log.
            /// </summary>
            Success = 0,        //成功
            NotExist = -1,	        //NPC不存在
            CanNotInteract = -2,		//该NPC不允许交互
            MountIdErr = -3,			//ID错误
            IsNotStay = -4,		    //驾驶员不在
            BeOccupy = -5,	        //槽位已被占用
            BagFull = -6,            //背包满
            AlreadyGet = -7,         //已经获得
            TooFar = -8,             //离得太远
            NotBindNpc = -9,         //没有绑定NPC
            InCDTime = -10,           //CD时间内
        }

        /// <summary>
        /// View id of the open interaction window, and zero when there is none; OnViewClose ends
        /// the interaction when this id closes, and the end reply resets it to zero so a later
        /// close does not send a second end request.
        /// </summary>
        public int CurInterActionViewID = 0;
        /// <summary>
        /// 当前如果是NPC交互，
        /// </summary>
        public int CurrentNpcID;
        /// <summary>
        /// Slot on the NPC for the current interaction; it is sent as MountID by FinishInterAction
        /// and StartPlayAnimation.
        /// </summary>
        public int CurrentSlotId;
        /// <summary>
        /// Callback stored by the FinishInterAction overload that takes an action;
        /// TryDoFinishCallBack runs it once and clears it.
        /// </summary>
        public System.Action mDoActionAfterFinish;

        /// <summary>
        /// 这种是防止服务器回过来,一秒钟同时发几次请求，导致客户端一秒钟同时拿到好几个NPC交互过来
        /// </summary>
        public int sendStartInterActionFrame;
        /// <summary>
        /// Together with sendStartInterActionFrame this is the key of the last start request; a
        /// call with the same frame, NPC and slot is dropped.
        /// </summary>
        public int sendNpc;
        public int sendSlotId;

        /// <summary>
        /// Subscribes to the view manager's close event so that closing the interaction view sends
        /// the end request; InternalClose removes the same handler, so opens and closes must pair
        /// or the handler is added twice.
        /// </summary>
        protected internal override void InternalOpen(params object[] argument)
        {
            base.InternalOpen(argument);
            //自动收取，如果玩家没有收取物品就关掉NPC交互界面，服务器收取掉落物品
            UIViewManager.Instance.OnAfterCloseViewEvent += OnViewClose;
        }

        protected override void InternalClose()
        {
            UIViewManager.Instance.OnAfterCloseViewEvent -= OnViewClose;
        }

        public void OnViewClose(int ViewId)
        {
            // Zero is excluded so that no ordinary view matches while no interaction view is
            // recorded.
            if (ViewId != 0 && ViewId == CurInterActionViewID)
            {
                FinishInterAction();
            }
        }

        public override void OnReconnect()
        {
            base.OnReconnect();
            // Clears the entering flag, refreshes the interaction UI and hides the waiting notice
            // shown by the request methods, so the UI does not keep waiting for replies to
            // requests sent before the reconnect.
            InterActionManager.IsEnteringInteraction = false;
            UIEventCenter.Instance.Execute(EventType.RefreshInterAction, false);
            NetworkNoticeView.Hide();
        }

        public void FinishInterAction(System.Action inDoActionAfterFinish)
        {
            // The callback is only stored here; TryDoFinishCallBack runs it later.
            mDoActionAfterFinish = inDoActionAfterFinish;
            FinishInterAction();
        }

        /// <summary>
        /// 客户端发结束交互请求
        /// </summary>
        public void FinishInterAction()
        {
            // The waiting notice stays up until CMD_SPR_END_INTERACTRespond hides it.
            NetworkNoticeView.Show();
            Debug.LogError("---------------------CMD_SPR_END_INTERACT----------------------");
            // NPC and slot come from the fields set by StartInterAction(NpcSprite), so those
            // fields must describe the interaction being ended.
            CSEndInteractReq msg = new CSEndInteractReq
            {
                roleId = Global.Data.RoleID,
                NpcID = CurrentNpcID,
                MountID = CurrentSlotId,
            };
            // Serializes the message, wraps its full byte range in a packet from the client's
            // out-packet pool tagged with the end command, and sends it; the other requests follow
            // the same pattern.
            byte[] bytes = DataHelper.ObjectToBytes(msg);
            var packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (ushort)TCPGameServerCmds.CMD_SPR_END_INTERACT);
            GameInstance.Game.GameClient.SendData(packet);
        }

        /// <summary>
        /// 客户端发请求服务器设置征收动画开始
        /// </summary>
        public void StartPlayAnimation()
        {
            //请求服务器
            CSStartActionComp msg = new CSStartActionComp
            {
                roleID = Global.Data.RoleID,
                NpcID = CurrentNpcID,
                MountID = CurrentSlotId,
            };
            // The reply is handled by CMD_SPR_START_ACTION_COMPRespond, which drops goods around
            // the leader on success.
            byte[] bytes = DataHelper.ObjectToBytes(msg);
            var packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (ushort)TCPGameServerCmds.CMD_SPR_START_ACTION_COMP);
            GameInstance.Game.GameClient.SendData(packet);
        }

        public void StartInterAction(NpcSprite sprite)
        {
            this.CurrentNpcID = sprite.ExtensionID;
            // A slot of 0 on the sprite means none is chosen, so the sprite is asked for a free
            // slot; any other value is reused as is.
            this.CurrentSlotId = (sprite.CurrentSlot == 0 ? sprite.GetFreeSlot() : sprite.CurrentSlot);
            StartInterAction(CurrentNpcID, CurrentSlotId);
        }

        /// <summary>
        /// 客户端点击交互到请求服务器交互
        /// </summary>
        /// <param name="npc"></param>
        /// <param name="slotId"></param>
        public void StartInterAction(int npc, int slotId )
        {
            //拦截重复发送请求
            if (ZalbeRia.Time.frameCount == sendStartInterActionFrame
                && sendNpc == npc
                && sendSlotId == slotId)
            { 
                Debug.LogError("同一帧发多次，拦截成功..npc:" + npc);
                return;
            }
            // The key is recorded before sending, so a second call in the same frame for the same
            // NPC and slot is rejected above; a different slot, or the same pair in the next
            // frame, is sent normally.
            sendStartInterActionFrame = ZalbeRia.Time.frameCount
                ;
            sendNpc = npc;
            sendSlotId = slotId;


            // Hidden again by CMD_SPR_START_INTERACTRespond.
            NetworkNoticeView.Show();
            string syncKey = TMTools.GetStringWithSplitStr(":", Global.Data.RoleID, npc, slotId);


            TCPClient client = GameInstance.Game.GameClient;
            CSStartInteractReq msg = new CSStartInteractReq
            {
                roleId = Global.Data.RoleID,
                NpcID = npc,
                MountID = slotId
            };
            Debug.LogError("---------------------CMD_SPR_START_INTERACT----------------------");
            byte[] bytes = DataHelper.ObjectToBytes(msg);

            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (ushort)TCPGameServerCmds.CMD_SPR_START_INTERACT);
            GameInstance.Game.GameClient.SendData(packet);
        }

        /// <summary>
        /// Goods packs spawned by ShowGoodInWorld; PickupGoodInWorld removes each one from the
        /// scene by its scene id.
        /// </summary>
        private List<GGoodsPack> TestGoodsPack = new List<GGoodsPack>();
        /// <summary>
        /// Timer that fires PickupGoodInWorld; it is null when no pickup is pending.
        /// </summary>
        private DispatcherTimer _Timer;

        /// <summary>
        /// 展示周围物品
        /// </summary>
        public void ShowGoodInWorld(List<GoodsData> goodsDatas)
        {
            var leader = GameInstance.Game.GameScene.Leader;
            for (int i = 0; i < goodsDatas.Count; i++)
            {
                var dataGoodsPack = new NewGoodsPackData();
                dataGoodsPack.DropFromX = leader.Coordinate.X;
                dataGoodsPack.DropFromY = leader.Coordinate.Y;
                // Goods are laid out in rows of three around the leader: i % 3 - 1 gives x offsets
                // of -100, 0 and +100, and i / 3 - 1 picks the row; for example i=0 lands at
                // (-100,-100), i=4 on the leader and i=5 at (+100,0).
                dataGoodsPack.toX = leader.Coordinate.X + (i % 3 - 1) * 100;
                dataGoodsPack.toY = leader.Coordinate.Y + (i / 3 - 1) * 100;

                var gGoodsPack = new GGoodsPack(dataGoodsPack);
                // The scene id is the loop index, and PickupGoodInWorld passes it to
                // ServerDelGoodsPack.
                gGoodsPack.SceneID = i;
                gGoodsPack.OwnerRoleID = leader.RoleID;
                gGoodsPack.GoodsID = goodsDatas[i].GoodsID;
                gGoodsPack.Start();
                TestGoodsPack.Add(gGoodsPack);
            }

            // If a pickup timer is still pending, its pickup runs first; that also disposes the
            // old timer before the new one is created.
            if (_Timer != null)
            {
                PickupGoodInWorld(null,null);
            }
            _Timer = new DispatcherTimer("NpcTimer");
            // AutoCollectTime is read in milliseconds and divided by 1000f to get seconds, so 5000
            // gives an interval of 5.0.
            _Timer.IntervalSeconds = UnifiedConfig.SpecialPara.GetIntData("AutoCollectTime") / 1000f;
            _Timer.Tick = PickupGoodInWorld;
            _Timer.Start();
        }

        /// <summary>
        /// 自动收取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PickupGoodInWorld(System.Object sender, EventArgs e)
        {
            for (int i = 0; i < TestGoodsPack.Count; i++)
            {
                // Asks the scene to delete each spawned pack by its scene id, with the leader as
                // owner.
                GameInstance.Game.GameScene.ServerDelGoodsPack(TestGoodsPack[i].SceneID, GameInstance.Game.GameScene.Leader.RoleID);
            }
           // Disposing and nulling the timer is how ShowGoodInWorld tells that no pickup is
           // pending.
           _Timer.Dispose();
           _Timer = null;
        }

        /// <summary>
        /// 显示周围和view不在一起
        /// </summary>
        /// <param name="show"></param>
        public void ShowAround(bool show)
        {
            // One flag controls both the visibility of other roles and of all names.
            GameInstance.Game.GameScene.IsOtherRoleVisible = show;
            GameInstance.Game.GameScene.IsAllNameVisible = show;
        }

        /// <summary>
        /// 交互完成、
        /// </summary>
        /// <param name="goodsID">道具ID</param>
        public void OnInterActionCompleted(long id, int goodsID)
        {

            // A goods id of zero or less does nothing.
            if (goodsID > 0)
            {
                bool isSendUseGoodsReq = false;
                List<TaskData> tasks = Global.Data.roleData.TaskDataList;
                if (tasks != null)
                {
                    foreach (TaskData task in tasks)
                    {
                        var taskVO = FlatBufferVO<TaskVO>.Instance.GetData(task.TaskID);
                        // The first task whose first target is type 60 with TargetNPC1 equal to
                        // the goods id is reported to the server as finished; only that task is
                        // reported, and the goods are then not used directly.
                        if (taskVO.TargetType1 == 60 && taskVO.TargetNPC1 == goodsID)
                        {
                            isSendUseGoodsReq = true;
                            // 处理完成任务
                            if (UnlockPeriodVO.IsKnowledgeGoods(goodsID)) 
                            {
                                Super.HintMainText("Knowledge25");
                            }

                            CMD_SPR_CLIENT_NOTIFY_FINISH_TASKRequest(task.TaskID);
                            break;
                        }
                    }
                }
                // With no matching task, knowledge goods show a hint and are used through
                // JiangLiModule; other goods are used once through SpriteUseGoods, and only if
                // GoodsManager allows it.
                if (!isSendUseGoodsReq)
                {
                    if (UnlockPeriodVO.IsKnowledgeGoods(goodsID))
                    {
                        Super.HintMainText("Knowledge25");
                        //拾取智慧物品
                        ModuleManager.Instance.OpenUILogic<JiangLiModule>().RequestUseGoods(goodsID);
                        return;
                    }
                    bool canUse = GoodsManager.CanUseGoods(goodsID);
                    if (!canUse)
                    {
                        return;
                    }
                    GameInstance.Game.SpriteUseGoods(id, goodsID, 1);
                }
            }
        }


        /// <summary>
        /// 到与姿态物品完成任务 向服务器发送,服务器给奖励
        /// </summary>
        /// <param name="taskID"></param>
        public void CMD_SPR_CLIENT_NOTIFY_FINISH_TASKRequest(int taskID)
        {
            // Carries only the task id and uses the same packet pattern as the other requests.
            CSClientNotifyFinishTask clientClientNotifyFinishTask = new CSClientNotifyFinishTask { taskID = taskID };
            byte[] bytes = DataHelper.ObjectToBytes(clientClientNotifyFinishTask);
            var packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (ushort)TCPGameServerCmds.CMD_SPR_CLIENT_NOTIFY_FINISH_TASK);
            GameInstance.Game.GameClient.SendData(packet);
        }

        #region NetworkCallbacks
        /// <summary>
        /// 响应交互开始
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_START_INTERACT)]
        public static void CMD_SPR_START_INTERACTRespond(SocketConnectEventArgs e)
        {
            // The notice is hidden before parsing, so it goes away even if the message cannot be
            // read.
            NetworkNoticeView.Hide();
            
            SCStartInteractRsp msg = DataHelperEx.BytesToObject<SCStartInteractRsp>(e.bytesData, 0, e.bytesData.Length);
            if (msg == null)
            {
                Debug.LogError("StartInteractRsp is Null");
                return;
            }
            var error = (NPC_INTERACT_ERR)msg.errCode;
            long roleId = msg.roleId;
            int npcId = (int)msg.NpcID;
            int slotId = msg.MountID;

            LeaderSprite leader = GameInstance.Game.GameScene.Leader;
            // If the reply is for the leader and the leader is not on the ground, the interaction
            // is dropped whatever the error code: input is unlocked, the binding is set to -1 and
            // InterActionManager is cleared.
            if (null != leader && !leader.RoleAction.IsOnGround && leader.RoleID == roleId) //坐标为接地
            {
                GameInstance.Game.GameScene.DisableInput = false;
                leader.CurRoleData.BindNpcID = -1;
                InterActionManager.Clear();
                return;
            }

            RoleSpriteBase sprite = null;
            // Replies can be for any role; only the sprite found by role id is updated, and input
            // is locked only when that id is the local player's.
            sprite = ObjectsManager.FindSprite(roleId) as RoleSpriteBase;
            if (null != sprite)
            {
                if (error == NPC_INTERACT_ERR.Success)
                {
                    // 禁止操作
                    if (Global.Data.RoleID == roleId)
                    {
                        GameInstance.Game.GameScene.DisableInput = true;
                        UIEventCenter.Instance.Execute(EventType.MainUILeftButton, false);

                    }
                    sprite.TargetExtensionID = npcId;
                    // BindNpcID holds the bound NPC id; -1 means unbound, which every failure and
                    // end path writes.
                    sprite.CurRoleData.BindNpcID = npcId; // 绑定
                    NpcSprite nSprite = (NpcSprite)ObjectsManager.FindNpcSprite(npcId);
                    nSprite.CurrentSlot = slotId;

                    sprite.Action = GActions.PreInterAction;

                    InterActionManager.RefreshUI();

                    //隐藏武器和坐骑
                    int interActId = sprite.CurrentSlot < 0 ? nSprite.CurrentSlot : sprite.CurrentSlot;
                    InterActVO interActVO = FlatBufferVO<InterActVO>.Instance.GetData(interActId);
                    if (interActVO.weaponHide)
                    {
                        sprite.WeaponActive(false, false);
                        sprite.SetIsShowHunQi(false);
                    }

                }
                else
                {
                    // 恢复操作
                    if (Global.Data.RoleID == roleId)
                    {
                        // On failure, input comes back only for the local player, while every role
                        // found is unbound and the error tip is shown.
                        GameInstance.Game.GameScene.DisableInput = false;
                    }
                    sprite.CurRoleData.BindNpcID = -1;
                    ShowError(error);
                    Debug.Log("CMD_SPR_START_INTERACT error:" + error);
                }
            }
            else
            {
                Debug.LogError("---------------CMD_SPR_START_INTERACTRespond() otherRole = null-----------------------");
            }

        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_END_INTERACT)]
        public static void CMD_SPR_END_INTERACTRespond(SocketConnectEventArgs e)
        {
            NetworkNoticeView.Hide();
            SCEndInteractRsp msg = DataHelperEx.BytesToObject<SCEndInteractRsp>(e.bytesData, 0, e.bytesData.Length);
            if (msg == null)
            {
                Debug.LogError("EndInteractRsp is Null");
                return;
            }
            Debug.LogError("---------------------CMD_SPR_END_INTERACTRespond----------------------");
            var error = (NPC_INTERACT_ERR)msg.errCode;
            long roleId = msg.roleId;
            int npcId = (int)msg.NpcID;
            int slotId = msg.MountID;

            RoleSpriteBase sprite = null;
            // A reply for a role missing from ObjectsManager skips the sprite updates; the local
            // player's input is still restored below.
            sprite = ObjectsManager.FindSprite(roleId) as RoleSpriteBase;
            // Sprite updates run only on success with a known sprite; a failure shows its tip;
            // success for an unknown sprite does neither.
            if (error == NPC_INTERACT_ERR.Success && null != sprite)
            {
                sprite.TargetExtensionID = npcId;
                sprite.CurRoleData.BindNpcID = -1; // 解除绑定

                NpcSprite nSprite = ObjectsManager.FindNpcSprite(npcId) as NpcSprite;
                nSprite.CurrentSlot = slotId;
                if (Global.Data.RoleID == roleId)
                {
                    var interNpc = FlatBufferVO<NPCInfoVO>.Instance.GetData(npcId);
                    // When the local player ends the interaction, NPCs configured with IsShowLG
                    // get HideLG called.
                    if (interNpc.IsShowLG) nSprite.HideLG();

                    // The role's interaction record is created if needed and the NPC id is added,
                    // because the hide check below looks the NPC up in the record.
                    if (sprite.CurRoleData.InteractRec == null)
                        sprite.CurRoleData.InteractRec = new List<long>();
                    sprite.CurRoleData.InteractRec.Add(npcId);

                    if (interNpc.IsInteractHide)
                    {
                        InterActionManager.Hide();
                        //刷新
                        UIEventCenter.Instance.Execute(EventType.RefreshInterAction, false);
                    }

                    InterActVO interActVO = FlatBufferVO<InterActVO>.Instance.GetData(nSprite.CurrentSlot);
                    if (interActVO != null)
                    {
                        // An empty NpcExitAct means there is no exit action. The NPC and its head
                        // info are then hidden if it is configured to hide after interaction and
                        // the player's record contains it. Otherwise the NPC plays
                        // PostInterAction.
                        if (string.IsNullOrEmpty(interActVO.NpcExitAct))
                        {
                            NPCInfoVO nPCInfoVO = FlatBufferVO<NPCInfoVO>.Instance.GetData(nSprite.ExtensionID);
                            if (nPCInfoVO != null && nPCInfoVO.IsInteractHide && Global.Data.roleData.InteractRec != null &&
                                Global.Data.roleData.InteractRec.Contains(nSprite.ExtensionID))
                            {
                                nSprite.HideObject();
                                //展示头顶信息
                                nSprite.ShowHeadInfo(false);
                                //刷新
                                UIEventCenter.Instance.Execute(EventType.RefreshInterAction, false);
                            }
                        }
                        else
                        {
                            nSprite.Action = GActions.PostInterAction;
                        }

                    }

                    //关闭展示
                    ModuleManager.Instance.GetUILogic<InterActionModule>().CurInterActionViewID = 0;

                }

                // The role enters PostInterAction whether or not it is the local player.
                sprite.Action = GActions.PostInterAction;

                // Updates NPC detection and refreshes the interaction UI after the binding
                // changes.
                JoystickModule.Instance.UpdateNPCDetection();

                InterActionManager.RefreshUI(true);
            }
            else if (error != NPC_INTERACT_ERR.Success)
            {
                ShowError(error);
                Debug.Log("CMD_SPR_END_INTERACT error:" + error);
            }

            // For the local player, the close event, the input unlock, the left button and the
            // unbinding run on every reply that parses, whether it succeeded or failed.
            if (Global.Data.RoleID == roleId)
            {
                //结束NPC状态
                UIEventCenter.Instance.Execute(EventType.CloseInterAction);
                // 恢复操作
                GameInstance.Game.GameScene.DisableInput = false;
                UIEventCenter.Instance.Execute(EventType.MainUILeftButton, true);
                if (null != sprite) sprite.CurRoleData.BindNpcID = -1; // 解除绑定
            }

        }

        /// <summary>
        /// 错误提示
        /// </summary>
        /// <param name="error"></param>
        private static void ShowError(NPC_INTERACT_ERR error)
        {
            // Success, NotExist and CanNotInteract fall to the default case and are only logged.
            switch (error)
            {
                case NPC_INTERACT_ERR.BeOccupy:
                    Super.ShowTextTipMessage(Global.GetLang("InteractNpc_2"));
                    break;
                case NPC_INTERACT_ERR.BagFull:
                    Super.ShowTextTipMessage(Global.GetLang("InteractNpc_3"));
                    break;
                case NPC_INTERACT_ERR.AlreadyGet:
                    Super.ShowTextTipMessage(Global.GetLang("InteractNpc_4"));
                    break;
                case NPC_INTERACT_ERR.MountIdErr:
                    Super.ShowTextTipMessage(Global.GetLang("InteractNpc_5"));
                    break;
                case NPC_INTERACT_ERR.IsNotStay:
                    Super.ShowTextTipMessage(Global.GetLang("InteractNpc_6"));
                    break;
                case NPC_INTERACT_ERR.TooFar:
                    Super.ShowTextTipMessage(Global.GetLang("InteractNpc_7"));
                    break;
                case NPC_INTERACT_ERR.NotBindNpc:
                    Super.ShowTextTipMessage(Global.GetLang("InteractNpc_8"));
                    break;
                case NPC_INTERACT_ERR.InCDTime:
                    Super.ShowTextTipMessage(Global.GetLang("InteractNpc_9"));
                    break;
                default:
                    Debug.LogError("ShowError:" + error);
                    break;
            }
        }
        /// <summary>
        ///  服务器通知客户端清除NPC交互状态
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_CLEAR_BINDNPC)]
        public static void CMD_SPR_CLEAR_BINDNPCRespond(SocketConnectEventArgs e)
        {
            ClearBindNpc msg = DataHelperEx.BytesToObject<ClearBindNpc>(e.bytesData, 0, e.bytesData.Length);
            if (msg == null)
            {
                Debug.LogError("ClearBindNpc is Null");
                return;
            }

            long roleId = msg.roleId; //角色ID

            // Clear messages for other roles are ignored; only the local player's input and
            // binding are reset.
            if (Global.Data.RoleID == roleId) // 恢复操作
            {
                GameInstance.Game.GameScene.DisableInput = false;
                Global.Data.roleData.BindNpcID = -1;
            }
        }

        /// <summary>
        /// 动作播完返回
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_START_ACTION_COMP)]
        public static void CMD_SPR_START_ACTION_COMPRespond(SocketConnectEventArgs e)
        {
            SCInteract_Start_Action_Response msg = DataHelperEx.BytesToObject<SCInteract_Start_Action_Response>(e.bytesData, 0, e.bytesData.Length);
            if (msg == null)
            {
                return;
            }
            // On success, any goods list is dropped around the leader through the module instance;
            // any other result goes to ShowError.
            var error = (NPC_INTERACT_ERR)msg.nResult;
            switch (error)
            {
                case NPC_INTERACT_ERR.Success:
                    if (msg != null && msg.GoodsList != null)
                    {
                        ModuleManager.Instance.GetUILogic<InterActionModule>().ShowGoodInWorld(msg.GoodsList);
                    }
                    return;
            }

            ShowError(error);
        }

  
        /// <summary>
        /// Runs the stored finish callback at most once through Global.SafeRunAction and then
        /// clears it; with no callback it does nothing.
        /// </summary>
        public void TryDoFinishCallBack()
        {
            if (mDoActionAfterFinish == null)
            {
                return;
            }
            Global.SafeRunAction(mDoActionAfterFinish);
            mDoActionAfterFinish = null;
        }

        #endregion
    }
}
