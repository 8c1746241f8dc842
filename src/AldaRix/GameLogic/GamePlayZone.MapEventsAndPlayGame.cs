/*
 * Handles server-to-client game scene messages. Each public method is bound to one server command
 * ID by its NetworkCallback attribute. It decodes the payload from e.bytesData, from the
 * already-decoded e.objectData, or from the text fields in e.fields. It then writes the result
 * into shared client state (Global.Data, GameInstance.LocalData), into scene sprites looked up
 * through ObjectsManager, or into UI modules and UIEventCenter events. Most handlers return early
 * when decoding yields null. PLAY_GAMERespond marks the session as playing and opens the main UI
 * after a map load. GETATTRIB2Respond keeps the stored role stats and combat power in step with
 * the server.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using AldaRix.Network;
using ZalbeRia;
using Server.Data;
using Server.Tools;

using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix.GameLogic;
using AldaRix.SDKManagement;
using AldaRix.Grid;
using Game.Hotfix.Interface;


namespace AldaRix.GameLogic
{
    #region 游戏场景回包

    /// <summary>
    /// 游戏场景回话数据包
    /// </summary>
    public partial class GamePlayZone
    {
        #region 传送点相关

        /// <summary>
        /// 地图传送相关
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback((int)TCPGameServerCmds.CMD_SPR_MAPTELEPORTEVENT, false)]
        public void MAPTELEPORTRespond(SocketConnectEventArgs e)
        {
            // Shows or hides a teleport object as the server asks. In under-city map modes it also
            // walks the leader toward that teleport and points the guide arrow at it.
            MapTeleportEventMsg maptele = DataHelperEx.BytesToObject<MapTeleportEventMsg>(e.bytesData, 0, e.bytesData.Length);
            if (null == maptele)
            {
                ZalbeRia.Debug.LogError("MapAIEventMsg is Null");
                return;
            }
            long teleID = maptele.teleID;
            int show = maptele.show;

            // The lookup key is the constant 2135425024 plus teleID. A found object is used only
            // if it is a GTeleport; anything else takes the error branch below.
            GTeleport newTeleObj = ObjectsManager.FindObject(2135425024L + teleID) as GTeleport;
            if (null != newTeleObj)
            {
                //根据传送点的活动标志决定隐藏或者显示物件血量条
                if (maptele.show > 0)
                    newTeleObj.ShowObject();
                else
                    newTeleObj.HideObject();

                // The range test relies on the declaration order of MapGameMode. Any mode whose
                // value lies between UnderCityEntrance and UnderCity4 inclusive matches. The
                // auto-path runs whether the teleport was just shown or just hidden.
                MapGameMode curGameMode = MapGameModeUtil.GetMapSceneUIClass(-1);
                if (MapGameMode.UnderCityEntrance <= curGameMode && curGameMode <= MapGameMode.UnderCity4)
                {
                    // Pathfinding targets the teleport's coordinate on the role's current MapCode,
                    // so both must refer to the same map.
                    GameInstance.Game.GameScene.AutoFindRoad(Global.Data.roleData.MapCode, (Point3D)newTeleObj.Coordinate, null, ExtActionTypes.EXTACTION_NONE);
                    GuideArrawManager.Instance.NotifyTaskAutoFindPathGuide(mGameScene.Leader.RootTrans.position, newTeleObj.Coordinate);                   
                    UIEventCenter.Instance.Execute(EventType.UnderCityTeleportState, new object[]{});
                }
            }
            else
            {
                ZalbeRia.Debug.LogError("xxx MAPTELEPORTRespond: CannotFindGTeleport:");
            }
        }
        #endregion
        #region 特殊通知
        /// <summary>
        /// 撤销区域事件相关
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback((int)TCPGameServerCmds.CMD_NOTIFY_REMOVE_AREA)]
        public void CMD_NOTIFY_REMOVE_AREARespond(SocketConnectEventArgs e)
        {
            // Removes the listed area IDs from the dungeon auto-fight monster-search table. It
            // stops the leader only when one of the removed IDs is also a stop point and
            // auto-fight is running.
            RemoveAreaList rList = DataHelper.BytesToObject<RemoveAreaList>(e.bytesData, 0, e.bytesData.Length);

            if (null == rList)
            {
                return;
            }

            List<int> nodes = rList.list;
            if (null != mGameScene && null != nodes)
            {
                bool firstRemove = false;
                // An ID that is not in FuBenAutoFightFindMonstersDic is ignored, even when it is
                // in FuBenAutoFightStopList. A repeated ID does nothing the second time, because
                // it is already gone. For example, list [3, 7] with only 7 in the table and 7 in
                // the stop list sets firstRemove to true.
                for (int i = 0; i < nodes.Count; i++)
                {
                    if (mGameScene.CurrentMapData.FuBenAutoFightFindMonstersDic.ContainsKey(nodes[i]))
                    {
                        mGameScene.CurrentMapData.FuBenAutoFightFindMonstersDic.Remove(nodes[i]);
                        if (mGameScene.CurrentMapData.FuBenAutoFightStopList.Contains(nodes[i]))
                        {
                            firstRemove = true;
                        }
                    }
                }

                // The stop runs at most once, after all IDs are processed, rather than once per
                // matching ID.
                if (firstRemove && GameInstance.LocalData.AutoFightData.Fighting)
                {
                    GameScene.Leader.StopMove2D();
                }
            }
        }
        #endregion
        /// <summary>
        /// Applies a server shield value to one role and refreshes that role's life bar. The local
        /// role is tried first by RoleID. Then another role is tried in Global.Data.OtherRoles. A
        /// role found in neither is ignored.
        /// </summary>
        [NetworkCallback((int)TCPGameServerCmds.CMD_SPR_NORMALSHIELD_SYNC)]
        public void CMD_SPR_NORMALSHIELD_SYNC(SocketConnectEventArgs e)
        {
            NormaliShieldSync nsSync = DataHelperEx.BytesToObject<NormaliShieldSync>(e.bytesData, 0, e.bytesData.Length);
            if (null == nsSync)
            {
                ZalbeRia.Debug.LogError("NormaliShieldSync is Null");
                return;
            };
            long roleId = nsSync.roleId;
            int curNormalShield = nsSync.curNormalShield;
            RoleData roleData;
            if (Global.Data != null && Global.Data.roleData != null && roleId == Global.Data.roleData.RoleID)
            {
                Global.Data.roleData.NormalShield = curNormalShield;
                LeaderSprite leader = GameInstance.Game.GameScene.Leader;
                leader.UpdateLifeBar();
            }
            else if (Global.Data != null && Global.Data.OtherRoles != null && Global.Data.OtherRoles.TryGetValue(roleId, out roleData))
            {
                roleData.NormalShield = curNormalShield;
                // The sprite may be absent even when the role data exists, so the life bar refresh
                // is guarded separately from the data update.
                var otherRoleSprite = ObjectsManager.FindSprite(roleId);
                if (null != otherRoleSprite) otherRoleSprite.UpdateLifeBar();
            }
        }

        [NetworkCallback((int)TCPGameServerCmds.CMD_SPR_PASSIVESKILL_SYNC)]
        public void CMD_SPR_PASSIVESKILL_SYNC(SocketConnectEventArgs e)
        {
            // The payload is read from e.objectData, which arrives already decoded. A skillId of
            // zero or less is treated as nothing to show. Otherwise the skill ID and type are
            // broadcast as a BeiDongSkill UI event.
            PassiveSkillSync passiveSkill = e.objectData as PassiveSkillSync;
            if (passiveSkill.skillId <= 0)
            {
                ZalbeRia.Debug.LogError("PassiveSkillSync is Null");
                return;
            };

            int skillId = passiveSkill.skillId;
            UIEventCenter.Instance.Execute(EventType.BeiDongSkill, skillId,passiveSkill.type);
        }

        [NetworkCallback((int)TCPGameServerCmds.CMD_SPR_CAIJI_START)]
        public void CAIJI_STARTRespond(SocketConnectEventArgs e)
        {
            // Replies to a request to start gathering from a monster. On success the gather bar
            // starts only if the monster is known in Global.Data.SystemMonsters; an unknown
            // monster leaves the UI untouched. Any other result stops the gather UI.
            SCCaiJiDataRsp caijiDataRsp = DataHelperEx.BytesToObject<SCCaiJiDataRsp>(e.bytesData, 0, e.bytesData.Length);
            if (null == caijiDataRsp)
            {
                ZalbeRia.Debug.LogError("CaiJiDataRsp is Null");
                return;
            };
            int result = caijiDataRsp.result;
            long monsterRoleID = caijiDataRsp.caiJiRoleID;
            long gatherTime = caijiDataRsp.gatherTime;
            if (result == ErrorCode.Success)
            {
                MonsterData mData = null;
                Global.Data.SystemMonsters.TryGetValue(monsterRoleID, out mData);
                if (null != mData)
                {
                    // The server's gatherTime is passed straight to the bar as its duration. The
                    // label comes from language key STR_101342, and the monster's ExtensionID is
                    // handed along.
                    ModuleManager.Instance.GetUILogic<CaiJiModule>().StartCaiJi(gatherTime, Global.GetLang("STR_101342"), monsterRoleID, mData.ExtensionID);
                }
            }
            else
            {
                ModuleManager.Instance.GetUILogic<CaiJiModule>().StopCaiJi(true);
            }
        }

        [NetworkCallback((int)TCPGameServerCmds.CMD_SPR_CAIJI_FINISH)]
        public void CAIJI_FINISHRespond(SocketConnectEventArgs e)
        {
            ZalbeRia.Debug.LogError("CMD_SPR_CAIJI_FINISH");
            // Reports that a gather ended, whether by this player or someone else. The gathered
            // monster is marked dead whenever the result is success.
            SCCaiJiFinishRsp caijiFinishRsp = DataHelperEx.BytesToObject<SCCaiJiFinishRsp>(e.bytesData, 0, e.bytesData.Length);
            if (null == caijiFinishRsp)
            {
                ZalbeRia.Debug.LogError("CaiJiFinishRsp is Null");
                return;
            }
            int result = caijiFinishRsp.result;
            long finishRoleID = caijiFinishRsp.roleID;
            long monsterRoleID = caijiFinishRsp.caiJiRoleID;

            int typeID = caijiFinishRsp.monsterTypeID;
            if (result == ErrorCode.Success)
            {
                MonsterData mData = null;
                Global.Data.SystemMonsters.TryGetValue(monsterRoleID, out mData);
                MonsterSprite mSprite = ObjectsManager.FindSprite(monsterRoleID) as MonsterSprite;
                if (null != mSprite)
                {
                    // IsDeath is set whoever finished the gather, so every client drops the same
                    // monster.
                    mSprite.IsDeath = true;
                }
                // 收尾要事后处理
                if (monsterRoleID == ModuleManager.Instance.GetUILogic<CaiJiModule>().GetCaiJiSpriteID())
                {
                    ModuleManager.Instance.GetUILogic<CaiJiModule>().StopCaiJi(true);
                    // When the local player finished, the AutoCollectTask event lets
                    // auto-collection continue. When another player took it, the hint text depends
                    // on the current map mode; modes not listed show no hint.
                    if (finishRoleID == Global.Data.RoleID)
                    {
                        UIEventCenter.Instance.Execute(EventType.AutoCollectTask);
                    }
                    else
                    {
                        // 只识别当前地图类型限定文本
                        if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.FogSites)
                        {
                            Super.HintMainText("FogSites_Message11", false);
                        }
                        else if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.UnderCityEntrance || 
                            MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.UnderCityEntrance ||
                            MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.UnderCity1 ||
                            MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.UnderCity2 ||
                            MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.UnderCity3 ||
                            MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.UnderCity4)
                        {
                            Super.HintMainText("CaiJiShiBai_Tips", false);
                        }
                        else if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.ShuiJingHuanJing)
                        {
                            Super.HintMainText("CaiJi_BeiBieRenCaiLe", false);
                        }
                    }
                }
            }
            else
            {
                ZalbeRia.Debug.LogError("CMD_SPR_CAIJI_FINISH 采集失败 result = " + result);
                // On failure the bar is closed only if it tracks the same monster, so an unrelated
                // gather in progress is kept.
                if (monsterRoleID == ModuleManager.Instance.GetUILogic<CaiJiModule>().GetCaiJiSpriteID())
                {
                    ModuleManager.Instance.GetUILogic<CaiJiModule>().StopCaiJi(true);
                }
            }
        }

        [NetworkCallback((int)TCPGameServerCmds.CMD_NTF_MONSTER_TALK)]
        public void MONSTER_TALKRespond(SocketConnectEventArgs e)
        {
            // Shows a speech bubble over a monster. The bubble text and how long it lasts both
            // come from the server's actionParams.
            MonsterTalkData monsterTalkData = DataHelperEx.BytesToObject<MonsterTalkData>(e.bytesData, 0, e.bytesData.Length);
            if (null == monsterTalkData)
            {
                ZalbeRia.Debug.LogError("MonsterTalkData is Null");
                return;
            }

            // 战聊时屏蔽其他玩家气泡(reason: 聊天抢占了其他客户端的气泡位置[自然])
            if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.LuoLanChengZhan)
            {
                return;
            }
            long monsterRoleID = monsterTalkData.monsterRoleId;
            int actionParams = monsterTalkData.actionParams;

            string bubbleText = null;
            int actionLastTime = 0;
            // GetChatContent fills bubbleText and actionLastTime through ref, and both are passed
            // unchanged to the bubble.
            NpcBehiviorLogic.GetChatContent(actionParams, ref bubbleText, ref actionLastTime);

            SpriteBubbleManager.ShowBubbleChat(
                ObjectsManager.FindSprite(monsterRoleID), bubbleText, actionLastTime); ;

        }

        [NetworkCallback((int)TCPGameServerCmds.CMD_CHANGEMAP_ACTION)]
        public void CHANGEMAP_ACTIONRespond(SocketConnectEventArgs e)
        {
            // Result of the local player's own map-travel action request. Error code 0 needs no
            // handling and -2 shows the too-frequent hint. Any other code puts the leader back to
            // Stand and shows the generic change-action failure hint with that code.
            SCChangeMapAction stateRsp = DataHelper.BytesToObject<SCChangeMapAction>(e.bytesData, 0, e.bytesData.Length);
            if (null == stateRsp)
            {
                return;
            }
            int errorCode = stateRsp.errorCode;
            int hintID = (int)StringIndexs.STR_CHANGEACTION_FAIL;
            if (0 == stateRsp.errorCode)
            {
                return;
            }
            else if (-2 == stateRsp.errorCode)
            {
                Super.HintMainText("MapTravelTooFrequently");
            }
            else
            {
                GameScene.Leader.Action = GActions.Stand;
                Global.ShowErrorCodeHint(hintID, errorCode);
            }
        }

        [NetworkCallback((int)TCPGameServerCmds.CMD_CHANGEMAP_ACTION_NOTIFY_AROUND)]
        public void CHANGEMAP_ACTION_NOTIFYRespond(SocketConnectEventArgs e)
        {
            // Broadcast of another role's map-travel action. Messages about the local role are
            // dropped, because the local role is driven by CHANGEMAP_ACTIONRespond and its own
            // input.
            SCChangeMapActionNotifyAround stateRsp = DataHelper.BytesToObject<SCChangeMapActionNotifyAround>(e.bytesData, 0, e.bytesData.Length);

            if (null == stateRsp)
            {
                return;
            }
            if (stateRsp.rid == Global.Data.RoleID) //自己发的不处理
            {
                return;
            }
            RoleSpriteBase otherRole = ObjectsManager.FindSprite(stateRsp.rid) as RoleSpriteBase;
            if (null != otherRole && null != otherRole.RoleAction)
            {
                // actionType 1 starts travel and every other value interrupts it. changeType 2
                // selects advanced travel. The vars are written before SetAction so they are
                // already in place when MapTravel is entered.
                if (1 == stateRsp.actionType)
                {
                    otherRole.RoleAction.Vars.IsAdvanceTravel = stateRsp.changeType == 2;
                    otherRole.RoleAction.Vars.TravelDragonID = stateRsp.mountsID;
                    otherRole.RoleAction.SetAction(GActions.MapTravel);
                }
                else
                {
                    otherRole.RoleAction.Vars.TravelInterrupted = true;
                }
            }
        }

        [NetworkCallback((int)TCPGameServerCmds.CMD_COPY_NORIFY_CAMERA_DATA)]
        public void CMD_COPY_NORIFY_CAMERA_DATA(SocketConnectEventArgs e)
        {
            FubenCameraData data = DataHelper.BytesToObject<FubenCameraData>(e.bytesData, 0, e.bytesData.Length);
            if(null == data)
            {
                return;
            }
        }

        [NetworkCallback((int)TCPGameServerCmds.CMD_SPR_RECORD_MAPCODE)]
        public void CMD_SPR_RECORD_MAPCODE_Respond(SocketConnectEventArgs e)
        {
            // Stores the list of visited map codes, but only for the local role.
            SCRecordMapCode data = DataHelper.BytesToObject<SCRecordMapCode>(e.bytesData, 0, e.bytesData.Length);
            if (data.roleId != Global.Data.roleData.RoleID)
            {
                return;
            }

            // A null or empty list leaves the previously stored list in place rather than clearing
            // it.
            if (null == data.mapcodes || data.mapcodes.Count == 0)
            {
            }
            else
                Global.Data.listMapCodesVisited = data.mapcodes;
        }

        [NetworkCallback((int)TCPGameServerCmds.CMD_SPR_NOTIFY_MONSTER_HATRED)]
        public void CMD_SPR_NOTIFY_MONSTER_HATRED_Respond(SocketConnectEventArgs e)
        {
            // Turns on the aggro indicator for each listed monster. IDs that match no sprite, or a
            // sprite that is not a MonsterSprite, are skipped.
            SCNotifyMonsterHatred data = DataHelper.BytesToObject<SCNotifyMonsterHatred>(e.bytesData, 0, e.bytesData.Length);
            if (null == data)
            {
                return;
            }

            if (null == data.monsterList || !(data.monsterList.Count > 0))
            {
                return;
            }
            for (int i = 0; i < data.monsterList.Count; i++)
            {
                MonsterSprite mSprite = ObjectsManager.FindSprite(data.monsterList[i]) as MonsterSprite;
                if (null != mSprite)
                {
                    mSprite.ActiveAngleTip();
                }
            }
        }

        [NetworkCallback((int)TCPGameServerCmds.CMD_SPR_GOTOMAP)]
        public void CMD_SPR_GOTOMAP_Respond(SocketConnectEventArgs e)
        {
            // Reply to a go-to-map request. A negative Ret is a failure: input is re-enabled and
            // an error hint is shown.
            GoToMapRet goToMapRet = DataHelper.BytesToObject<GoToMapRet>(e.bytesData, 0, e.bytesData.Length);

            if (goToMapRet != null)
            {
                if (goToMapRet.Ret < 0)
                {
                    GameInstance.Game.GameScene.DisableInput = false;
                    // Failures caused by transmit state, cooldown time, death, terror, combat or
                    // monster invasion are silent. Any other negative code shows the hint for
                    // CMD_SPR_GOTOMAP.
                    if (goToMapRet.Ret != (int)GotoMapRet.ERR_Transmit_State &&
                        goToMapRet.Ret != (int)GotoMapRet.ERR_Transmit_Time &&
                        goToMapRet.Ret != (int)GotoMapRet.ERR_Transmit_DEAD && goToMapRet.Ret != (int)GotoMapRet.ERR_ROLE_UNDER_TERROR &&
                        goToMapRet.Ret != (int)GotoMapRet.ERR_TRANSMIT_COMBAT && goToMapRet.Ret != (int)GotoMapRet.ERR_ON_MONSTER_INVADE)
                    {
                        Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_GOTOMAP, goToMapRet.Ret);
                    }
                }
            }
            // The team-follow travel flag is cleared on every reply, including a null one.
            GameInstance.LocalData.TravelMapIsTeamFollowState = 0;
            if (goToMapRet != null && null != mGameScene && null != mGameScene.Leader)
            {
                // On any decoded reply, success or failure, the leader returns to the action saved
                // before map travel began.
                mGameScene.Leader.RoleAction.SetAction(mGameScene.Leader.RoleAction.GetMapTravelPrevState());
            }
        }

        #region 新手假象等
        [NetworkCallback((int)TCPGameServerCmds.CMD_SPR_NEW_STATUE)]
        public void CMD_SPR_NEW_STATUE_Respond(SocketConnectEventArgs e)
        {
            // Passes the decoded statue data to the scene, which creates the statue role.
            StatueRoleData data = DataHelperEx.BytesToObject<StatueRoleData>(e.bytesData, 0, e.bytesData.Length);

            if (null == data)
            {
                ZalbeRia.Debug.LogError("ServerNewFakeRole null == FakeRoleData");
                return;
            }
            mGameScene.ServerNewStatueRole(data);
        }

        [NetworkCallback((int)TCPGameServerCmds.CMD_SPR_DEL_STATUE)]
        public void CMD_SPR_DEL_STATUE_Respond(SocketConnectEventArgs e)
        {
            // This command uses text fields instead of a binary body. It needs exactly
            // RoleCmd_CreateFakeRoleFinish + 1 fields, and the role ID is the last one, at index
            // RoleCmd_CreateFakeRoleFinish.
            if (!AssertNetworkException(e.fields.Length == (int)RoleCMDFieldIndexes.RoleCmd_CreateFakeRoleFinish + 1,
				        (e.fields.Length), (TCPGameServerCmds)e.CmdID))
            {
                return;
            }

            long roleId = ConvertExt.SafeConvertToInt64(e.fields[(int)RoleCMDFieldIndexes.RoleCmd_CreateFakeRoleFinish]);
            mGameScene.ServerHideStatueRole(roleId);
        }

        #endregion

        #region 交友
        [NetworkCallback((int)TCPGameServerCmds.CMD_NOTICE_OPENID)]
        public void CMD_NOTICE_OPENID(SocketConnectEventArgs e)
        {
            // Receives another player's OpenID and sends a friend request through SDKInterface
            // unless PlatFriendService already lists that player as a friend. A friend gets the
            // HeIsYoueQQFriend hint instead. A null reply or an empty ID only produces the warning
            // logs.
            SC_NoticeOpenid otherHeadData = DataHelper.BytesToObject<SC_NoticeOpenid>(e.bytesData, 0, e.bytesData.Length);

            ZalbeRia.Debug.LogWarning("FLTFLT 收到其他玩家数据OpenID otherHeadData == null: " + (otherHeadData == null));

            if (null != otherHeadData)
            {
                ZalbeRia.Debug.LogWarning("FLTFLT 收到其他玩家数据OpenID: " + otherHeadData.OpenID);
                if (!string.IsNullOrEmpty(otherHeadData.OpenID))
                {
                    //如果不是好友
                    if (!PlatFriendService.Instance.GetIsMyQQFriend(otherHeadData.OpenID))
                    {
                        SDKInterface.Instance.AddQQFriend(otherHeadData.OpenID);
                    }
                    else //如果是好友
                    {
                        Super.HintMainText("HeIsYoueQQFriend");
                    }
                }
            }
        }
        #endregion

        [NetworkCallback((int)TCPGameServerCmds.CMD_PLAY_GAME)]
        public void PLAY_GAMERespond(SocketConnectEventArgs e)
        {
            // Final step of entering a map. It marks the session as playing, lets the leader move,
            // closes the loading UI, opens the main modules and fires the events that wait for
            // play to start.
            SCPlayGameRsp playGameRsp = DataHelperEx.BytesToObject<SCPlayGameRsp>(e.bytesData, 0, e.bytesData.Length);

            if (null == playGameRsp)
            {
                ZalbeRia.Debug.LogError("PlayGameRsp is Null");
                return;
            }

            //第一次Playgame发送缺失需要重新加载的资源
            if (!Global.Data.CurrentSession.PlayGame)
                GameInstance.Game.SendUndownloadedResList();

            Global.Data.CurrentSession.PlayGame = true;
            //激活联运上报
            ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom122");

            TaskModule.Instance.InitFirstDayGuideTaskListVo();

            // Movement is enabled before CheckAutoMoveAfterMapChange, so any automatic move it
            // resumes can actually run.
            mGameScene.LeaderCanMove = true;
            mGameScene.CheckAutoMoveAfterMapChange();
            ModuleManager.Instance.OpenUILogic<XingHunAtributeModule>();
            ParallelGameInterface.RequestCMD_PARALLEL_INFO(0);

            //充值信息
            YunYingActivityHotfixGameInterface.GetChargeInfo();
            Game.Hotfix.Interface.ChouJiangHotfixGameInterface.CMD_CHARGE_GET_CHARGEINFO();

            MapTypes mapType = MapTypes.Normal;
            if (null != AldaRix.GameFramework.Global.Data.roleData)
                mapType = ConfigMap.GetMapType(AldaRix.GameFramework.Global.Data.roleData.MapCode);

            int schemeID = playGameRsp.schemeID;
            // The server's schemeID is kept as the weather ID for the current map.
            GameInstance.LocalData.ServerWeatherID = schemeID;

            // The loading screen is closed and the task module is opened and initialised. Any
            // playing sequence is force-finished before the main UI is set up for the new scene.
            AldaRix.GameFramework.ModuleManager.Instance.CloseUILogic(typeof(LoadingMapModule));
            AldaRix.GameFramework.ModuleManager.Instance.OpenUILogic<TaskModule>().INIT();
            AldaRix.GameFramework.ModuleManager.Instance.OpenUILogic<MultiLangModule>();
            AldaRix.GameCore.SequencePlayer.OnForceFinish();
            ChangeMapModule.SetMainUIForScene();
            // -1 clears the map code stored for reconnecting, and the limit-load dialog flag is
            // reset so it can appear again.
            GameInstance.LocalData.ReconnectMapCode = -1;
            Super.limitLoadMapDialogIsVisible = false;
            GameNoviceGuideHotfixGameInterface.SetIsUpdate(true);
            AldaRix.GameFramework.Global.IsDisplayJoyStick(true);
            UIEventCenter.Instance.Execute((int)EventType.FriendTrack);
            UIEventCenter.Instance.Execute((int)EventType.ContinueTeamMatchUI);
            UIEventCenter.Instance.Execute((int)EventType.InGamePlayTransferSequence);
            UIEventCenter.Instance.Execute((int)EventType.ReceivePlayGameMessageEvent);
            UIEventCenter.Instance.Execute((int)EventType.RequestChangeParallelInGameEvent);

            OnHotfixGamePlayZone_PlayGameRespond();
            AldaRix.Audio.TMAudioManager.Instance.OnLogin();
            if (NamedTask.HasInstance())
            {
                NamedTask.Instance.Destroy();
            }

            //首次登录校验功能开服开启状态
            if (!GameInstance.LocalData.IsFirstRunPlayGame)
            {
                SystemOpen.CheckAllGongNengIsOpened();
                GameInstance.LocalData.IsFirstRunPlayGame = true;
            }
            // IsFirstEnterFlyGame is updated only in the MultipPlayerFuBenAngleCity mode; on other
            // maps it keeps its previous value.
            if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.MultipPlayerFuBenAngleCity)
            {
                GameInstance.LocalData.IsFirstEnterFlyGame = (playGameRsp.firstEnter == (int)EnterFirstMapCode.IsYes) ? true : false;
            }

            CreditScoreHotfixGameInterface.InitCreditScoreRequest();
            GameInstance.Game.SendTencentChargeInfo();
            ZMKaoHuoInterface.UpdateKaoHuoBox();
            PaiMaiHangGameInterface.OpenView();
            KuaFuLoginModule.Instance.OnPlayGame();
        }

        [NetworkCallback((int)TCPGameServerCmds.CMD_PLEASE_TELL_ME)]
        public void ParsePleaseTellMe(SocketConnectEventArgs e)
        {
            // Server request for a client value, identified by index. For index 0 or 1 the client
            // replies on the same command ID with its role ID, the index, and the leader's
            // MoveSpeed as a string. Other indices get no reply.
            SCPleaseTellMeRsp pleaseTellRsp = DataHelperEx.BytesToObject<SCPleaseTellMeRsp>(e.bytesData, 0, e.bytesData.Length);

            if (null == pleaseTellRsp || null == GameInstance.Game.GameScene || null == GameInstance.Game.GameScene.Leader)
            {
                ZalbeRia.Debug.LogError("PleaseTellMeRsp is Null");
                return;
            }
            CSPleaseTellMeReq req = new CSPleaseTellMeReq();
            int tellIndex = pleaseTellRsp.index;
            if (0 == tellIndex)
            {
                req.roleId = Global.Data.RoleID;
                req.index = tellIndex;
                req.param = GameInstance.Game.GameScene.Leader.MoveSpeed.ToString();
                byte[] nBytes = Server.Tools.DataHelper.ObjectToBytes<CSPleaseTellMeReq>(req);
                // The reply packet is taken from the client's OutPacketPool and sent with the
                // incoming CmdID, so the server matches it to its request.
                TCPOutPacket oPacket = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, nBytes,
                    0, nBytes.Length, e.CmdID);
                GameInstance.Game.GameClient.SendData(oPacket);
            }
            else if (1 == tellIndex)
            {
                req.roleId = Global.Data.RoleID;
                req.index = tellIndex;
                req.param = GameInstance.Game.GameScene.Leader.MoveSpeed.ToString();
                byte[] nBytes = Server.Tools.DataHelper.ObjectToBytes<CSPleaseTellMeReq>(req);
                TCPOutPacket oPacket = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, nBytes,
                    0, nBytes.Length, e.CmdID);
                GameInstance.Game.GameClient.SendData(oPacket);
            }
        }

        #region 角色属性获取
        [NetworkCallback((int)TCPGameServerCmds.CMD_SPR_GETATTRIB2)]
        public void GETATTRIB2Respond(SocketConnectEventArgs e)
        {
            // Attribute sync decoded into e.objectData. RoleID 0 is dropped. Data for the local
            // role updates its stored stats, combat power and UI; data for any other role opens
            // that role's detail window.
            EquipPropsData_S2C share = e.objectData as EquipPropsData_S2C;
            if (share == null)
                return;

            if (share.RoleID == 0)// 角色ID不对,不提供数据，一般不会出现这种情况
                return;

            EquipPropsData propData = share.ToEquipPropsData();

            if (null == propData)
            {
                return;
            }
            long propRoleID = propData.RoleID;//属性角色
            if (propRoleID == Global.Data.roleData.RoleID)//自己当前角色
            {
                // A role at full health before the update is lifted to the new maximum, so it
                // stays full. For example, 1000/1000 with a new HP property of 1200 becomes
                // 1200/1200. At 800/1000 only the maximum changes, giving 800/1200.
                if (Global.Data.roleData.LifeV == Global.Data.roleData.MaxLifeV)
                {
                    long nHP = 0;
                    if (propData.DicProperty != null && propData.DicProperty.ContainsKey((int)ExtComponentProps.EX_PROP_HP))
                    {
                        nHP = (long)propData.DicProperty[(int)ExtComponentProps.EX_PROP_HP];
                    }
                    Global.Data.roleData.LifeV = nHP;
                }
                if (propData.DicProperty != null)
                {
                    if (propData.DicProperty.ContainsKey((int)ExtComponentProps.EX_PROP_HP))
                        Global.Data.roleData.MaxLifeV = (long)propData.DicProperty[(int)ExtComponentProps.EX_PROP_HP];

                    if (propData.DicProperty.ContainsKey((int)ExtComponentProps.EX_PROP_ATTACK_SPEED))
                    {
                        // Only a positive attack speed is applied, to both the stored role data
                        // and the leader sprite. Zero or negative values leave the old speed.
                        double rAttackSpeed = propData.DicProperty[(int)ExtComponentProps.EX_PROP_ATTACK_SPEED];
                        if (rAttackSpeed > 0)
                        {
                            Global.Data.roleData.AttackSpeed = rAttackSpeed;
                            if (null != mGameScene && null != mGameScene.Leader)
                            { //新需求不加玩家自动补充一些额外的攻速
                                mGameScene.Leader.AttackSpeed = (float)rAttackSpeed;
                            }
                        }
                    }
                }

                // The popup shows the change against the stored combat power before it is
                // overwritten. For example, stored 5000 and new 5600 show +600.
                if (propData.ShowCombatForce)
                {
                    // MSDK--角色属性上报
                    MsdkDataReportModule.CombatPowerChangeReport(propData.CombatForce);
                    ZhanLiChangeUILogic.Instance.ShowZhanLiData(propData.CombatForce - Global.Data.roleData.CombatForce, propData.CombatForce);

                    // On a rise, the rank-up quick-use prompt is pushed when TouXianModule allows
                    // an upgrade and the role already has a FightTitleID; otherwise any such
                    // prompt is cleared. When power does not rise, the prompt is cleared only if
                    // no upgrade is possible.
                    if (propData.CombatForce > Global.Data.roleData.CombatForce)
                    {
                        Global.Data.roleData.CombatForce = propData.CombatForce;
                        if (TouXianModule.GetCanUp() && Global.Data.roleData.FightTitleID != 0)
                        {
                            GoodsData GoodsDataModel = new GoodsData();
                            QuickUseHotfixGameInterface.Push(GoodsDataModel, HintType.TouXianUp);
                        }
                        else
                        {
                            QuickUseHotfixGameInterface.ClearTouXian();
                        }
                    }
                    else
                    {
                        Global.Data.roleData.CombatForce = propData.CombatForce;
                        if (!TouXianModule.GetCanUp())
                        {
                            QuickUseHotfixGameInterface.ClearTouXian();
                        }
                    }
                }

                // The stored combat power is updated whether or not ShowCombatForce is set.
                Global.Data.roleData.CombatForce = propData.CombatForce;
                // The change popups compare the previous CurrentPropData with the new data, so
                // they must run before the assignment below. They are skipped when there is no
                // previous data or its combat force is not positive.
                if (Global.Data.CurrentPropData != null && Global.Data.CurrentPropData.CombatForce > 0)
                {
                    Super.ShowMainPropChange(Global.Data.CurrentPropData, propData);
                    Super.ShowExtPropChange(Global.Data.CurrentPropData, propData);
                }
                PetInterface.SetRolePropChange();
				Global.Data.CurrentPropData = propData;
                RedDotModule.Instance.SetRedDotActive(RedDotId.TouXian, TouXianModule.GetCanUp());


                UIEventCenter.Instance.Execute(EventType.ChangePropData);
                UIEventCenter.Instance.Execute(EventType.CombatPowerChange);

                UIEventCenter.Instance.Execute(EventType.MainUILeftTopMsg, (int)MainUITopMsgType.PlusPropMaxLifeV); ;//刷新左上角战力数值

                UIEventCenter.Instance.Execute(EventType.MainUILeftTopMsg, (int)MainUITopMsgType.SyncLevelText);
                //属性显示
                UIEventCenter.Instance.Execute(EventType.ATTRIBChange);
                // The add-point red dot appears only when automatic point assignment is off (0)
                // and there are unspent points.
                RedDotModule.Instance.SetRedDotActive(RedDotId.RoleAttrAddPoint, Global.Data.roleData.AutoAssignPropertyPoint == 0 && AddPointLogic.Instance.CalcPoint() > 0);

                //属性改变的时候去检查是否可以装备称号
                RedDotModule.Instance.SetRedDotActive(RedDotId.TitleCanUse, TitleHotfixGameInterface.HaveCanUseTitle());

                // Writes the role's attributes to a file through GMUtils, tagged with
                // PropertyChange as the reason.
                GMUtils.GetInstance().OutRoleAttributeToFile(GMRoleAttributeTriggerReason.PropertyChange);

                ShiLuoZhiTaHotfixGameInterface.UpdateHongDian();
            }
            else//查看其他人属性
            {
                // Data for another role is kept in CurOtherPropData, which the OtherRoleDetail
                // window displays.
                Global.Data.CurOtherPropData = propData;
                AldaRix.GameFramework.UIViewManager.Instance.OpenWindow(AldaRix.GameFramework.UIViewID.OtherRoleDetail, true);
            }
        }
        #endregion
    }
    #endregion
}
