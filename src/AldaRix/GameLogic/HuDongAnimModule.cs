/*
 * Keeps the local player's interaction actions in sync with the server and turns them into chat
 * lines and sprite animations. The CMD_SPR_SEND_INTERACTION handler replaces the full action list,
 * the ordered first-ten IDs and a sorted ID list, then raises UI events. The Request methods
 * serialize a message with the role ID and send it as a packet. The matching callbacks ignore
 * replies for other role IDs, show an error hint on a negative code, and on success may patch
 * local state. The static handlers and PlaySendChat reach the single module instance through
 * ModuleManager. GetCanUnLockList and GetHasCanLockInBag compare the configured actions with the
 * owned IDs and the bag contents.
 */
using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.Network;
using ProtoBuf;
using ProtoBuf.Serializers;
using Server.Data;
using System;
using System.Collections.Generic;
using Server.Tools;

namespace AldaRix.GameLogic
{
    public class HuDongAnimModule : LogicModuleBase
    {
        /// <summary>
        /// Replaced wholesale by the server list on each CMD_SPR_SEND_INTERACTION. Its entries'
        /// actionstr and interactstr are then edited in place by the content callback and read by
        /// PlaySendChat.
        /// </summary>
        public List<InteractionInfo> CanUseActionsAll = new List<InteractionInfo>();                                 //可使用的所有动作类型
        /// <summary>
        /// Ordered action IDs taken from msg.FirstTenActions; a null from the server becomes an
        /// empty list, so Count reads elsewhere never see null.
        /// </summary>
        public List<int> CanUseActionsFirstTen = new List<int>();                                 //可使用的前十个个动作类型
        /// <summary>
        /// Ascending IDs of CanUseActionsAll, rebuilt on each CMD_SPR_SEND_INTERACTION;
        /// GetCanUnLockList tests membership against it.
        /// </summary>
        public List<int> CanUseActionsAllID = new List<int>();                                 //可使用的所有动作ID
        /// <summary>
        /// Cached copy of GetCanUnLockList's result; it changes only when UpdateCanUnLockList runs.
        /// </summary>
        public List<int> CanUnLockList = new List<int>();                                        //可以解锁的动作ID，拽在背包中动作道具总数！=0，并没有没学习
        public static int MaxLen = 20;
        /// <summary>
        /// Linear scan of the normal actions that returns the key of the first one whose Item
        /// equals GoodsID. A return of 0 means no action uses that item.
        /// </summary>
        public static int GetActionIDByGoods(int GoodsID)
        {
            foreach (KeyValuePair<int, SceneActionVO> item in SceneActionVO.GetNormalAction())
            {
                if (item.Value.Item == GoodsID)
                {
                    return item.Key;
                }
            }
            return 0;
        }

        public static void PlaySendChat(int actionID)
        {
            HuDongAnimModule model = ModuleManager.Instance.GetUILogic<HuDongAnimModule>();

            // Starts as an empty info so the string reads below have an object to read when
            // actionID is not in CanUseActionsAll.
            InteractionInfo tempInfo = new InteractionInfo();
            for (int i = 0; i < model.CanUseActionsAll.Count; i++)
            {
                if (model.CanUseActionsAll[i].id == actionID)
                {
                    tempInfo = model.CanUseActionsAll[i];
                    break;
                }
            }

            // With no config row for the action, nothing is sent and no bubble is shown.
            SceneActionVO fVO = ConfigVO<SceneActionVO>.Instance.GetData(actionID);
            if (fVO == null)
            {
                return;
            }
            string chatText = "";

            //与角色交互
            if (GameInstance.Game.GameScene.ManualSelectedSprite != null && GameInstance.Game.GameScene.ManualSelectedSprite.SpriteType == GSpriteTypes.Other)
            {
                string name = GameInstance.Game.GameScene.ManualSelectedSprite.VSName;
                // {0} gets the player's own name and {1} gets the selected player's name; the
                // custom interact text is appended only when it is non-empty. A selected other
                // player takes priority over a selected NPC.
                chatText = string.Format(fVO.InteractChat, Global.Data.RoleName, name) + (string.IsNullOrEmpty(tempInfo.interactstr) ? "" : "并说：" + tempInfo.interactstr);
            }
            //不与角色交互
            else if (GameInstance.Game.GameScene.SelectTargetNpcSprite != null)
            {

                // Reached only when no other player is manually selected; it uses the same format
                // with the NPC's name.
                string name = GameInstance.Game.GameScene.SelectTargetNpcSprite.VSName;
                chatText = string.Format(fVO.InteractChat, Global.Data.RoleName, name) + (string.IsNullOrEmpty(tempInfo.interactstr) ? "" : "并说：" + tempInfo.interactstr);
            }
            else
            {
                // With no target, the chat line is the custom action text run through the language
                // config. An empty text returns before anything is sent or shown.
                if (string.IsNullOrEmpty(tempInfo.actionstr))
                {
                    return;
                }
                chatText = MultiLangModule.GetLangConfig(tempInfo.actionstr);
            }

            // The map-channel send is gated by the rate check. The send time is recorded before
            // sending, so the next check measures from this message.
            if (FriendHotfixGameInterface.CanISendMapMessage())
            {
                FriendHotfixGameInterface.SetLastSendMapMsgTicks(Global.GetCorrectLocalTime());
                var cModel = ModuleManager.Instance.GetUILogic<ChatModule>();
                cModel.SpriteSendChat((int)ENUM_ChatChannel.Map, Global.Data.roleData.RoleName, "", chatText, ChatType.TextOrSymbol, Server.Data.ChatMsgState.Normal, "", 0, 0, 0);
            }
            LeaderSprite tmpSprite = GameInstance.Game.GameScene.Leader;
            // The bubble over the leader is shown even when the map message was held back by the
            // gate.
            SpriteChatBubbleManager.ShowBubbleChat(tmpSprite, ChatModule.GetEmojiStr(chatText));
        }   

