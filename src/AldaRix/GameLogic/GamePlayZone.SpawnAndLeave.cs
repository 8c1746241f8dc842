/*
 * Handles one set of server messages for the play zone. Each method is bound to one command code
 * through the NetworkCallback attribute and decodes its payload, either from bytesData or from the
 * already decoded objectData. It writes the result into shared client state (Global.Data,
 * GameInstance.LocalData and the managers), then updates the scene through mGameScene. Spawn
 * messages store records in the Global.Data dictionaries before the sprite is queued for loading,
 * and leave messages pass ids to the scene's removal methods. Several handlers check
 * mGameScene.PlayMode and send FlyGame traffic to FlyGameScene instead of the normal scene.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;


using Server.Tools;
using Server.Data;
using Share.Protocol;

using ZalbeRia;


using AldaRix.GameCore;
using AldaRix.GameFramework;
using AldaRix.SDKManagement;

using AldaRix.Grid;
using AldaRix.Network;
using System.Drawing;

using Color = System.Drawing.Color;
using Point = AldaRix.Grid.Point;
using System.Runtime.CompilerServices;
using AldaRix.FlyGame;

namespace AldaRix.GameLogic
{
    public partial class GamePlayZone
    {
        [NetworkCallback(TCPGameServerCmds.CMD_CHANGE_ROLENAME_TASK)] //改角色名字（任务送的改角色名卡）
        public void CMD_CHANGE_ROLENAME_TASK(SocketConnectEventArgs e)
        {
            // An empty or absent payload is dropped before decoding, so nothing changes on screen.
            if (e.bytesData == null || e.bytesData.Length == 0) return;
            SCMsgChangeRoleNameRsp rsp = DataHelperEx.BytesToObject<SCMsgChangeRoleNameRsp>(e.bytesData, 0, e.bytesData.Length);
            if (rsp != null)
            {
                // A result of 0 is success. Any other value is an error code, which the else
                // branch shows to the player.
                if (rsp.result == 0)
                {
                    // The local player is handled through the leader sprite. Any other role has to
                    // be found among the spawned sprites first.
                    if (rsp.roleID == Global.Data.RoleID)
                    {
                        // Both the role record and the current session hold the name, so both are
                        // rewritten to keep later reads in agreement.
                        Global.Data.roleData.RoleName = rsp.name;
                        Global.Data.CurrentSession.RoleName = rsp.name;
                        // The leader may be null. In that case only the head-name and UI updates
                        // are skipped, and the stored data is still changed.
                        LeaderSprite leader = GameInstance.Game.GameScene.Leader;
                        if (leader != null)
                        {
                            leader.VSName = rsp.name;
                            // Whether the head name is shown depends on the naming-task check for
                            // the new name, not only on the rename having succeeded.
                            SpriteHeadInfoManager.ShowName(leader.RoleID, NamedTask.IsFinishNameTask(rsp.name, rsp.roleID));
                            SpriteHeadInfoManager.RefreshName(leader.RoleID, leader.VSName);

                            UIEventCenter.Instance.Execute(EventType.NameChange);
                        }

                        // A non-positive itemID moves the naming task to Step3. A positive one
                        // only shows a hint text.
                        if (rsp.itemID <= 0)
                            NamedTask.TryChangeState(NameTaskStateType.Step3);
                        else
                            Super.HintMainText(Global.GetLang("RenameText3"));

                            // Because the else above governs only the single hint line, this pet
                            // block runs after both branches.
                            if (leader != null && leader.Pet != null)
                            {
                                // The pet's owner label is the new role name followed by a
                                // localized suffix.
                                MonsterInfoManager.RefreshPetBeloneName(leader.Pet.RoleID, rsp.name + Global.GetLang("STR_111023"));
                                // The pet name is treated as two parts joined by ';', and only the
                                // second part is replaced. For example, "Wolf;Old" renamed to
                                // "New" becomes "Wolf;New" plus the suffix. Names with no ';' or
                                // with more than one are left unchanged.
                                string[] names = leader.Pet.MData.RoleName.Split(';');
                                if (names.Length == 2)
                                {
                                    leader.Pet.MData.RoleName = names[0] + ";" + rsp.name + Global.GetLang("STR_111023");
                                }
                            }
                    }
                    else
                    {
                        // Only a spawned OtherRoleSprite is updated. If the role is not in view,
                        // the message has no effect.
                        GSprite sprite = ObjectsManager.FindSprite(rsp.roleID);
                        if (sprite != null)
                        {
                            OtherRoleSprite otherLeader = sprite as OtherRoleSprite;
                            if (otherLeader != null)
                            {
                                sprite.VSName = rsp.name;

                                // CurRoleData is kept in step with VSName so that later reads of
                                // the role record show the new name.
                                otherLeader.CurRoleData.RoleName = rsp.name;
                                SpriteHeadInfoManager.ShowName(otherLeader.RoleID, NamedTask.IsFinishNameTask(rsp.name, rsp.roleID));
                                SpriteHeadInfoManager.RefreshName(otherLeader.RoleID, rsp.name);

                                if (otherLeader.Pet != null)
                                {
                                    MonsterInfoManager.RefreshPetBeloneName(otherLeader.Pet.RoleID, rsp.name + Global.GetLang("STR_111023"));
                                    string[] names = otherLeader.Pet.MData.RoleName.Split(';');
                                    if (names.Length == 2)
                                    {
                                        otherLeader.Pet.MData.RoleName = names[0] + ";" + rsp.name + Global.GetLang("STR_111023");
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The error hint is looked up by command code and result, so each failure code
                    // maps to its own text.
                    Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_CHANGE_ROLENAME_TASK, rsp.result);
                    // Result -9 stops after the hint, so the naming window is not reopened.
                    if (rsp.result == -9)
                    {
                        return;
                    }

                    // With a non-positive itemID the naming window is reopened for another
                    // attempt. With a positive itemID only the hint is shown.
                    if (rsp.itemID <= 0)
                    {
                        UIViewManager.Instance.OpenWindow(UIViewID.Named, true);
                    }
                }
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SYNC_TIME_BY_CLIENT)]
        public void CMD_SYNC_TIME_BY_CLIENT(SocketConnectEventArgs e)
        {
            // Takes the server clock from the reply, which carries the client ticks from when the
            // request was sent (oldTicks) and the server ticks.
            SyncTimeRsp rsp = DataHelperEx.BytesToObject<SyncTimeRsp>(e.bytesData, 0, e.bytesData.Length);
            if (rsp == null)
            {
                ZalbeRia.Debug.LogError("SyncTimeRsp is Null");
                return;
            }

            long oldTicks = rsp.oldTicks;
            long nowTics = MyDateTime.Now().Ticks;
            long serverTicks = rsp.serverTicks;

            // The server time now is estimated as its reported time plus half the round trip. For
            // example, with oldTicks 1000, now 1400 and serverTicks 5000, the estimate is 5000 +
            // 200 = 5200.
            serverTicks += (nowTics - oldTicks) / 2;
            // The stored offset is local minus server. In the example it is 1400 − 5200 = −3800,
            // so subtracting the offset from local time gives server time.
            TimeManager.LocalTimeSubServerTime = nowTics - serverTicks;
        }

        [NetworkCallback(TCPGameServerCmds.CMD_EQUIP_DEVELOP_LIST)]
        public void CMD_EQUIP_DEVELOP_LIST(SocketConnectEventArgs e)
        {
            SCEquipDevelopInfos info = DataHelperEx.BytesToObject<SCEquipDevelopInfos>(e.bytesData, 0, e.bytesData.Length);
            if (info != null)
            {
                // An empty or absent list is ignored completely, so the existing equipment data is
                // kept rather than cleared.
                if (info.infos != null && info.infos.Count > 0)
                {
                    // Old data is cleared before the refill, so grids missing from this message do
                    // not keep stale entries in EquipManager.
                    EquipManager.ClearYangChengData();
                    // The module's dictionary is keyed by equipGridIdx and updated by
                    // insert-or-replace. If one message repeats a grid index, the last entry wins.
                    Dictionary<int, EquipDevelopInfo> yangChengDic = ModuleManager.Instance.GetUILogic<JingTongModule>().SCJingTongInfosDic;
                    for (int i = 0; i < info.infos.Count; i++)
                    {
                        if (yangChengDic != null)
                        {
                            int key = info.infos[i].equipGridIdx;
                            if (yangChengDic.ContainsKey(key))
                            {
                                yangChengDic[key] = info.infos[i];
                            }
                            else
                            {
                                yangChengDic.Add(key, info.infos[i]);
                            }
                        }

                        // Every entry feeds the same four EquipManager stores, all keyed by its
                        // grid index.
                        EquipManager.AddQiangHuaDataFromServerData(info.infos[i].equipGridIdx, info.infos[i]);
                        EquipManager.AddZhuiJiaDataFromServerData(info.infos[i].equipGridIdx, info.infos[i]);
                        EquipManager.AddXiangQianDataFromServerData(info.infos[i].equipGridIdx, info.infos[i]);
                        EquipManager.AddElementGemFromServerData(info.infos[i].equipGridIdx, info.infos[i]);

                        // This runs once per entry, so the skill ids are recomputed after each
                        // grid is added.
                        EquipManager.SetRoleSkillIdsVo();
                    }
                    // The leader's body is rebuilt once, after all grids are applied.
                    mGameScene.ChangeBodyCode(GameInstance.Game.GameScene.Leader);
                }
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_TENCENT_PAY_OPENSTATUS)]
        public void CMD_SPR_TENCENT_PAY_OPENSTATUS(SocketConnectEventArgs e)
        {
            SCTencentPayInfo rsp = DataHelperEx.BytesToObject<SCTencentPayInfo>(e.bytesData, 0, e.bytesData.Length);
            if (rsp == null)
            {
                ZalbeRia.Debug.LogError("CMD_SPR_TENCENT_PAY_OPENSTATUS is Null");
                return;
            }
            ZalbeRia.Debug.LogError(string.Format("CMD_SPR_TENCENT_PAY_OPENSTATUSP TencentPayIsOpen:{0} rsp.TencentPayIsSandBox{1}", rsp.TencentPayIsOpen, rsp.TencentPayIsSandBox), true);
            // The open flag and environment are set even when paying is closed. The environment is
            // "test" for the sandbox and "release" otherwise.
            MidasInitParams.payOpen = rsp.TencentPayIsOpen;
            MidasInitParams.env = (rsp.TencentPayIsSandBox ? "test" : "release");
            // The payment service is only initialized, and its promotion info only requested, when
            // paying is open. It uses the login server id and the role id.
            if (MidasInitParams.payOpen)
            {
                PlatformConfigs.SetServerPayEnv(rsp.TencentPayIsSandBox);
                MidasPayService.Instance.InitService(GameLoginManager.Contex.ServerID, Global.Data.roleData.RoleID);
                MidasPayService.Instance.GetPromotionInfo();
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_TENCENT_PAY_LOGIN_INIT)]
        public void CMD_SPR_TENCENT_PAY_LOGIN_INIT(SocketConnectEventArgs e)
        {
            // The reply is only logged with its error code. No client state changes.
            SCTencentCharge rsp = DataHelperEx.BytesToObject<SCTencentCharge>(e.bytesData, 0, e.bytesData.Length);
            if (rsp == null)
            {
                ZalbeRia.Debug.LogError("CMD_SPR_TENCENT_PAY_LOGIN_INIT is Null");
                return;
            }
            ZalbeRia.Debug.LogError("CMD_SPR_TENCENT_PAY_LOGIN_INIT " + rsp.ErrorCode);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SYNC_TIME)]
        public void Handle_CMD_SYNC_TIME(SocketConnectEventArgs e)
        {
            // Uses the same half-round-trip estimate as CMD_SYNC_TIME_BY_CLIENT, but adds a null
            // check on the decoded reply.
            SyncTimeRsp rsp = DataHelperEx.BytesToObject<SyncTimeRsp>(e.bytesData, 0, e.bytesData.Length);
            if (rsp == null)
            {
                ZalbeRia.Debug.LogError("SyncTimeRsp is Null2");
                return;
            }
            long oldTicks = rsp.oldTicks;

            DateTime now = MyDateTime.Now();
            long nowTics = now.Ticks;

            //当前时间 - （当前时间 - 同步时间）/2  =  服务器时间时间
            long serverTicks = rsp.serverTicks;
            serverTicks += (nowTics - oldTicks) / 2;
            TimeManager.LocalTimeSubServerTime = nowTics - serverTicks;
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_NOTIFYBATTLESIDE)] //阵营
        public void NOTIFYBATTLESIDERespond(SocketConnectEventArgs e)
        {
            NotifyBattleSideData rsp = DataHelperEx.BytesToObject<NotifyBattleSideData>(e.bytesData, 0, e.bytesData.Length);
            if (rsp == null)
            {
                ZalbeRia.Debug.LogError("NotifyBattleSideData is Null");
                return;
            }

            long roleId = rsp.RoleID;
            int side = rsp.BattleWhichSide;
            // For the local role, the side is stored first, then the light-screen state, name
            // color, 3v3 side display and listeners are refreshed in turn.
            if (roleId == Global.Data.roleData.RoleID)
            {
                Global.Data.roleData.BattleWhichSide = side;//更新属性；
                mGameScene.UpdateAllGuangMuState();
                GameInstance.Game.GameScene.Leader.UpdateNameColor();
                GameScene.Leader.Update3V3Side();
                UIEventCenter.Instance.Execute(EventType.NotifyBattlesideOnChangeEvent, GameInstance.Game.GameScene.Leader);
            }
            else
            {
                // Another role is updated only if its record is in OtherRoles. The sprite refresh
                // and event follow only if the sprite exists as a RoleSpriteBase.
                RoleData data;
                if (Global.Data.OtherRoles.TryGetValue(roleId, out data))
                {
                    data.BattleWhichSide = side;
                    RoleSpriteBase sprite = ObjectsManager.FindSprite(roleId) as RoleSpriteBase;
                    if (sprite != null)
                    {
                        sprite.UpdateNameColor();
                        UIEventCenter.Instance.Execute(EventType.NotifyBattlesideOnChangeEvent, sprite);
                    }
                }
                return;
            }
        }

        /// <summary>
        /// 查询副本信息
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_FUBENINFO)]
        public void QUERYFUBENINFO(SocketConnectEventArgs e)
        {
            FuBenSystemData rsp = DataHelperEx.BytesToObject<FuBenSystemData>(e.bytesData, 0, e.bytesData.Length);
            // The decoded dungeon data replaces the stored value as returned, then listeners are
            // told to reread the counts.
            Global.Data.roleData.FuBenDatas = rsp;
            UIEventCenter.Instance.Execute(EventType.CurFuBenCount);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_COMMONAWARD_ICON_NOTIFY)]
        public void COMMONAWARD_ICON_NOTIFY(SocketConnectEventArgs e)
        {
            CommonAwardShowIcon rsp = DataHelperEx.BytesToObject<CommonAwardShowIcon>(e.bytesData, 0, e.bytesData.Length);
            if (rsp == null)
            {
                // An undecodable message clears the award icon state: activity id 0 and nothing to
                // receive.
                FunctionIconsModule.AwardRecordActivityID = 0; //隐藏icon
                FunctionIconsModule.AwardRecordIsCanReceive = false;
                return;
            }
            FunctionIconsModule.AwardRecordActivityID = rsp.Type; //是type  (type=1，5段位 type=2，3v1) 客户端通过协议自己根据type判断是5段还是3v1
            FunctionIconsModule.AwardRecordIsCanReceive = (rsp.HaveReward == 1); //是否可领奖  1可领  0不可领
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_MOVEEND)]
        public void MOVEENDRespond(SocketConnectEventArgs e)
        {
            // The message arrives already decoded in objectData. In FlyGame mode move-end messages
            // are ignored.
            SCMoveEnd rsp = e.objectData as SCMoveEnd;
            if (rsp == null) return;
            if (mGameScene.PlayMode == GamePlayMode.FlyGame) return;

            mGameScene.ServerMoveEnd(rsp.RoleID, rsp.MapCode, rsp.Action, rsp.ToMapX, rsp.ToMapY, rsp.ToDiection, rsp.TryRun);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SYSTEM_MONSTER)]
        public void SYSTEM_MONSTERRespond(SocketConnectEventArgs e)
        {
            MonsterData cmd = e.objectData as MonsterData;
            if (cmd != null)
            {

                MonsterData oldMonsterData;
                // Insert-or-update: an existing record is updated in place through CopyFrom, so
                // anything holding that MonsterData object sees the new values.
                if (!Global.Data.SystemMonsters.TryGetValue(cmd.RoleID, out oldMonsterData))
                {
                    Global.Data.SystemMonsters.Add(cmd.RoleID, cmd);
                }
                else
                {
                    oldMonsterData.CopyFrom(cmd);
                }

                // A monster with LifeV of 0 or less is only stored, never queued for display.
                if (cmd.LifeV > 0)
                {
                    MonsterVO mvo = MonsterVO.GetMonsterVOById(cmd.ExtensionID);
                    // For a monster whose config has a positive RobotID, the data is converted to
                    // a RoleData and stored in OtherRoles. This branch queues no sprite.
                    if (mvo != null && mvo.RobotID > 0)//机器人
                    {
                        //转换成RoleData 并保存到othersRoleData集合中
                        RoleData roleData = Global.MonsterData2RoleData(cmd);
                        // If the conversion returns null, the handler leaves before notifying
                        // AutoAll.
                        if (roleData == null) return;

                        if (Global.Data.OtherRoles.ContainsKey(roleData.RoleID))
                            Global.Data.OtherRoles[roleData.RoleID] = roleData;
                        else
                            Global.Data.OtherRoles.Add(roleData.RoleID, roleData);
                    }
                    else
                    {
                        // In FlyGame the monster goes to FlyGameScene and is marked as already
                        // loaded, without going through the normal loading list.
                        if (mGameScene.PlayMode == GamePlayMode.FlyGame)
                        {
                            FlyGameScene.Instance.OnServerSpawnMonster(cmd.RoleID);

                            GameInstance.Game.SpriteLoadAlready(cmd.RoleID);
                        }
                        else
                        {
                            mGameScene.AddMonsterToLoadingList(cmd, cmd.PosX, cmd.PosY, cmd.RoleDirection);
                        }
                    }
                }

                // AutoAll is told about every decoded monster, alive or dead, except when the
                // robot conversion returned null.
                AutoAll.Instance.OnSCMonster();
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_NOTIFY_VOICE_OVER)]
        public void CMD_NOTIFY_VOICE_OVER(SocketConnectEventArgs e)
        {
            SCNotifyVoiceOverData rsp = DataHelper.BytesToObject<SCNotifyVoiceOverData>(e.bytesData, 0, e.bytesData.Length);
            if (rsp != null)
            {
                VoiceOverManager.Instance.CreateVoiceOver(rsp.ID);
            }
            else
            {
                ZalbeRia.Debug.LogError("CMD_NOTIFY_VOICE_OVER data == null");
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_ELISI_SUMMON_EFFECT)]
        public void CMD_ELISI_SUMMON_EFFECT(SocketConnectEventArgs e)
        {
            SCHoleSummonEffect rsp = DataHelper.BytesToObject<SCHoleSummonEffect>(e.bytesData, 0, e.bytesData.Length);
            if (rsp != null)
            {
                // The effect only plays if the monster sprite is present. It starts and ends at
                // the monster's root position, uses the monster's rotation, and has no particle
                // limit.
                MonsterSprite mr = ObjectsManager.FindSprite(rsp.monsterRoleID) as MonsterSprite;
                if (mr != null)
                {
                    ActEffectManager.Instance.PlayAct(80001, 0, mr, mr.RoleID, mr.RootTrans.position, mr.RootTrans.position, mr.Rotation, false, ActParticleLimitType.None, false);
                }
            }
            else
            {
                ZalbeRia.Debug.LogError("CMD_ELISI_SUMMON_EFFECT data == null");
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_OTHER_ROLE)]
        public void OTHER_ROLERespond(SocketConnectEventArgs e)
        {
            RoleData nrd = null;
            RoleDataMini rdMini = DataHelper.BytesToObject<RoleDataMini>(e.bytesData, 0, e.bytesData.Length);
            // The compact wire form is expanded into a full RoleData before any checks are made.
            nrd = Global.ClientDataToRoleDataMini(rdMini);

            // Roles on another map than the local role's map are ignored.
            if (nrd == null || nrd.MapCode != Global.Data.roleData.MapCode) return;
            

            // Any RoleType other than 0 or 5 is sent to the mercenary creation path and never
            // enters OtherRoles.
            if (nrd.RoleType != 0 && nrd.RoleType != 5)
            {
                mGameScene.ServerNotifyCreateMercenary(nrd, 0, "", 0);
                return;
            }

            RoleData roleData = null;
            // If the role is already known, the stored instance is updated and nrd is pointed at
            // it, so the scene and the dictionary share one object.
            if (Global.Data.OtherRoles.TryGetValue(nrd.RoleID, out roleData))
            {
                roleData.CopyFrom(nrd);
                nrd = roleData;
            }
            else
            {
                Global.Data.OtherRoles.Add(nrd.RoleID, nrd);
            }

            // FlyGame adds the player directly and marks it loaded. Other modes queue it for
            // loading at the given position and direction.
            if (mGameScene.PlayMode == GamePlayMode.FlyGame)
            {
                FlyGameScene.Instance.AddPlayer(nrd.RoleID, true);

                GameInstance.Game.SpriteLoadAlready(nrd.RoleID);
            }
            else
            {
                mGameScene.AddRoleToLoadingList(nrd, nrd.PosX, nrd.PosY, nrd.RoleDirection, true);
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_OTHER_ROLE_DATA)]
        public void OTHER_ROLE_DATARespond(SocketConnectEventArgs e)
        {
            RoleData nrd = null;
            // Only the most recently viewed role's data is kept; each reply overwrites the
            // previous one.
            nrd = DataHelper.BytesToObject<RoleData>(e.bytesData, 0, e.bytesData.Length);
            if (nrd == null) return;

            GameInstance.LocalData.OtherRoleData = nrd;

            ZalbeRia.Debug.Log("xxx 查看其他玩家数据Server：" + nrd.RoleID + " | zoneID:" + nrd.ZoneID);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_LEAVE)]
        public void LEAVERespond(SocketConnectEventArgs e)
        {
            LeaveMsg rsp = DataHelperEx.BytesToObject<LeaveMsg>(e.bytesData, 0, e.bytesData.Length);
            if (rsp == null)
            {
                ZalbeRia.Debug.LogError("LeaveMsg is Null");
                return;
            }

            // Removes a single role by the id in the leave message.
            mGameScene.ServerRoleLeave(rsp.ID);
        }

        [NetworkCallback(TCPGameServerCmds.CMD_OBJECTS_LEAVE)]
        public void OBJECTSLEAVERespond(SocketConnectEventArgs e)
        {
            SC_RemoveCreature rsp = null;
            // A payload that fails to parse is logged, and the message is dropped as a whole.
            try
            {
                SC_RemoveCreature data = new SC_RemoveCreature();
                data.fromBytes(e.bytesData, 0, e.bytesData.Length);
                rsp = data;
            }
            catch (Exception ex)
            {
                ZalbeRia.Debug.LogException(ex);
            }

            if (rsp == null) return;

            if (rsp.otherIds != null)
            {
                for (int i = 0; i < rsp.otherIds.Count; i++)
                {
                    long uid = rsp.otherIds[i];
                    // The mask keeps bits 16–31 of the id as a type tag. For example, uid
                    // 0x7F400005 masks to 0x7F400000 and goes to ServerRoleLeave.
                    long objectType = (uid & 0x00000000FFFF0000);
                    switch (objectType)
                    {
                        case 0x7F000000:
                            mGameScene.ServerDelNPC(uid);
                            break;
                        case 0x7F450000:
                            EntitySprite es = ObjectsManager.FindSprite(uid) as EntitySprite;
                            if (es != null)
                            {
                                es.OnLeave();
                            }
                            break;
                        case 0x7F400000:
                            mGameScene.ServerRoleLeave(uid);
                            break;
                        case 0x7F440000:
                            mGameScene.ServerHideStatueRole(uid);
                            break;
                        // Ids whose tag is one of these two values are skipped.
                        case 0x7F410000:
                            break;
                        case 0x7F420000:
                            break;
                        // Untagged ids are sorted by range. Below 0x7F400000, or at or above
                        // 0x7F500000, they leave as roles. For example, 0x7F430001 masks to
                        // 0x7F430000, matches no case, and falls in the gap, so it is ignored.
                        default:
                            if (uid < 0x7F000000)
                            {
                                mGameScene.ServerRoleLeave(uid);
                            }
                            else if (uid < 0x7F400000)
                            {
                                mGameScene.ServerRoleLeave(uid);
                            }
                            else if (uid >= 0x7F500000)
                            {
                                mGameScene.ServerRoleLeave(uid);
                            }
                            break;
                    }
                }
            }

            // Each goods pack id is removed with a second argument of -1.
            if (rsp.goodsPackIds != null)
            {
                for (int i = 0; i < rsp.goodsPackIds.Count; i++)
                {
                    long uid = rsp.goodsPackIds[i];
                    mGameScene.ServerDelGoodsPack(uid, -1);
                }
            }

            // Decoration removal goes through the hotfix interface, one id at a time.
            if (rsp.decoIds != null)
            {
                for (int i = 0; i < rsp.decoIds.Count; i++)
                {
                    long uid = rsp.decoIds[i];
                    DecorationModuleHotfixInterface.RemoveDecoration(uid);
                }
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_CHANGEPOS)]
        public void CHANGEPOSRespond(SocketConnectEventArgs e)
        {
            // The position message arrives pre-decoded in objectData. FlyGame sends it to
            // FlyGameScene unchanged.
            ChangePosData rsp = e.objectData as ChangePosData;
            if (mGameScene.PlayMode == GamePlayMode.FlyGame)
            {
                FlyGameScene.Instance.OnServerSyncPos(rsp);
            }
            else
            {
                // The local-leader event is raised before any mode filtering, so listeners hear
                // about it even when the scene move is skipped below.
                if (rsp.RoleID == Global.Data.RoleID)
                {
                    UIEventCenter.Instance.Execute(EventType.ServerLeaderChangePos, rsp);
                }

                var mode = MapGameModeUtil.GetMapSceneUIClass();
                // In this map mode, the local role's own position changes are not applied to the
                // scene.
                if (mode == MapGameMode.LuoLanChengZhan)
                {
                    if (rsp.RoleID == Global.Data.RoleID) return;
                }

                // MoveCamera is sent as an int and only the value 1 counts as true.
                mGameScene.ServerChangePos(rsp.RoleID, rsp.toMapX, rsp.toMapY, rsp.toMapDirection, rsp.ActionType, rsp.MoveSpeed, rsp.MoveCamera == 1, rsp.SkillID);
                if (mode == MapGameMode.MultipPlayerFuBenAngleCity)
                {
                    // In this mode every position change sets the camera back to its maximum
                    // distance.
                    CameraManager.Instance.CurrentController.Distance = CameraConst.MaxDistance;
                }
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_SKILL_MOVE_ERR)]
        public void SKILL_MOVE_ERRRespond(SocketConnectEventArgs e)
        {
            SCMoveSkillError rsp = DataHelper.BytesToObject<SCMoveSkillError>(e.bytesData, 0, e.bytesData.Length);
            if (rsp != null)
            {
                // Clears the local role's move effect for the skill the server rejected.
                ActEffectManager.Instance.RemoveActMoveEffect(Global.Data.roleData.RoleID, rsp.skillID);
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_TELEPORTS_NPC)]
        public void CMD_SPR_TELEPORTS_NPCRespond(SocketConnectEventArgs e)
        {
            SC_NpcTeleportData rsp = DataHelper.BytesToObject<SC_NpcTeleportData>(e.bytesData, 0, e.bytesData.Length);
            // A null reply counts as success and returns the leader to the ground sub-state. A
            // failure code with a stored target falls back to walking there on the current map.
            if (rsp == null || rsp.ErrorCode == (int)NpcTeleportErrorType.SUCCESS)
            {
                GameInstance.Game.GameScene.Leader.RoleAction.SetTargetAction(GActions.GroundSubState, null);
            }
            else if (rsp.ErrorCode > (int)NpcTeleportErrorType.SUCCESS && GameInstance.LocalData.NpcTeleportTargetPos != Point.zero)
            {
                GameInstance.Game.GameScene.AutoFindRoad(Global.Data.roleData.MapCode, GameInstance.LocalData.NpcTeleportTargetPos, null, GameInstance.LocalData.NpcTeleportTargetExtAction);
            }
            // The stored target and action are cleared in every case, so a later reply cannot
            // reuse them.
            GameInstance.LocalData.NpcTeleportTargetPos = Point.zero;
            GameInstance.LocalData.NpcTeleportTargetExtAction = ExtActionTypes.EXTACTION_NONE;
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_AUTOFIGHT)]
        public void AUTOFIGHTRespond(SocketConnectEventArgs e)
        {
            SCAutoFight rsp = new SCAutoFight();
            rsp.fromBytes(e.bytesData, 0, e.bytesData.Length);
            if (rsp == null)
                return;

            int state = rsp.State;
            long roleId = rsp.RoleID;
            int fightType = rsp.FightType;
            int tag = rsp.Tag;

            // Only messages for the local role are handled. Those for other roles are ignored.
            if (Global.Data.roleData != null && roleId == Global.Data.roleData.RoleID)
            {
                if (fightType == (int)AutoFightTypes.AUTOFIGHT_NORMAL)
                {
                    // A state of zero or less never turns auto-fight on.
                    if (state <= 0)
                    {
                        // -2 is a request made on the client's behalf and leaves auto-fight state
                        // alone; other negative states and a stopped state do not turn auto-fight on.
                        if (-2 == state) // 是副本搬运客户端请求的帮战区自动战斗。  访问范围 [-2,-1]  其他 state<0  错误码。
                        {
                            return;
                        }
                        return;
                    }
                    // A positive state turns auto-fight on and resets the cancel counter, then
                    // tells listeners it started.
                    GameInstance.LocalData.AutoFightData.Fighting = true;
                    GameInstance.LocalData.AutoFightData.CancelFightingNum = 0;
                    UIEventCenter.Instance.Execute(EventType.AutoFight, true);
                }
                else if (fightType == (int)AutoFightTypes.AUTOFIGHT_IVENT)
                {
                }
                else if (fightType == (int)AutoFightTypes.AUTOFIGHT_SHELTER)
                {
                    // The shelter type resets AutoFightingProtect to 0 whatever the state value
                    // is.
                    Global.Data.roleData.AutoFightingProtect = 0;
                }
                else if (fightType == (int)AutoFightTypes.AUTOFIGHT_PEACE)
                {
                }
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_NOTIFY_SKILL_SPEED_DATA)]
        public void SKILL_SPEED_DATARespond(SocketConnectEventArgs e)
        {
            ExtPropSkillSpeedData rsp = DataHelper.BytesToObject<ExtPropSkillSpeedData>(e.bytesData, 0, e.bytesData.Length);
            if (rsp == null)
            {
                return;
            }

            // Only another player's sprite is updated. A speed of zero or less leaves the current
            // attack speed unchanged.
            OtherRoleSprite role = ObjectsManager.FindObject(rsp.RoleID) as OtherRoleSprite;
            if (role != null)
            {
                if (rsp.ExtPropSkillSpeed > 0)
                {
                    role.AttackSpeed = (float)rsp.ExtPropSkillSpeed;
                }
            }
        }
    }
}
