/*
 * Handles server messages for scene sprites as partial members of GamePlayZone, each marked with a
 * NetworkCallback command: cutting and gathering actions, magic codes, injuries, hits, flight,
 * load state, mercenary entry, player clicks, map changes, buffs, and boss target changes. Some
 * handlers take the payload already decoded in e.objectData, and others decode e.bytesData with
 * DataHelper or DataHelperEx. When the scene is in FlyGame mode, several handlers pass the data to
 * FlyGameScene.Instance instead of mGameScene. Buff handlers keep the BuffDataList of the leader,
 * system monsters, other roles and mercenaries up to date, then raise UIEventCenter events and
 * update the sprite's BianShenID.
 */
using AldaRix.GameFramework;
using ProtoBuf;
using System;
using System.Collections.Generic;
using AldaRix.GameData;
using AldaRix.GameCore;
using AldaRix.FlyGame;
using AldaRix.Grid;
using AldaRix.Network;
using Server.Data;
using Server.Tools;
using ZalbeRia;


namespace AldaRix.GameLogic
{
    /// <summary>
    /// 游戏场景的所有动作集合
    /// </summary>
    public partial class GamePlayZone
    {


        #region 精灵法术/动作相关命令

        /// <summary>
        /// 开始砍采
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_START_SCENE_ACTION)]
        public void CMD_SPR_START_SCENE_ACTIONRespond(SocketConnectEventArgs e)
        {
            // Decodes the raw bytes here because this command's payload is not read from
            // e.objectData; AssertNetworkException reports a null result against the command ID
            // before returning.
            var spriteSceneAction = DataHelper.BytesToObject<SpriteSceneActionData>(e.bytesData, 0, e.bytesData.Length);
            if (!AssertNetworkException(spriteSceneAction != null, e.CmdID)) return;

            // The target must resolve to a MonsterSprite; if it is another sprite kind or is
            // absent, only an error is logged and the role is left unchanged.
            MonsterSprite monster = ObjectsManager.FindSprite(spriteSceneAction.targetID) as MonsterSprite;
            if (monster != null)
            {
                RoleSpriteBase role = ObjectsManager.FindSprite(spriteSceneAction.roleID) as RoleSpriteBase;
                if (null != role)
                {
                    // The role turns to face the new monster only when it already has a cut target
                    // above 0, so a role that starts its first cut keeps its current rotation.
                    if (role.RoleAction.Vars.CutMonsterID > 0)
                        role.Rotation = MathUtils.GetRotationByTwoPoint(role.Coordinate, monster.Coordinate, role.Rotation);
                    // The target ID is stored before the action is switched to CuttingDown, so the
                    // action can read which monster is being cut.
                    role.RoleAction.Vars.CutMonsterID = spriteSceneAction.targetID;
                    role.Action = GActions.CuttingDown;
                }
            }
            else
            {
                Debug.LogError("找不到怪：" + spriteSceneAction.targetID);
            }
        }

        /// <summary>
        /// 进入或者离开安全区执行小跑动作
        /// </summary>
        /// <param name="e"></param>

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_SAFE_AREA_RUN)]
        public void SAFE_AREA_RUNRespond(SocketConnectEventArgs e)
        {
            // A null decode result is logged and ignored, without going through
            // AssertNetworkException.
            SCSafeAreaRunRsp resp = DataHelperEx.BytesToObject<SCSafeAreaRunRsp>(e.bytesData, 0, e.bytesData.Length);
            if (null == resp)
            {
                Debug.LogError("SafeAreaRunRsp is Null");
                return;
            }
            long roleID = resp.roleId;
            int moveState = resp.runState;
            RoleSpriteBase role = ObjectsManager.FindSprite(roleID) as RoleSpriteBase;
            // The local player is skipped, so the local MoveStateInSafeRegion is only changed by
            // local input and never by this message.
            if (null != role && roleID != Global.Data.roleData.RoleID)
            {
                //如果为其他玩家或者怪物，不改动其玩家的操作状态
                role.MoveStateInSafeRegion = moveState;
            }
        }
        /// <summary>
        /// 精灵法术
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_MAGICCODE)]
        public void MAGICCODERespond(SocketConnectEventArgs e)
        {
            SpriteMagicCodeData data = e.objectData as SpriteMagicCodeData;
            if (!AssertNetworkException(data != null, e.CmdID)) return;
            // FlyGame mode sends the magic code to FlyGameScene; every other mode applies it to
            // the normal game scene.
            if (mGameScene.PlayMode == GamePlayMode.FlyGame)
                FlyGameScene.Instance.OnServerMagicCode(data);
            else
                mGameScene.ServerMagicCode(data);
        }
        #endregion

        /// <summary>
        /// 精灵自身受伤
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_INJURE)]
        public void INJURERespond(SocketConnectEventArgs e)
        {
            // The damage is applied to the scene first, and the map-specific UI and
            // gathering-interrupt handling follow it; in FlyGame mode only FlyGameScene is told.
            SpriteInjuredData data = e.objectData as SpriteInjuredData;
            if (!AssertNetworkException(data != null, e.CmdID)) return;
            if (mGameScene.PlayMode == GamePlayMode.FlyGame)
                FlyGameScene.Instance.OnServerInjured(data);
            else
            {
                mGameScene.ServerInjured(data);

                // Boss伤害信息
                MapGameMode mapGameMode = MapGameModeUtil.GetMapSceneUIClass();

                // The map's game mode decides which UI reacts: arena-style maps refresh monster
                // HP, the two LuoLanChengZhan modes go to their own interface, and all other maps
                // show the boss HP panel.
                if (mapGameMode == MapGameMode.JingJiChang)
                {
                    // The arena monster HP refresh is skipped when the injured role is the local
                    // player.
                    if (data.injuredRoleID != Global.Data.roleData.RoleID)
                    {
                        UIEventCenter.Instance.Execute(EventType.RefreshArenaMonsterHp);
                    }
                }
                else if (mapGameMode == MapGameMode.LuoLanChengZhan || mapGameMode == MapGameMode.ZQLuoLanChengZhanNew)
                {
                    // The life bar is hidden only when the injured ID resolves to a MonsterSprite;
                    // roles and other sprites are left as they are.
                    LuoLanChengZhanGameInterface.INJURERespond(data.attackerRoleID, data.injuredRoleID);
                    var _monsterSprite = ObjectsManager.FindSprite(data.injuredRoleID) as MonsterSprite;
                    if (_monsterSprite != null)
                    {
                        _monsterSprite.ShowLifeBar(false);
                    }
                }
                else
                {
                    // In the default case the attacker, injured ID, really_injure and injure
                    // values all go to BossDamage.OpenBossHpInfo; both boolean flags are passed as
                    // false.
                    BossDamage.OpenBossHpInfo(data.injuredRoleID, data.attackerRoleID, data.really_injure, false, data.injure, false);

                    var _monsterSprite = ObjectsManager.FindSprite(data.injuredRoleID) as MonsterSprite;
                    if (_monsterSprite != null)
                    {
                        _monsterSprite.ShowLifeBar(false);
                    }
                }

                // This guard comes after the UI updates, so a missing leader or RoleAction skips
                // only the gathering-interrupt handling below, not the HP displays.
                if (GameScene.Leader == null || GameScene.Leader.RoleAction == null) return;
                //采集中被打断
                if (data.injuredRoleID == Global.Data.RoleID)
                {
                    // Only a positive stopCaiJi on a hit to the local player can interrupt an
                    // action; a value of zero leaves every state as it is.
                    if (data.stopCaiJi > 0)
                    {
                        //自动采集吟唱时被打断不做状态处理
                        if (CaiJiManager.Instance.CurrentCaiJi != null && CaiJiManager.Instance.CurrentCaiJi.TaskTargetType1 == (int)MonsterTypes.EventCollectNoStop)
                        {
                            //处于采集状态
                            return;
                        }
                        //这里需求改了，被打断站立
                        if (GameScene.Leader.RoleAction.ActiveState == GActions.Collect) //正在采集中被打断
                        {
                            // The local state machine is switched to GroundSubState first, and
                            // then a Stand action is issued through GameInstance.Game.SpriteAction
                            // with the leader's current direction, position, target and angle,
                            // plus a zero point.
                            GameScene.Leader.RoleAction.SetAction(GActions.GroundSubState);
                            GameInstance.Game.SpriteAction(GameScene.Leader.Direction, (int)GActions.Stand, GameScene.Leader.Coordinate, GameScene.Leader.EnemyTarget, GameScene.Leader.YAngle, new Point(0, 0));
                        }
                        else
                        {
                            // The mode is read again here because only TaiLaShiLian and plain
                            // LuoLanChengZhan interrupt non-collect actions; ZQLuoLanChengZhanNew
                            // does not reach either branch.
                            MapGameMode curMapGameMode = MapGameModeUtil.GetMapSceneUIClass();
                            if (MapGameMode.TaiLaShiLian == curMapGameMode)
                            {
                                switch (GameScene.Leader.RoleAction.ActiveState)
                                {
                                    // In TaiLaShiLian, any of the three cutting phases is broken
                                    // off the same way a collect is; other states fall through the
                                    // switch unchanged.
                                    case GActions.PreCutting:
                                    case GActions.CuttingDown:
                                    case GActions.PostCutting:
                                        {
                                            GameScene.Leader.RoleAction.SetAction(GActions.GroundSubState);
                                            GameInstance.Game.SpriteAction(GameScene.Leader.Direction, (int)GActions.Stand, GameScene.Leader.Coordinate, GameScene.Leader.EnemyTarget, GameScene.Leader.YAngle, new Point(0, 0));
                                            break;
                                        }
                                }
                            }
                            else if (MapGameMode.LuoLanChengZhan == curMapGameMode)
                            {
                                switch (GameScene.Leader.RoleAction.ActiveState)
                                {
                                    // In LuoLanChengZhan, only the LLChuanSong and LLXiuFu actions
                                    // are interrupted.
                                    case GActions.LLChuanSong:
                                    case GActions.LLXiuFu:
                                        {
                                            GameScene.Leader.RoleAction.SetAction(GActions.GroundSubState);
                                            GameInstance.Game.SpriteAction(GameScene.Leader.Direction, (int)GActions.Stand, GameScene.Leader.Coordinate, GameScene.Leader.EnemyTarget, GameScene.Leader.YAngle, new Point(0, 0));
                                            break;
                                        }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 精灵在不移动情况下HIT事件的处理
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_HITEDEX)]
        public void HITEDEXRespond(SocketConnectEventArgs e)
        {
            // The extended hit message carries one attacker and magic code for many enemies; an
            // empty enemys list produces no hits.
            SpriteHitedDataEx data = e.objectData as SpriteHitedDataEx;
            if (!AssertNetworkException(data != null, cmdID: (TCPGameServerCmds)e.CmdID)) return;
            for (int i = 0; i < data.enemys.Count; i++)
            {
                // ServerHited is called once for each enemy, with that enemy's own X and Y and the
                // shared roleId and magicCode.
                mGameScene.ServerHited(data.roleId, data.enemys[i].enemy, data.enemys[i].enemyX, data.enemys[i].enemyY, data.magicCode);
            }
        }

        /// <summary>
        /// 精灵在不移动情况下HIT事件的处理
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_HITED)]
        public void HITEDRespond(SocketConnectEventArgs e)
        {
            // The single-target form of the hit message is passed to the same ServerHited path
            // that the extended form uses.
            SpriteHitedData data = e.objectData as SpriteHitedData;
            if (!AssertNetworkException(data != null, cmdID: (TCPGameServerCmds)e.CmdID)) return;

            mGameScene.ServerHited(data.roleId, data.enemy, data.enemyX, data.enemyY, data.magicCode);
        }
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_LOADALREADY)]
        public void LOADALREADYRespond(SocketConnectEventArgs e)
        {
            // A missing payload is dropped silently here, unlike the handlers that go through
            // AssertNetworkException.
            LoadAlreadyData CLIENTData = e.objectData as LoadAlreadyData;
            if (null == CLIENTData) return;
            // Load-ready state is ignored in FlyGame mode, so only the normal scene receives
            // ServerLoadAlready.
            if (mGameScene.PlayMode == GamePlayMode.FlyGame) return;

            long roleID = CLIENTData.RoleID;
            int mapCode = CLIENTData.MapCode;
            int currentX = CLIENTData.CurrentX;
            int currentY = CLIENTData.CurrentY;
            int currentDirection = CLIENTData.CurrentDirection;
            int action = CLIENTData.Action;
            int toX = CLIENTData.ToX;
            int toY = CLIENTData.ToY;
            double moveCost = CLIENTData.MoveCost;
            int extAction = CLIENTData.ExtAction;
            long startMoveTicks = CLIENTData.StartMoveTicks;
            int nCurrentPathIndex = CLIENTData.CurrentPathIndex;
            // Position, direction, action, move target, move cost, extended action, start ticks,
            // path string and path index are all forwarded together, so the scene can resume a
            // movement that was in progress.
            mGameScene.ServerLoadAlready(roleID, mapCode, currentX, currentY, currentDirection, action, toX, toY, moveCost, extAction, startMoveTicks, CLIENTData.PathString, nCurrentPathIndex);
        }

        /// <summary>
        /// 精灵飘逸事件的处理
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_FLY)]
        public void FLYRespond(SocketConnectEventArgs e)
        {
            SpriteFlyData data = e.objectData as SpriteFlyData;
            if (!AssertNetworkException(data != null, e.CmdID)) return;

            // The flying sprite's position and velocity, each as X, Y and Z, plus extraPara go to
            // the scene unchanged.
            mGameScene.ServerSpriteFly(data.roleID, data.posX, data.posY, data.posZ, data.velocityX, data.velocityY, data.velocityZ, data.extraPara);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_FLY_STATE)]
        public void FLYSTATERespond(SocketConnectEventArgs e)
        {
            SpriteFlyStateData data = e.objectData as SpriteFlyStateData;
            if (!AssertNetworkException(data != null, e.CmdID)) return;

            mGameScene.ServerSpriteChangeFlyState(data);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_TASK_SIMILATE_FLY)]
        public void SIMILATE_FLYRespond(SocketConnectEventArgs e)
        {
            // The task flight simulation payload is decoded from raw bytes with DataHelperEx, not
            // taken from e.objectData.
            CSTaskFlySimilate data = DataHelperEx.BytesToObject<CSTaskFlySimilate>(e.bytesData, 0, e.bytesData.Length);
            if (!AssertNetworkException(data != null, e.CmdID)) return;

            mGameScene.ServerSpriteFlyTaskGuide(data);
        }

        /// <summary>
        /// 佣兵登场
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_TEAM_ENTER_ROBOT)]
        public void CMD_SPR_TEAM_ENTER_ROBOTRespond(SocketConnectEventArgs e)
        {
            // A null decode result is ignored, so no mercenary is created and nothing is logged.
            RobotInfo robot = DataHelper.BytesToObject<RobotInfo>(e.bytesData, 0, e.bytesData.Length);
            //创建佣兵
            if (null != robot)
            {
                // The robot's role info is converted to RoleData before the scene is given the
                // fairyID, name and level used to create the mercenary.
                RoleData IRoleData = Global.ClientDataToRoleDataMini(robot.RoleInfo);

                mGameScene.ServerNotifyCreateMercenary(IRoleData, robot.fairyID, robot.name, robot.lv);
            }
        }

        /// <summary>
        /// 点击其他人时候的回复
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_CLICK_PLAYER)]
        public void CMD_SPR_CLICK_PLAYERRespond(SocketConnectEventArgs e)
        {
            // Which UI reacts depends on the click type and the online flag, checked one after the
            // other.
            SC_ClickOtherData otherRoleData = DataHelper.BytesToObject<SC_ClickOtherData>(e.bytesData, 0, e.bytesData.Length);
            if (otherRoleData != null)
            {
                //点击查看详情通用
                if ((ClickHeadType)otherRoleData.ClickType == ClickHeadType.Scene)
                {
                    //点击查看详情通用面板
                    if (UIViewManager.Instance.IsWindowOpen(UIViewID.SceneOtherHead))
                    {
                        // An open SceneOtherHead window is closed before it is opened again, so
                        // the panel is rebuilt with the new otherRoleData.
                        UIViewManager.Instance.CloseWindow(UIViewID.SceneOtherHead);
                    }
                    UIViewManager.Instance.OpenWindow(UIViewID.SceneOtherHead, true, otherRoleData);
                }
                else
                {
                    // Click types other than Scene open no panel; this only hides the network
                    // notice.
                    NetworkNoticeView.Hide();
                }

                //点击查看详情粉丝版
                if (otherRoleData.IsOnline) //点击查看详情通用 对方在线
                {
                    //粉丝版详情 
                    UIEventCenter.Instance.Execute(EventType.RefreshRoleDetailUI, otherRoleData);
                }
            }
            else
            {
                // A null response only hides the network notice.
                NetworkNoticeView.Hide();
            }
        }

        /// <summary>
        /// 场景中角色切地图
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_NOTIFYCHGMAP)]
        public void NOTIFYCHGMAPRespond(SocketConnectEventArgs e)
        {
            // A null decode result is logged and the map change is dropped.
            NotifyChangeMap notifyChangeMap = DataHelperEx.BytesToObject<NotifyChangeMap>(e.bytesData, 0, e.bytesData.Length);
            if (null == notifyChangeMap)
            {
                Debug.LogError("NotifyChangeMap is Null");
                return;
            }
            int toMapCode = notifyChangeMap.toMapCode;
            int maxX = notifyChangeMap.maxX;
            int mapY = notifyChangeMap.mapY;
            int direction = notifyChangeMap.direction;
            int relife = notifyChangeMap.relife;
            int mapInstID = notifyChangeMap.MapInstID;  // 新地图的ID

            // For a map that Super.IsLimitLoadMap reports, no map conversion happens; the only
            // effect is refilling life and magic when relife is above 0.
            if (Super.IsLimitLoadMap(toMapCode))
            {
                if (relife > 0)
                {
                    Global.Data.roleData.NewLifeV = Global.Data.roleData.NewMaxLifeV; //只加满血
                    Global.Data.roleData.MagicV = Global.Data.roleData.MaxMagicV;
                }
            }
            else
            {
                // While WaitingForMapChange is set, any further map-change notice is ignored.
                if (GameInstance.LocalData.WaitingForMapChange == true) return;
                // The waiting flag is set only when the target map code differs from the current
                // one and PlayGame is true; a change within the same map converts without setting
                // it.
                if ((Global.Data != null) && (Global.Data.roleData != null) && (Global.Data.roleData.MapCode != toMapCode))
                {
                    if (Global.Data.PlayGame)
                    {
                        GameInstance.LocalData.WaitingForMapChange = true;
                    }
                }


                // The conversion runs whether or not the flag was set, using the target map code,
                // position, direction, relife value and new map instance ID.
                mGameScene.ToMapConversionByMapCode(toMapCode, maxX, mapY, direction, relife, mapInstID);
            }
        }
        #region 增加的BUFF包
        /// <summary>
        /// 移除精灵的buff
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_BUFF_REMOVE)]
        public void BUFF_REMOVERespond(SocketConnectEventArgs e)
        {
            // A null decode result is ignored before any buff state is touched.
            BuffDataDelete bd = DataHelper.BytesToObject<BuffDataDelete>(e.bytesData, 0, e.bytesData.Length);
            if (bd == null) return;
            #region 刷新BUFF场景动画

            // The special scene effect is removed before the owner is looked up, so it is cleared
            // even when the RID matches no known owner.
            SpecialBuffActModule.Instance.RemoveBuffSpecialAct(bd);

            #endregion
            List<BuffData> list = null;
            MonsterData md;
            RoleData rd;
            BuffData bdata = null;
            // The owner is searched in order: local player, SystemMonsters, OtherRoles, then
            // Mercenarys; the first match is the only branch that runs.
            if (bd.RID == Global.Data.RoleID)
            {
                list = Global.Data.roleData.BuffDataList;
                if (list == null) return;
                // The local player's removal goes through LeaderBuffDataHelper, which returns the
                // removed buff; a null result means there was nothing to remove and ends the
                // handler.
                bdata = LeaderBuffDataHelper.RemoveBuffData(bd);
                if (bdata == null) return;
                UIEventCenter.Instance.Execute(EventType.AddOrRemoveBuff, bdata, 0);
                if (bdata.BuffID == 20303)
                {
                    //移除新手枪芒BUFF
                    ModuleManager.Instance.GetUILogic<BuffZhiMangEffectModule>().RemoveEvnPointLightEffect();
                }

                BuffInfoVO buffVO = ConfigBuffInfo.GetBuffInfo(bdata);
                // Only a buff whose config has a full-screen effect path closes the full-screen
                // effect view.
                if (buffVO != null && !string.IsNullOrEmpty(buffVO.FullScreenEffectPath))
                {
                    FullScreenEffectView.Close(FullScreenEffectTypes.None);
                }

                if (bdata.BuffID == 30000)
                {
                    UIEventCenter.Instance.Execute(EventType.CloseBossHealthBar, bdata.BuffID);
                    //Boss伤害统计
                    MapGameMode mapGameMode = MapGameModeUtil.GetMapSceneUIClass();

                    // For buff 30000, the extra boss PK and rank UI events are sent only on the
                    // KuafuBoss and KFNormal modes, and the rank/task-top event is skipped while
                    // EscortInterface shows its HUD.
                    if (mapGameMode == MapGameMode.KuafuBoss || mapGameMode == MapGameMode.KFNormal)
                    {

                        UIEventCenter.Instance.Execute(EventType.BossAddOrDeletePKBuff, false);

                        if (!EscortInterface.IsShowingHUD())
                            UIEventCenter.Instance.Execute(EventType.BossRankAndTaskTop, false);//跨服boss的BUFF
                    }
                }
                // The tip animation is deactivated only when a config exists, IsTipsDeactive is
                // not 1, and either TemplateParamDict or ExtPropertyDict has at least one entry.
                if (null != buffVO && 1 != buffVO.IsTipsDeactive && ((null != buffVO.TemplateParamDict && buffVO.TemplateParamDict.Count > 0) || (null != buffVO.ExtPropertyDict && buffVO.ExtPropertyDict.Count > 0)))
                {
                    MessageTipModule module = ModuleManager.Instance.GetUILogic<MessageTipModule>();
                    module.SetAniTipsDeactive();
                }
            }
            else if (Global.Data.SystemMonsters.TryGetValue(bd.RID, out md))//精灵找到
            {
                list = md.BuffDataList;
                if (list == null) return;
                // Entries are matched by ItemID, not BuffID, and only the first match is removed;
                // for example, two entries with the same ItemID lose just the earlier one.
                for (int i = 0; i < list.Count; i++)
                {
                    if (bd.ItemID != list[i].ItemID) continue;
                    bdata = list[i];
                    list.RemoveAt(i);
                    break;
                }
                // BossRemoveBuff is raised even when no entry matched, with a null buff, before
                // the handler returns.
                UIEventCenter.Instance.Execute(EventType.BossRemoveBuff, bdata, bd.RID);
                if (null == bdata) return;
            }
            else if (Global.Data.OtherRoles.TryGetValue(bd.RID, out rd))//角色找到
            {
                list = rd.BuffDataList;
                if (list == null) return;
                for (int i = 0; i < list.Count; i++)
                {
                    if (bd.ItemID != list[i].ItemID) continue;
                    bdata = list[i];
                    list.RemoveAt(i);
                    break;
                }
                // OtherRemoveBuff is raised with a null buff when no entry matched, and the
                // handler then returns.
                UIEventCenter.Instance.Execute(EventType.OtherRemoveBuff, bdata, bd.RID);
                if (null == bdata) return;
            }
            else if (Global.Data.Mercenarys.TryGetValue(bd.RID, out rd)) //玩家找到
            {
                list = rd.BuffDataList;
                if (list == null) return;
                for (int i = 0; i < list.Count; i++)
                {
                    if (bd.ItemID != list[i].ItemID) continue;
                    bdata = list[i];
                    list.RemoveAt(i);
                    break;
                }
                // Mercenaries raise the same OtherRemoveBuff event as other roles.
                UIEventCenter.Instance.Execute(EventType.OtherRemoveBuff, bdata, bd.RID);
                if (null == bdata) return;
            }
            // A null list here means the RID matched none of the four owners, so no sprite work is
            // done.
            if (null != list)
            {
                // The local player's sprite is taken from GameScene.Leader; every other RID is
                // resolved through ObjectsManager.
                GSprite sprite = bd.RID == Global.Data.RoleID ? GameScene.Leader : ObjectsManager.FindSprite(bd.RID);
                if (sprite != null)
                {
                    // Removing a BianShen buff resets the role sprite's BianShenID to 0, and for
                    // the local player it also clears the BianShen skill number table on
                    // SkillJoystick.
                    if (BianShenVO.IsBianShenData(bdata.BuffID))
                    {
                        if (bd.RID == Global.Data.RoleID)
                        {
                            SkillJoystick.BianShenSkillNumDict = null;
                        }
                        RoleSpriteBase roleSprite = sprite as RoleSpriteBase;
                        if (roleSprite != null)
                        {
                            roleSprite.BianShenID = 0;
                        }        //简单变身效果
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// 精灵添加buff
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_BUFF_UPDATE)]
        public void BUFF_UPDATERespond(SocketConnectEventArgs e)
        {
            BuffDataUpdate bd = e.objectData as BuffDataUpdate;
            // An RID of 0 is rejected together with a null payload, so such an update changes no
            // list and starts no effect.
            if (bd == null || bd.RID == 0) return;
            BuffData buffdata = bd.BuffData;
            List<BuffData> list = null;
            MonsterData mdata = null;
            RoleData rdata = null;
            // The buff config is looked up once and reused by the local-player branch for the
            // full-screen effect and tip checks.
            BuffInfoVO buffVO = ConfigBuffInfo.GetBuffInfo(buffdata);
            GSprite sprite;
            if (bd.RID == Global.Data.RoleID)
            {
                //给实例全局赋值   协议服务器时间 + 持续时间(毫秒数)= 结束时间
                buffdata.EndMiliseconds = Time.milliseconds + (int)(buffdata.RemainTime * 1000);
                //更新BUFF
                BuffData preuUpdatedBuffData = LeaderBuffDataHelper.UpdateBuffData(buffdata);
                //在在更新之前获取的值是新BUFF减老BUFF时间之差,已经处理了服务器给的熟数据,求出了实际的时间
                int interval = preuUpdatedBuffData != null ? (int)(buffdata.EndMiliseconds - preuUpdatedBuffData.EndMiliseconds) : (int)(buffdata.RemainTime * 1000);
                // For example, a RemainTime of 2.5 gives 2500 ms; if a previous entry ended at
                // 10000 and the new one ends at 15000, the logged interval is 5000; with no
                // previous entry it is the raw 2500.
                SkillBuffLog.RecordBuffInfo(buffdata.BuffID, buffdata.BuffLevel, interval);

                // The list is set only when an earlier entry existed; the later sprite handling
                // does not depend on it.
                if (preuUpdatedBuffData != null)
                    list = Global.Data.roleData.BuffDataList;
                UIEventCenter.Instance.Execute(EventType.LeaderUpdateBuff, bd);

                // The point-light effect is added when buff 20303 arrives, which matches its
                // removal in the remove handler.
                if (bd.BuffData.BuffID == 20303)
                {
                    //设置枪芒相机和特效
                    ModuleManager.Instance.GetUILogic<BuffZhiMangEffectModule>().AddEvnPointLightEffect();
                }

                // A config with a full-screen effect path opens that effect as a Buff type; the
                // remove handler closes it.
                if (buffVO != null && !string.IsNullOrEmpty(buffVO.FullScreenEffectPath))
                {
                    FullScreenEffectView.Open(FullScreenEffectTypes.Buff, buffVO.FullScreenEffectPath);
                }
                if (null != buffVO && 1 != buffVO.IsTipsDeactive && ((null != buffVO.TemplateParamDict && buffVO.TemplateParamDict.Count > 0) || (null != buffVO.ExtPropertyDict && buffVO.ExtPropertyDict.Count > 0)))
                {
                    MessageTipModule module = ModuleManager.Instance.GetUILogic<MessageTipModule>();
                    module.SetAniTipsDeactive();
                }
            }
            else if (Global.Data.SystemMonsters.TryGetValue(bd.RID, out mdata))
            {
                // The end time is the local millisecond clock plus RemainTime converted to
                // milliseconds and truncated, for example 1.2345 s becomes 1234 ms.
                buffdata.EndMiliseconds = Time.milliseconds + (int)(buffdata.RemainTime * 1000);
                list = mdata.BuffDataList;
                if (list == null)
                {
                    // A missing list is created here, so the first buff for a monster always has
                    // somewhere to go.
                    mdata.BuffDataList = new List<BuffData>();
                    list = mdata.BuffDataList;
                }
                bool needadd = false;
                // Entries are matched by BuffID; needadd becomes true when an existing entry is
                // replaced, so Add runs only when no entry had the same BuffID.
                for (int i = 0; i < list.Count; i++)
                {
                    if (buffdata.BuffID == list[i].BuffID)
                    {
                        list[i] = buffdata;
                        needadd = true;
                        break;
                    }
                }
                if (!needadd) list.Add(buffdata);
                // The logged duration for non-leader owners is always RemainTime in milliseconds,
                // not a difference from an earlier entry.
                SkillBuffLog.RecordOtherBuffInfo(buffdata.BuffID, buffdata.BuffLevel, bd.RID, (int)(buffdata.RemainTime * 1000));
                UIEventCenter.Instance.Execute(EventType.BossUpdateBuff, bd);//系统怪物
            }
            else if (Global.Data.OtherRoles.TryGetValue(bd.RID, out rdata))
            {
                // Other roles use the same end-time, replace-or-append and logging steps as
                // monsters, but raise OtherUpdateBuff.
                buffdata.EndMiliseconds = Time.milliseconds + (int)(buffdata.RemainTime * 1000);
                list = rdata.BuffDataList;
                if (list == null)
                {
                    rdata.BuffDataList = new List<BuffData>();
                    list = rdata.BuffDataList;
                }
                bool needadd = false;
                for (int i = 0; i < list.Count; i++)
                {
                    if (buffdata.BuffID == list[i].BuffID)
                    {
                        list[i] = buffdata;
                        needadd = true;
                        break;
                    }
                }
                if (!needadd) list.Add(buffdata);
                SkillBuffLog.RecordOtherBuffInfo(buffdata.BuffID, buffdata.BuffLevel, bd.RID, (int)(buffdata.RemainTime * 1000));
                UIEventCenter.Instance.Execute(EventType.OtherUpdateBuff, bd);//其他玩家
            }
            else if (Global.Data.Mercenarys.TryGetValue(bd.RID, out rdata))
            {
                // Mercenaries share the other-role event, so the UI cannot tell them apart by
                // event type.
                buffdata.EndMiliseconds = Time.milliseconds + (int)(buffdata.RemainTime * 1000);
                list = rdata.BuffDataList;
                if (list == null)
                {
                    rdata.BuffDataList = new List<BuffData>();
                    list = rdata.BuffDataList;
                }
                bool needadd = false;
                for (int i = 0; i < list.Count; i++)
                {
                    if (buffdata.BuffID == list[i].BuffID)
                    {
                        list[i] = buffdata;
                        needadd = true;
                        break;
                    }
                }
                if (!needadd) list.Add(buffdata);
                SkillBuffLog.RecordOtherBuffInfo(buffdata.BuffID, buffdata.BuffLevel, bd.RID, (int)(buffdata.RemainTime * 1000));
                UIEventCenter.Instance.Execute(EventType.OtherUpdateBuff, bd);//其他玩家
            }
            // The sprite is looked up even when the RID matched no owner dictionary, so a BianShen
            // buff can still change a sprite the data tables do not hold.
            sprite = bd.RID == Global.Data.RoleID ? GameScene.Leader : ObjectsManager.FindSprite(bd.RID);
            if (sprite != null)
            {
                if (BianShenVO.IsBianShenData(buffdata.BuffID))
                {
                    if (bd.RID == Global.Data.RoleID)
                    {
                        SkillJoystick.BianShenSkillNumDict = null;
                    }
                    RoleSpriteBase roleSprite = sprite as RoleSpriteBase;
                    if (roleSprite != null)
                    {
                        // A previous form is cleared to 0 before the new buff ID is written, so
                        // BianShenID changes twice when one form replaces another.
                        if (roleSprite.BianShenID > 0)
                        {
                            roleSprite.BianShenID = 0;
                        }
                        roleSprite.BianShenID = buffdata.BuffID;    //简单变身效果
                    }
                }
            }
            // The special scene effect is added last, after the buff lists and BianShen state are
            // updated; removal runs in the opposite order.
            SpecialBuffActModule.Instance.AddBuffSpecialAct(bd);
        }
        /// <summary>
        /// 同屏玖神
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_SCHOOLUP_ADDBUFF_INSCHOOLUPCOPYMAP)]
        public void SC_CMD_ADDBUFF_INSCHOOLUPCOPYMAP(SocketConnectEventArgs e)
        {
            // A null response does nothing; an errCode of 0 raises the ZhuanZhiTiYan event, and
            // any other code is shown as an error hint for this command.
            SCSchoolUpAddBuffRsp vSchoolUpAddBuffRsp = DataHelper.BytesToObject<SCSchoolUpAddBuffRsp>(e.bytesData, 0, e.bytesData.Length);
            if (vSchoolUpAddBuffRsp != null)
            {
                if (vSchoolUpAddBuffRsp.errCode == 0)
                {
                    UIEventCenter.Instance.Execute(EventType.ZhuanZhiTiYan);
                }
                else
                {
                    Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_SCHOOLUP_ADDBUFF_INSCHOOLUPCOPYMAP, vSchoolUpAddBuffRsp.errCode);
                }
            }
        }

        /// <summary>
        /// 每日历练当前今日获取的经验
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_NTF_DAILYSHILIAN_TODAYGETEXP)]
        public void SC_CMD_NTF_DAILYSHILIAN_TODAYGETEXP(SocketConnectEventArgs e)
        {
            // A null decode result is replaced with a new empty DailyShiLianExpData.
            DailyShiLianExpData vSCDailyShiLianExp = DataHelper.BytesToObject<DailyShiLianExpData>(e.bytesData, 0, e.bytesData.Length);
            if (vSCDailyShiLianExp == null)
            {
                vSCDailyShiLianExp = new DailyShiLianExpData();
            }
        }

        /// <summary>
        /// Boss下一个朝向对象
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_FIRSTENMITY_CHANGE)]
        public void FIRSTENMITY_CHANGERespond(SocketConnectEventArgs e)
        {


            BossFirstEnmityChangeData vData = DataHelper.BytesToObject<BossFirstEnmityChangeData>(e.bytesData, 0, e.bytesData.Length);
            if (vData == null) return;
            long roleId = vData.RoleID;
            long targetId = vData.TargetID;



            // The change is forwarded only when roleId matches one of the two boss records in
            // BossDamage, with m_Bossmd_HP checked first; both matches raise the same event.
            if (BossDamage.m_Bossmd_HP != null && roleId == BossDamage.m_Bossmd_HP.RoleID)
            {
                UIEventCenter.Instance.Execute(EventType.BossFirstEnmityChangeData, roleId, targetId);
            }
            else if (BossDamage.BossMonsterData != null && roleId == BossDamage.BossMonsterData.RoleID)
            {
                UIEventCenter.Instance.Execute(EventType.BossFirstEnmityChangeData, roleId, targetId);
            }

        }

        /// <summary>
        /// 假T(方向同步协议)
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_CHANGETARGETMARK)]
        public void SC_CHANGE_TARGETMARKRespond(SocketConnectEventArgs e)
        {
            // A null decode result is ignored; otherwise the target and attacker IDs from the
            // payload replace the -1 defaults and are forwarded together in one event.
            SCChangeTargetMark vData = DataHelper.BytesToObject<SCChangeTargetMark>(e.bytesData, 0, e.bytesData.Length);
            if (vData == null) return;
            long targetId = -1;
            long attckerId = -1;

            targetId = vData.TargetId;
            attckerId = vData.AttackerId;


            UIEventCenter.Instance.Execute(EventType.SCChangeTargetMark, targetId, attckerId);
        }
    }
}