        /// <summary>
        /// Logs both lists, then compares them by length and then position by position, so order
        /// matters: [1,2] against [2,1] returns true.
        /// </summary>
        public bool GetHasChange()
        {
            for (int i = 0; i < oldFirstTen.Count; i++)
            {
                ZalbeRia.Debug.LogError("oldFirstTen____" + oldFirstTen[i]);
            }
            for (int i = 0; i < CanUseActionsFirstTen.Count; i++)
            {
                ZalbeRia.Debug.LogError("CanUseActionsFirstTen____" + CanUseActionsFirstTen[i]);
            }
            if (oldFirstTen.Count != CanUseActionsFirstTen.Count)
            {
                return true;
            }
            for (int i = 0; i < oldFirstTen.Count; i++)
            {
                if (oldFirstTen[i] != CanUseActionsFirstTen[i])
                {
                    return true;
                }
            }
            return false;
        }
        public void UpdateCanUnLockList()
        {
            CanUnLockList = GetCanUnLockList();
        }

        /// <summary>
        /// Collects each normal action that is not owned but whose item has a count above zero in
        /// the bag, then sorts the IDs ascending. Example: owned {1,3}, configured {1,2,3,4}, with
        /// items held for actions 2, 3 and 4, gives [2,4]. Contains is a linear scan, so the cost
        /// grows as configured actions times owned actions.
        /// </summary>
        public List<int> GetCanUnLockList()
        {
            List<int> list = new List<int>();
            foreach (KeyValuePair<int, SceneActionVO> item in SceneActionVO.GetNormalAction())
            {
                if (!CanUseActionsAllID.Contains(item.Key))
                {
                    int c = GoodsManager.GetTotalGoodsCountByID(item.Value.Item);
                    if (c > 0)
                    {
                        list.Add(item.Key);
                    }
                }
            }
            list.Sort(delegate (int A, int B)
            {
                return A - B;
            });
            return list;
        }

        /// <summary>
        /// Snapshot that GetHasChange compares position by position against CanUseActionsFirstTen.
        /// </summary>
        public List<int> oldFirstTen = new List<int>();

        /// <summary>
        /// True when the unlockable actions outnumber the free places among the first ten. Example:
        /// 3 unlockable with 8 in the first ten gives 3 - 2 = 1, so true; with 2 unlockable it
        /// gives 0, so false. It recomputes the list rather than reading CanUnLockList.
        /// </summary>
        public bool GetHasCanLockInBag()
        {
            return (GetCanUnLockList().Count - (10 - CanUseActionsFirstTen.Count) > 0);
        }

        [NetworkCallback(AldaRix.Network.TCPGameServerCmds.CMD_SPR_SEND_INTERACTION)]
        public static void CMD_SPR_SEND_INTERACTION(SocketConnectEventArgs e)
        {
            SCSendInteraction msg = DataHelperEx.BytesToObject<SCSendInteraction>(e.bytesData, 0, e.bytesData.Length);
            // Only the local role's data is applied; messages for any other role ID are ignored.
            if (msg.roleID == Global.Data.roleData.RoleID)
            {
                HuDongAnimModule model = ModuleManager.Instance.GetUILogic<HuDongAnimModule>();
                // Clear empties the old list objects, so any holder of those references also sees
                // them empty before the new lists are assigned.
                model.CanUseActionsAll.Clear();
                model.CanUseActionsFirstTen.Clear();
                model.CanUseActionsAllID.Clear();
                // The module now holds msg.actions itself, and later in-place edits in the content
                // callback change this same object.
                model.CanUseActionsAll = msg.actions;
                if (msg.FirstTenActions != null)
                {
                    model.CanUseActionsFirstTen = msg.FirstTenActions;
                }
                else
                {
                    model.CanUseActionsFirstTen = new List<int>();
                }
                // msg.actions is read without a null check, so the server must send a list here.
                for (int i = 0; i < msg.actions.Count; i++)
                {
                    model.CanUseActionsAllID.Add(msg.actions[i].id);
                }
                model.CanUseActionsAllID.Sort(delegate (int A, int B)
                {
                    return A - B;
                });
                // Both events fire only after all three lists are rebuilt, so listeners see a
                // consistent state.
                UIEventCenter.Instance.Execute(EventType.JiaoHuDongZuoAddMove);
                UIEventCenter.Instance.Execute(EventType.JiaoHuDongZuoUpdateRedPoint);
            }
        }

        /// <summary>
        /// Sends the ordered ID list for the local role. The reply handler only reports errors, so
        /// the local CanUseActionsFirstTen is not changed by this exchange.
        /// </summary>
        public static void RequestCMD_SPR_CHANGE_ACTION_INDEX(List<int> Actionids)
        {
            CSChangeActionIndex msg = new CSChangeActionIndex();
            msg.roleID = Global.Data.RoleID;
            msg.actionids = Actionids;
            var data = DataHelper.ObjectToBytes<CSChangeActionIndex>(msg);
            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, data, 0, data.Length, (int)TCPGameServerCmds.CMD_SPR_CHANGE_ACTION_INDEX);
            GameInstance.Game.GameClient.SendData(packet);
        }

        [NetworkCallback(AldaRix.Network.TCPGameServerCmds.CMD_SPR_CHANGE_ACTION_INDEX)]
        public static void CMD_SPR_CHANGE_ACTION_INDEX(SocketConnectEventArgs e)
        {
            SCChangeActionIndex msg = DataHelperEx.BytesToObject<SCChangeActionIndex>(e.bytesData, 0, e.bytesData.Length);
            if (msg.roleID == Global.Data.roleData.RoleID)
            {
                // Only a negative code is handled; success leaves local state untouched.
                if (msg.errorCode < 0)
                {
                    Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_CHANGE_ACTION_INDEX, msg.errorCode);
                }
            }
        }

        /// <summary>
        /// Sends the new action and interact strings. Local state changes only when the reply
        /// succeeds.
        /// </summary>
        public static void RequestCMD_SPR_CHANGE_ACTION_CONTENT(int Actionid, string actionstr, string interactstr)
        {
            CSChangeActionContent msg = new CSChangeActionContent();
            msg.roleID = Global.Data.RoleID;
            msg.actionid = Actionid;
            msg.actionstr = actionstr;
            msg.interactstr = interactstr;
            var data = DataHelper.ObjectToBytes<CSChangeActionContent>(msg);
            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, data, 0, data.Length, (int)TCPGameServerCmds.CMD_SPR_CHANGE_ACTION_CONTENT);
            GameInstance.Game.GameClient.SendData(packet);
        }

        [NetworkCallback(AldaRix.Network.TCPGameServerCmds.CMD_SPR_CHANGE_ACTION_CONTENT)]
        public static void CMD_SPR_CHANGE_ACTION_CONTENT(SocketConnectEventArgs e)
        {
            ZalbeRia.Debug.LogError("CMD_SPR_CHANGE_ACTION_CONTENTCMD_SPR_CHANGE_ACTION_CONTENTCMD_SPR_CHANGE_ACTION_CONTENTCMD_SPR_CHANGE_ACTION_CONTENT");
            SCChangeActionContent msg = DataHelperEx.BytesToObject<SCChangeActionContent>(e.bytesData, 0, e.bytesData.Length);
            if (msg.roleID == Global.Data.roleData.RoleID)
            {
                if (msg.errorCode < 0)
                {
                    Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_CHANGE_ACTION_CONTENT, msg.errorCode);
                }
                else
                {
                    ZalbeRia.Debug.LogError("CMD_SPR_CHANGE_ACTION_CONTENTCMD______" + msg.actionid + "___" + msg.actionstr ?? "");
                    HuDongAnimModule model = ModuleManager.Instance.GetUILogic<HuDongAnimModule>();
                    // Patches the first entry with a matching ID in place. If no entry matches,
                    // nothing changes, but the window still closes.
                    for (int i = 0; i < model.CanUseActionsAll.Count; i++)
                    {
                        if (model.CanUseActionsAll[i].id == msg.actionid)
                        {
                            model.CanUseActionsAll[i].actionstr = msg.actionstr;
                            model.CanUseActionsAll[i].interactstr = msg.interactstr;
                            break;
                        }
                    }
                    // The edit window is closed only on success, so it stays open after an error
                    // hint.
                    UIViewManager.Instance.CloseWindow(UIViewID.BianJiXianHua);
                }
            }
        }

        public static void RequestCMD_SPR_UNLOCK_ACTION(int Actionid)
        {
            CSUnlockAction msg = new CSUnlockAction();
            msg.roleID = Global.Data.RoleID;
            msg.actionid = Actionid;
            var data = DataHelper.ObjectToBytes<CSUnlockAction>(msg);
            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, data, 0, data.Length, (int)TCPGameServerCmds.CMD_SPR_UNLOCK_ACTION);
            GameInstance.Game.GameClient.SendData(packet);
        }

        [NetworkCallback(AldaRix.Network.TCPGameServerCmds.CMD_SPR_UNLOCK_ACTION)]
        public static void CMD_SPR_UNLOCK_ACTION(SocketConnectEventArgs e)
        {
            // On success this handler only shows a hint with the action's config name; it does not
            // change the action lists.
            SCUnlockAction msg = DataHelperEx.BytesToObject<SCUnlockAction>(e.bytesData, 0, e.bytesData.Length);
            if (msg.roleID == Global.Data.roleData.RoleID)
            {
                if (msg.errorCode < 0)
                {
                    Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_UNLOCK_ACTION, msg.errorCode);
                }
                else
                {
                    SceneActionVO fVO = ConfigVO<SceneActionVO>.Instance.GetData(msg.actionid);
                    Super.HintMainText(string.Format(Global.GetLang("SceneAction990"), fVO.Name));
                }
            }
        }

        /// <summary>
        /// Sends an empty body, as an empty message serializes, for the reset request.
        /// </summary>
        public static void RequestCMD_SPR_RESET_INTERACTION()
        {
            var data = new byte[0];
            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, data, 0, data.Length, (int)TCPGameServerCmds.CMD_SPR_RESET_INTERACTION);
            GameInstance.Game.GameClient.SendData(packet);
        }

        /// <summary>
        /// otherRoleid is set only when another player sprite is manually selected; otherwise it
        /// keeps the message's default value.
        /// </summary>
        public static void RequestCMD_SPR_USE_INTERACTION(int Actionid)
        {
            CSUseInteraction msg = new CSUseInteraction();
            msg.roleID = Global.Data.RoleID;
            msg.actionid = Actionid;
            if (GameInstance.Game.GameScene.ManualSelectedSprite != null && GameInstance.Game.GameScene.ManualSelectedSprite.SpriteType == GSpriteTypes.Other)
            {
                msg.otherRoleid = GameInstance.Game.GameScene.ManualSelectedSprite.RoleID;
            }
            var data = DataHelper.ObjectToBytes<CSUseInteraction >(msg);
            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, data, 0, data.Length, (int)TCPGameServerCmds.CMD_SPR_USE_INTERACTION);
            GameInstance.Game.GameClient.SendData(packet);
        }

        [NetworkCallback(AldaRix.Network.TCPGameServerCmds.CMD_SPR_USE_INTERACTION)]
        public static void CMD_SPR_USE_INTERACTION(SocketConnectEventArgs e)
        {
            SCUseInteraction msg = DataHelperEx.BytesToObject<SCUseInteraction>(e.bytesData, 0, e.bytesData.Length);
            if (msg == null)
            {
                return;
            }
            // Messages about the local role return early, so only other roles' sprites are
            // animated here.
            if (msg.roleID == Global.Data.roleData.RoleID)
            {
                return;
            }
            GSprite spr = ObjectsManager.FindSprite(msg.roleID);
            RoleSpriteBase roleSpr = spr as RoleSpriteBase;
            if (roleSpr != null)
            {
                // -1 asks a sprite already playing an interaction to exit. A positive ID stores
                // the animation ID before SetAction switches the state. An ID of 0, or any other
                // negative value, does nothing.
                if (msg.actionid == -1 && roleSpr.RoleAction.ActiveState == GActions.InteractionAnim)
                {
                    roleSpr.RoleAction.Vars.NeedExit = true;
                }
                else if (msg.actionid > 0)
                {
                    roleSpr.RoleAction.Vars.InteractionAnimID = msg.actionid;
                    roleSpr.RoleAction.SetAction(GActions.InteractionAnim);
                }
            }
        }
    }
}
