/*
 * Handles server-pushed combat and instance packets on the client. Each method is bound to one
 * server command through its NetworkCallback attribute. It takes its payload either already parsed
 * from e.objectData or decoded from e.bytesData through DataHelper or DataHelperEx, and in most
 * handlers drops a null payload before doing anything else. The results go into the shared client
 * state in GameFramework.Global.Data, or out to the scene (mGameScene), the effect and sprite
 * managers, and the UI event center. The instance (fuben) handlers first let GameModeBehaviour
 * override hooks take the packet, and run their own logic only when the hook returns false.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Security;
using System.Security.Permissions;
using ZalbeRia;
using Server.Data;
using Server.Tools;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix.Network;
using AldaRix.Grid;
using AldaRix.GameData;
using AldaRix.FlyGame;


namespace AldaRix.GameLogic
{
    public partial class GamePlayZone
    {
        /// <summary>
        /// Applies a server buff-status update for one role. It stores the new bitmask on whichever
        /// local record owns the RoleID and keeps the previous mask so later steps can compare old
        /// and new bits. A payload that is not a RoleLongData, or one with RoleID 0, is dropped.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_BUFF_STATUS)]
        public void BUFF_STATUSRespond(SocketConnectEventArgs e)
        {
            RoleLongData rsp = e.objectData as RoleLongData;
            if (null == rsp || rsp.RoleID == 0)
            {
                return;
            }

            // Stays 0 when the ID matches no known record, so the BuffModule calls at the end then
            // receive 0 as the previous mask.
            long oldBuffStatus = 0;
            
            // The local player's mask lives on roleData rather than in the OtherRoles dictionary,
            // so it gets its own branch, which also drives the floating hints and the joystick
            // state.
            if (rsp.RoleID == GameFramework.Global.Data.RoleID)
            {
                // Must be read before the assignment on the next line, because every comparison
                // below depends on the value from before the update.
                oldBuffStatus = GameFramework.Global.Data.roleData.BuffStatus;
                GameFramework.Global.Data.roleData.BuffStatus = rsp.LongData;

                // Shows at most one floating hint. It picks the first entry, in dictionary
                // enumeration order, whose bit is set in NewLongData or whose bit has just turned
                // on in the new mask; the break stops after that one hit.
                foreach (var it in BuffStatusMask.DictBuffDmgInfo)
                {
                    // NewLongData is tested on its own, so a bit flagged there shows the hint even
                    // if the old mask already had it.
                    if ((it.Key & rsp.NewLongData) != 0)
                    {
                        DamageInfoManager.ShowDmgInfo(GameScene.Leader.RootTrans.position, GameScene.Leader.BodyHeight, it.Value, 0, false);
                        break;
                    }
                    else if ((it.Key & GameFramework.Global.Data.roleData.BuffStatus) != 0 && (it.Key & oldBuffStatus) == 0)
                    {
                        DamageInfoManager.ShowDmgInfo(GameScene.Leader.RootTrans.position, GameScene.Leader.BodyHeight, it.Value, 0, false);
                        break;
                    }
                }

                // Each value isolates one flag from the new mask, giving either zero or that
                // flag's bits, so it can be compared directly with the same flag masked from the
                // old status.
                long jinyanDiff = BuffStatusMask.JinYan & rsp.LongData;
                long chaofengDiff = BuffStatusMask.ChaoFeng & rsp.LongData;
                long fearDiff = BuffStatusMask.Fear & rsp.LongData;
                long petChoumu = BuffStatusMask.PetChenMo & rsp.LongData;

                //巫术 背景变灰
                if (((BuffStatusMask.ChaoFeng & oldBuffStatus) != chaofengDiff ||
                    (BuffStatusMask.JinYan & oldBuffStatus) != jinyanDiff ) ||
                    (BuffStatusMask.Fear & oldBuffStatus) != fearDiff)
                {
                    // The joystick is touched only when one of the three flags changed. It stays
                    // greyed while any of them is still set; for example, losing ChaoFeng while
                    // Fear remains keeps it greyed.
                    GameFramework.Global.JoystickModule.SetItemBlackState((chaofengDiff != 0 || jinyanDiff != 0) || fearDiff != 0);
                }

                //宠物沉默 背景变灰
                if ((BuffStatusMask.PetChenMo & oldBuffStatus) != petChoumu)
                {
                    // Follows the same change-only rule for the pet icon, driven solely by the
                    // PetChenMo flag.
                    GameFramework.Global.JoystickModule.SetPetIconBlackState(petChoumu != 0);
                }
            }
            else
            {
                // Lookups go OtherRoles, then SystemMonsters, then Mercenarys, and the first
                // dictionary holding the ID wins, so an ID present in several is updated only in
                // the first.
                if (GameFramework.Global.Data.OtherRoles.ContainsKey(rsp.RoleID))
                {
                    RoleData data = GameFramework.Global.Data.OtherRoles[rsp.RoleID];
                    oldBuffStatus = data.BuffStatus;
                    data.BuffStatus = rsp.LongData;
                }
                else if (GameFramework.Global.Data.SystemMonsters.ContainsKey(rsp.RoleID))
                {
                    MonsterData data = GameFramework.Global.Data.SystemMonsters[rsp.RoleID];
                    oldBuffStatus = data.BuffStatus;
                    data.BuffStatus = rsp.LongData;
                }
                else if (GameFramework.Global.Data.Mercenarys.ContainsKey(rsp.RoleID))
                {
                    RoleData data = GameFramework.Global.Data.Mercenarys[rsp.RoleID];
                    oldBuffStatus = data.BuffStatus;
                    data.BuffStatus = rsp.LongData;
                }
            }
            
            // These BuffModule calls run for every RoleID, known or not. Each gets the new status
            // (NewLongData for the stun update, LongData for the others) together with the
            // captured old mask.
            BuffModule.UpdateStunState(rsp.RoleID, rsp.NewLongData, oldBuffStatus);

            BuffModule.UpdateStatusEffects(rsp.RoleID, rsp.LongData, oldBuffStatus);

            // CheckGuarding is given the whole packet rather than extracted fields.
            BuffModule.CheckGuarding(rsp);
            BuffModule.UpdateXILGameState(rsp.RoleID, rsp.LongData, oldBuffStatus);
        }

        /// <summary>
        /// Handles a ChaoFeng notice. It decodes the payload, calls GameFramework.Global.Interrupt,
        /// then stores the caster's role ID in SpecialBuffActModule.Instance.ChaoFengRID.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_CHAOFENG_ROLE)]
        public void CMD_CHAOFENG_ROLERespond(SocketConnectEventArgs e)
        {
            var rsp = DataHelper.BytesToObject<ChaoFengDataSC>(e.bytesData, 0, e.bytesData.Length);
            if (rsp == null)
            {
                Debug.LogError("CMD_CHAOFENG_ROLE rsp == null");
                return;
            }
            Debug.LogError("CMD_CHAOFENG_ROLE " + rsp.CastRoleID);

            GameFramework.Global.Interrupt();
            SpecialBuffActModule.Instance.ChaoFengRID = rsp.CastRoleID;
        }

        /// <summary>
        /// Syncs the XD state (count and start time) of one of the local player's skills and
        /// refreshes the joystick cooldown display. It then raises at most one UI event, depending
        /// on whether the count went down or up.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_DB_SYNCSKILL_XD_DATA)]
        public void CMD_DB_SYNCSKILL_XD_DATARespond(SocketConnectEventArgs e)
        {
            var rsp = DataHelperEx.BytesToObject<SynskillXDData>(e.bytesData, 0, e.bytesData.Length);
            if (rsp == null)
            {
                Debug.LogError("SynskillXDData is Null");
                return;
            }
            //处理蓄力技能显示相关逻辑
            int skillID = rsp.skillId;
            long synSkillTime = rsp.XDStartTime;
            int count = rsp.XDCount;

            // Both stay 0 unless the matching skill's count changed, and the checks at the end
            // test > 0, so only a positive skill ID raises an event.
            int skillXuLiSuccess = 0;
            int skillXuLiFail = 0;

            if (GameFramework.Global.Data.roleData !=null && GameFramework.Global.Data.roleData.SkillDataList != null)
            {
                for (int i = 0; i < GameFramework.Global.Data.roleData.SkillDataList.Count; i++)
                {
                    if (GameFramework.Global.Data.roleData.SkillDataList[i].SkillID == skillID)
                    {
                        //第一段蓄力成功
                        if (GameFramework.Global.Data.roleData.SkillDataList[i].XDCount > count)
                        {
                            // A stored count greater than the server's means the count dropped:
                            // stored 2 with server 1 takes the success path, stored 1 with server
                            // 2 takes the fail path, and equal counts raise nothing.
                            skillXuLiSuccess = GameFramework.Global.Data.roleData.SkillDataList[i].SkillID;
                        }
                        //技能蓄力失败
                        else if (GameFramework.Global.Data.roleData.SkillDataList[i].XDCount < count)
                        {
                            skillXuLiFail = GameFramework.Global.Data.roleData.SkillDataList[i].SkillID;
                        }

                        // The stored values are overwritten only after the comparison above,
                        // because that comparison needs the old XDCount.
                        GameFramework.Global.Data.roleData.SkillDataList[i].XDCount = count;
                        GameFramework.Global.Data.roleData.SkillDataList[i].XDStartTime = synSkillTime;
                        // The end time passed to the joystick is the server start time plus the
                        // skill's GetCastCountCD plus 200; for example, start 10000 with a CD of
                        // 3000 gives 13200.
                        GameFramework.Global.JoystickModule.RefreshSkillCast(GameFramework.Global.Data.roleData.SkillDataList[i].SkillID,
                            count, synSkillTime + MagicInfoVO.GetMagicInfoVO(
                            GameFramework.Global.Data.roleData.SkillDataList[i].SkillID).GetCastCountCD + 200
                            );

                        // Only the first list entry with this SkillID is updated.
                        break;
                    }
                }
            }

            // Success is checked first. The two cannot both be set in one call, since each comes
            // from an exclusive branch on the same entry.
            if (skillXuLiSuccess > 0)
                UIEventCenter.Instance.Execute(EventType.SkillAttack, skillXuLiSuccess, true);
            else if (skillXuLiFail > 0)
                UIEventCenter.Instance.Execute(EventType.SetOuSkillIconEnableForCastSkill, skillXuLiFail);
        }

        /// <summary>
        /// Replays another role's TuJing move toward a target. The local player's own echo is
        /// ignored. The move plays only when both the caster, cast with as to RoleSpriteBase, and
        /// the target sprite exist locally; a caster of another sprite type counts as missing.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_TUJING_ACTION)]
        public void CMD_SPR_TUJING_ACTIONRespond(SocketConnectEventArgs e)
        {
            var rsp = DataHelper.BytesToObject<SpriteTuJingAction>(e.bytesData, 0, e.bytesData.Length);
            if (rsp == null)
            {
                return;
            }
            if (rsp.roleID == GameFramework.Global.Data.RoleID)
            {
                return;
            }
            RoleSpriteBase sprite = ObjectsManager.FindSprite(rsp.roleID) as RoleSpriteBase;
            GSprite target = ObjectsManager.FindSprite(rsp.targetID);
            if (null == sprite || null == target)
            {
                return;
            }
            mGameScene.AssaultToSprite(sprite, target, rsp.skillID, null);
        }


        /// <summary>
        /// Plays trace-bullet effects for a skill. Skills with no MagicInfoVO, or with
        /// TraceBulletEffect &lt;= 0, produce nothing. With targets, one effect is launched per
        /// target ID; without targets, a single effect starts and ends at the caster's own
        /// position.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_TRACK_SKILL_TARGET)]
        public void CMD_SPR_TRACK_SKILL_TARGETRespond(SocketConnectEventArgs e)
        {
            SpriteFireTrackSkill rsp = e.objectData as SpriteFireTrackSkill;

            if (rsp.roleID > 0)
            {
                MagicInfoVO magic = MagicInfoVO.GetMagicInfoVO(rsp.skillID);
                if (null == magic || magic.TraceBulletEffect <= 0)
                {
                    return;
                }

                GSprite sprite = ObjectsManager.FindSprite(rsp.roleID);
                if (null == sprite || null == sprite.RootTrans)
                {
                    return;
                }

                // In FlyGame mode the attack is also triggered on the matching fly-game player
                // (the leader or an entry in Players) before the bullets are spawned; other modes
                // go straight to the effects.
                if (null != rsp.targetIDs && rsp.targetIDs.Count > 0)
                {
                    if (AldaRix.GameFramework.GameInstance.Game.GameScene.PlayMode == GamePlayMode.FlyGame)
                    {
                        if (FlyGameScene.Instance.Contex.LeaderPlayer.RoleID == rsp.roleID)
                        {
                            FlyGameScene.Instance.Contex.LeaderPlayer.DoAttack(rsp.skillID, 0, false);
                        }
                        else
                        {
                            if (FlyGameScene.Instance.Contex.Players.ContainsKey(rsp.roleID))
                            {
                                FlyGameScene.Instance.Contex.Players[rsp.roleID].DoAttack(rsp.skillID, 0, false);
                            }
                        }
                    }

                    // The caster is turned toward the middle target only, at index Count / 2: 5
                    // targets give index 2, 4 targets give index 2, and 1 target gives index 0. If
                    // that target sprite is not found locally, the caster is not turned.
                    int mid = rsp.targetIDs.Count / 2;
                    for (int i = 0; i < rsp.targetIDs.Count; i++)
                    {
                        GSprite target = ObjectsManager.FindSprite(rsp.targetIDs[i]);
                        if (mid == i && null != target)
                        {
                            Quaternion rot = sprite.Rotation;

                            sprite.RootTrans.rotation = MathUtils.GetRotationByTwoPoint(sprite.Coordinate, target.Coordinate, rot);
                        }

                        // A target ID with no local sprite still gets an effect, ending at the
                        // caster's position, and the raw target ID is passed through.
                        ActEffectManager.Instance.PlayAct(magic.TraceBulletEffect, rsp.skillID, sprite, rsp.targetIDs[i], sprite.RootTrans.position,
                            null == target ? sprite.RootTrans.position : target.RootTrans.position, sprite.Rotation);
                    }
                }
                else
                {

                    if (AldaRix.GameFramework.GameInstance.Game.GameScene.PlayMode == GamePlayMode.FlyGame)
                    {
                        // In fly-game mode the rotation is taken from the fly-game player's own
                        // RootTrans and copied onto its Sprite before the attack. For a role that
                        // is neither the leader nor in Players, the caster sprite's RootTrans
                        // rotation is used.
                        Quaternion rot = sprite.RootTrans.rotation;
                        if (FlyGameScene.Instance.Contex.LeaderPlayer.RoleID == rsp.roleID)
                        {
                            rot = FlyGameScene.Instance.Contex.LeaderPlayer.RootTrans.rotation;
                            FlyGameScene.Instance.Contex.LeaderPlayer.Sprite.Rotation = rot;
                            FlyGameScene.Instance.Contex.LeaderPlayer.DoAttack(rsp.skillID, 0, false);
                        }
                        else
                        {
                            if (FlyGameScene.Instance.Contex.Players.ContainsKey(rsp.roleID))
                            {
                                rot = FlyGameScene.Instance.Contex.Players[rsp.roleID].RootTrans.rotation;
                                FlyGameScene.Instance.Contex.Players[rsp.roleID].Sprite.Rotation = rot;
                                FlyGameScene.Instance.Contex.Players[rsp.roleID].DoAttack(rsp.skillID, 0, false);
                            }
                        }

                        // Target ID 0 is passed, with the caster's position as both start and end.
                        ActEffectManager.Instance.PlayAct(magic.TraceBulletEffect, rsp.skillID, sprite, 0, sprite.RootTrans.position,
                            sprite.RootTrans.position, rot);
                    }
                    else
                    {
                        ActEffectManager.Instance.PlayAct(magic.TraceBulletEffect, rsp.skillID, sprite, 0, sprite.RootTrans.position,
                            sprite.RootTrans.position, sprite.Rotation);
                    }
                }
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_ATTACK_CD_INVALID_NOTIFY)]
        public void CMD_ATTACK_CD_INVALID_NOTIFYRespond(SocketConnectEventArgs e)
        {
        }

        /// <summary>
        /// 创建damageEntity
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_NEW_DAMAGE_ENTITY)]
        public void CMD_SPR_NEW_DAMAGE_ENTITYRespond(SocketConnectEventArgs e)
        {
            // The payload arrives already parsed in objectData, and entities with ID <= 0 are
            // ignored.
            DamageEntityBodyData entityData = e.objectData as DamageEntityBodyData;
            if (entityData.ID <= 0)
            {
                return;
            }
            //优化不是自己和系统怪物的技能
            bool needLoadEffect = false;
            // Entities whose master is the local player or a system monster are always created.
            // All others are created only while ActEffectManager's TotalLimitedPlayerCount is
            // below QualityManager.MaxEffectCount; for example, with a limit of 20 and 20 already
            // counted, a third party's entity is not created at all.
            if (entityData.MasterRoleID == GameFramework.Global.Data.RoleID)
            {
                needLoadEffect = true;
            }
            else if (GameFramework.Global.Data.SystemMonsters.ContainsKey(entityData.MasterRoleID))
            {
                needLoadEffect = true;
            }
            else if (ActEffectManager.Instance.TotalLimitedPlayerCount < QualityManager.MaxEffectCount)
            {
                needLoadEffect = true;
            }


            if (needLoadEffect)
            {
                // The EntitySprite is built from the packet and registered with ObjectsManager,
                // which is where the remove handler later finds it by ID.
                EntitySprite entity = new EntitySprite(entityData);
                ObjectsManager.Add(entity);
            }
        }

        /// <summary>
        /// 销毁damageEntity
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_REMOVE_DAMAGE_ENTITY)]
        public void CMD_SPR_REMOVE_DAMAGE_ENTITYRespond(SocketConnectEventArgs e)
        {
            // Finds the entity by objID and ends it through ExternalDeath. An ID that is unknown
            // or not an EntitySprite, such as one skipped by the effect limit at creation, is
            // ignored.
            RemoveDamageEntity rsp = DataHelperEx.BytesToObject<RemoveDamageEntity>(e.bytesData, 0, e.bytesData.Length);
            if (null == rsp)
            {
                Debug.LogError("RemoveDamageEntity is Null");
                return;
            }
            long damageEntityId = rsp.objID;

            EntitySprite damage = ObjectsManager.FindSprite(damageEntityId) as EntitySprite;
            if (null != damage)
            {
                damage.ExternalDeath();
            }
            return;
        }

        /// <summary>
        /// 设置角色转向
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_CHANGEANGLE)]
        public void CMD_SPR_CHANGEANGLERespond(SocketConnectEventArgs e)
        {
            ChangeAngleRsp rsp = DataHelperEx.BytesToObject<ChangeAngleRsp>(e.bytesData, 0, e.bytesData.Length);
            if (null == rsp)
            {
                Debug.LogError("ChangeAngleRsp is Null");
                return;
            }
            long roleId = rsp.roleId;

            int yAngle = rsp.yAngle;
            mGameScene.ServerChangeAngle(roleId, yAngle);
        }

        /// <summary>
        /// 创建掉落物品
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_NEWGOODSPACK)]
        public void NEWGOODSPACKRespond(SocketConnectEventArgs e)
        {
            // This handler gets its payload already parsed in objectData; a payload of the wrong
            // type also yields null and is logged.
            NewGoodsPackData rsp = e.objectData as NewGoodsPackData;
            if (null == rsp)
            {
                Debug.LogError("newGoodsPackData is Null");
                return;
            }
            mGameScene.ServerNewGoodsPack(rsp);
        }

        /// <summary>
        /// 拾取掉落物品
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_DELGOODSPACK)]
        public void DELGOODSPACKRespond(SocketConnectEventArgs e)
        {
            DelGoodRack rsp = DataHelperEx.BytesToObject<DelGoodRack>(e.bytesData, 0, e.bytesData.Length);
            if (null == rsp)
            {
                Debug.LogError("DelGoodRack is Null");
                return;
            }
            mGameScene.ServerDelGoodsPack(rsp.objID, rsp.PickRoleID);
        }

        /// <summary>
        /// 请求进入副本结果
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_ENTERFUBEN)]
        public void ENTERFUBENRespond(SocketConnectEventArgs e)
        {
            // The game-mode override is tried first; if it returns true, the error handling below
            // is skipped.
            EnterFubenRsp rsp = DataHelperEx.BytesToObject<EnterFubenRsp>(e.bytesData, 0, e.bytesData.Length);
            if (null == rsp)
            {
                Debug.LogError("EnterFubenRsp is Null");
                return;
            }
            if (GameCore.GameModeBehaviour.OverrideFubenEnterEvent(rsp))
                return;
            int result = rsp.errCode;
            // Error codes 0 and -3 both end silently, and any other code is shown through
            // ShowErrorCodeHint for this command.
            if (result == 0)
            {
                return;
            }
            else if (result == -3)
            {
                return;
            }

            //网络日志优化
            Global.ShowErrorCodeHint(TCPGameServerCmds.CMD_SPR_ENTERFUBEN, result);
        }

        /// <summary>
        /// 进入副本
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_GETFUBENBEGININFO)]
        public void GETFUBENBEGININFORespond(SocketConnectEventArgs e)
        {
            GetFubenBeginInfoRsp rsp = DataHelperEx.BytesToObject<GetFubenBeginInfoRsp>(e.bytesData, 0, e.bytesData.Length);
            if (null == rsp)
            {
                Debug.LogError("GetFubenBeginInfoRsp is Null");
                return;
            }
            // The begin info reaches the UI as CMD_GetFuBenInfo only if the game-mode override
            // does not consume it.
            if (GameCore.GameModeBehaviour.OverrideFubenBeginEvent(rsp))
                return;
            UIEventCenter.Instance.Execute(EventType.CMD_GetFuBenInfo, rsp);
        }

        /// <summary>
        /// 副本状态更新
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_FUBEN_OBJ_INFO)]
        public void NEWCOPYTARGETRespond(SocketConnectEventArgs e)
        {
            // The override is consulted first, ahead of the null check. The UI event is then
            // raised only for a non-null payload, and only when CanRespondFubenTarget allows it.
            FuBenTargetData rsp = DataHelperEx.BytesToObject<FuBenTargetData>(e.bytesData, 0, e.bytesData.Length);
            if (GameCore.GameModeBehaviour.OverrideFubenTargetEvent(rsp))
                return;
            if (null != rsp)
            {
                if (GameCore.GameModeBehaviour.CanRespondFubenTarget())
                {
                    UIEventCenter.Instance.Execute(EventType.CMD_GetFuBenTarget, rsp);
                }
            }
        }

        /// <summary>
        /// 副本完成
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_FUBENPASSNOTIFY)]
        public void FUBENPASSNOTIFYRespond(SocketConnectEventArgs e)
        {
            // Runs the instance-completion flow. After the override hook, a non-null result always
            // raises FuBenEnd, then branches on the current map mode to choose a result screen; a
            // mode not listed gets only FuBenEnd.
            FuBenTongGuanData rsp = DataHelperEx.BytesToObject<FuBenTongGuanData>(e.bytesData, 0, e.bytesData.Length);
            if (GameCore.GameModeBehaviour.OverrideFubenFinishEvent(rsp))
                return;
            if (null != rsp)
            {
                UIEventCenter.Instance.Execute(EventType.FuBenEnd);
                // 采用新的结算完成对话框
                MapGameMode gmode = GameFramework.GameInstance.Game.GameScene.MapModeReadOnly;
                // For these five modes, a new FuBenTargetData built from the result's ID and state
                // is sent as CMD_GetFuBenTarget, so target listeners also see the final state.
                if (MapGameMode.NormalCopy == gmode || MapGameMode.TaskCopy == gmode ||
                    MapGameMode.KaLiMaTemple == gmode || MapGameMode.ZuDuiBoss == gmode ||
                    MapGameMode.CangBaoTuCopy == gmode)
                {
                    // 统一给个事件 NormalCopy*添加此事件监听则策划无需关注FubenEmoBattleCopyUI事件是否发送
                    FuBenTargetData goButtonParam = new FuBenTargetData();
                    goButtonParam.nFuBenID = rsp.FuBenID;
                    goButtonParam.nState = rsp.nState;
                    UIEventCenter.Instance.Execute(EventType.CMD_GetFuBenTarget, goButtonParam);

                    // QuickPass > 0 opens the result view at once; otherwise opening is deferred
                    // through CopyResultSlowAction with the FuBenID. Either way the view opens
                    // only while still on an instance map with no LoadingMap window open, so
                    // leaving the instance map before the deferred call runs suppresses it.
                    if (rsp.QuickPass > 0)
                    {
                        if (SettingMapVO.IsFuBenMap() && !UIViewManager.Instance.IsWindowOpen(UIViewID.LoadingMap))
                            Global.ShowUI(UIViewID.FuBenJieSuanView, false, null, new object[] { rsp });
                    }
                    else
                    {
                        Global.CopyResultSlowAction(() =>
                        {
                            if (SettingMapVO.IsFuBenMap() && !UIViewManager.Instance.IsWindowOpen(UIViewID.LoadingMap))
                                Global.ShowUI(UIViewID.FuBenJieSuanView, false, null, new object[] { rsp });
                        }, rsp.FuBenID);
                    }
                    // FuBenTongGuanData is raised immediately with the result, not after the
                    // deferred view.
                    UIEventCenter.Instance.Execute(EventType.FuBenTongGuanData, rsp);
                }
                else if (MapGameMode.LostTower == gmode)
                {
                    // LostTower results are handed entirely to the hotfix interface; besides
                    // FuBenEnd, no events are raised here for that mode.
                    ShiLuoZhiTaHotfixGameInterface.FUBENPASSNOTIFYRespond(rsp);
                }
                else if (gmode == MapGameMode.BloodCastle)
                {
                    // 统一发FubenEmoBattleCopyUI事件
                    FuBenTargetData goButtonParam = new FuBenTargetData();
                    goButtonParam.nFuBenID = rsp.FuBenID;
                    goButtonParam.nState = rsp.nState;
                    UIEventCenter.Instance.Execute(EventType.CMD_GetFuBenTarget, goButtonParam);
                    // BloodCastle and Demon follow one sequence. The deferred call disables scene
                    // input, closes all UI logic and windows, then plays the settlement sequence;
                    // its completion callback opens the mode's own result view (XSCBJieSuanView
                    // here, EmoJieSuanView for Demon).
                    Global.CopyResultSlowAction(() =>
                    {
                        if (SettingMapVO.IsFuBenMap() && !UIViewManager.Instance.IsWindowOpen(UIViewID.LoadingMap))
                        {
                            //玩法讲解隐藏
                            GameFramework.GameInstance.Game.GameScene.DisableInput = true;
                            ModuleManager.Instance.CloseAllUILogic();
                            UIViewManager.Instance.CloseAllWindow();
                            //屏幕播报动画结束后，显示新的结算界面
                            FuBenJieSuanView.PlayJieSuanSequence(() =>
                            {
                                // This second CloseAllWindow runs after the sequence finishes, so
                                // any window opened during it is closed before the result view
                                // opens.
                                UIViewManager.Instance.CloseAllWindow();
                                UIViewManager.Instance.OpenWindow(UIViewID.XSCBJieSuanView, true, rsp);
                            });
                        }
                    }, rsp.FuBenID);
                    UIEventCenter.Instance.Execute(EventType.FuBenTongGuanData, rsp);
                }
                else if (gmode == MapGameMode.Demon)
                {
                    FuBenTargetData goButtonParam = new FuBenTargetData();
                    goButtonParam.nFuBenID = rsp.FuBenID;
                    goButtonParam.nState = rsp.nState;
                    UIEventCenter.Instance.Execute(EventType.CMD_GetFuBenTarget, goButtonParam);
                    Global.CopyResultSlowAction(() =>
                    {
                        if (SettingMapVO.IsFuBenMap() && !UIViewManager.Instance.IsWindowOpen(UIViewID.LoadingMap))
                        {
                            //玩法讲解隐藏
                            GameFramework.GameInstance.Game.GameScene.DisableInput = true;
                            ModuleManager.Instance.CloseAllUILogic();
                            UIViewManager.Instance.CloseAllWindow();
                            //屏幕播报动画结束后，显示新的结算界面
                            FuBenJieSuanView.PlayJieSuanSequence(() =>
                            {
                                UIViewManager.Instance.CloseAllWindow();
                                UIViewManager.Instance.OpenWindow(UIViewID.EmoJieSuanView, true, rsp);
                            });
                        }
                    }, rsp.FuBenID);
                    UIEventCenter.Instance.Execute(EventType.FuBenTongGuanData, rsp);
                }
                else if (gmode == MapGameMode.Preserved93 || gmode == MapGameMode.Preserved94)
                {
                    FuBenTargetData goButtonParam = new FuBenTargetData();
                    goButtonParam.nFuBenID = rsp.FuBenID;
                    goButtonParam.nState = rsp.nState;
                    UIEventCenter.Instance.Execute(EventType.CMD_GetFuBenTarget, goButtonParam);

                    // ResultMark 0 takes the usual deferred result view. Any other value opens
                    // ChallengeFaildTip at once and calls SetOutTime on it.
                    if (rsp.ResultMark == 0)
                    {
                        Global.CopyResultSlowAction(() =>
                        {
                            if (SettingMapVO.IsFuBenMap() && !UIViewManager.Instance.IsWindowOpen(UIViewID.LoadingMap))
                                Global.ShowUI(UIViewID.FuBenJieSuanView, false, null, new object[] { rsp });
                        }, rsp.FuBenID);
                    }
                    else
                    {
                        UIViewManager.Instance.OpenWindow(UIViewID.ChallengeFaildTip);
                        var faildView = UIViewManager.Instance.GetView(UIViewID.ChallengeFaildTip) as ChallangeFaildView;
                        faildView.SetOutTime();
                    }
                    UIEventCenter.Instance.Execute(EventType.FuBenTongGuanData, rsp);
                }
            }
        }

        /// <summary>
        /// 副本结果
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_STORYCOPYMAPINFO)]
        public void CMD_SPR_STORYCOPYMAPINFORespond(SocketConnectEventArgs e)
        {
            // Handles story-instance info; after the override hook, only two map modes react. In
            // DreamMap, an info value of 3 schedules a one-shot delayed NPC script run; in
            // ZhuanZhiTiYan, any info opens the ZhuanZhiPass window.
            StoryCopyMapinfo rsp = DataHelperEx.BytesToObject<StoryCopyMapinfo>(e.bytesData, 0, e.bytesData.Length);
            if (null == rsp)
            {
                Debug.LogError("StoryCopyMapinfo is Null");
                return;
            }
            if (GameCore.GameModeBehaviour.OverrideFubenStoryEvent(rsp))
                return;
            int result = rsp.info;

            GameCore.MapGameMode gmode = GameCore.MapGameModeUtil.GetMapSceneUIClass();
            if (GameCore.MapGameMode.DreamMap == gmode)
            {
                // 退出被冻结的层,靠播放眩晕动画隐藏界面
                if (3 == result)
                {
                    FuBenVO fuBenVO = FlatBufferVO<FuBenVO>.Instance.GetData(GameFramework.Global.Data.roleData.MapCode);
                    // The delay comes from EndDealyTime on the FuBenVO for the current MapCode,
                    // falling back to 5 when there is no entry.
                    var delay = fuBenVO != null ? fuBenVO.EndDealyTime : 5;
                    UIHelper.DelayInvokeOnlyOnce(delay, (ee, ss) =>
                    {
                        // The entry is looked up again when the delay fires, so if MapCode has by
                        // then changed to one without a FuBenVO, the script does not run.
                        var fuben = FlatBufferVO<FuBenVO>.Instance.GetData(GameFramework.Global.Data.roleData.MapCode);
                        if (fuben != null)
                        {
                            GameFramework.GameInstance.Game.SpriteRunNPCScript(1000000, 10);
                        }
                    });
                }
            }
            else if (GameCore.MapGameMode.ZhuanZhiTiYan == gmode)
            {
                UIViewManager.Instance.OpenWindow(UIViewID.ZhuanZhiPass);
            }
        }

        /// <summary>
        /// 万魔塔信息
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_GET_WANMOTA_DETAIL)]
        public void GET_WANMOTA_DETAILRespond(SocketConnectEventArgs e)
        {
            // Returns early through AssertNetworkException when the text packet does not have
            // exactly 8 fields; the fields themselves are not read here.
            if (!AssertNetworkException(e.fields.Length == 8, e.fields.Length, (TCPGameServerCmds)e.CmdID))
                return;
        }

        [NetworkCallback(TCPGameServerCmds.CMD_COPY_NOTIFY_ARROWS)]
        public void CMD_COPY_NOTIFY_ARROWSRespond(SocketConnectEventArgs e)
        {
            // Guide arrows are anchored at the leader's current position, and the packet is
            // dropped when there is no scene or no leader.
            FubenArrowsData rsp = DataHelper.BytesToObject<FubenArrowsData>(e.bytesData, 0, e.bytesData.Length);
            if (rsp == null)
                return;
            if (GameFramework.GameInstance.Game.GameScene != null && GameFramework.GameInstance.Game.GameScene.Leader != null)
            {
                GuideArrawManager.Instance.NotifyFuBenGuideParticle(GameFramework.GameInstance.Game.GameScene.Leader.RootTrans.position, rsp);
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_SPR_MAPAIEVENT)]
        public void MAPAIEVENTRespond(SocketConnectEventArgs e)
        {
            // Updates one GuangMu entry of the current map and applies its show state either now
            // or after clearGuangMuTime.
            var rsp = DataHelperEx.BytesToObject<MapAIEventMsg>(e.bytesData, 0, e.bytesData.Length);
            if (null == rsp)
            {
                Debug.LogError("MapAIEventMsg is Null");
                return;
            }

            int guangMuID = rsp.guangMuID;
            int show = rsp.show;
            int clearTime = rsp.clearGuangMuTime;

            if (null != mGameScene)
            {
                GGuangMuData guangMuData;
                // Show is stored only for an ID already in GuangMuDict, but the scene call below
                // runs whether or not the ID was found.
                if (mGameScene.CurrentMapData.GuangMuDict.TryGetValue(guangMuID, out guangMuData))
                {
                    guangMuData.Show = show;
                    mGameScene.CurrentMapData.GuangMuDict[guangMuID] = guangMuData;
                }
                // A positive clearTime defers SetGuangMuStateByServer through DelayInvoke, while 0
                // or a negative value applies it at once. The lambda captures this packet's
                // guangMuID and show, so the deferred call uses those values even if later packets
                // arrive first.
                if (clearTime > 0)
                {
                    UIHelper.DelayInvoke(clearTime, (s, n) =>
                    {
                        mGameScene.SetGuangMuStateByServer(guangMuID, show, true, -1);
                    }, false);
                }
                else
                {
                    mGameScene.SetGuangMuStateByServer(guangMuID, show, true, -1);
                }
            }
        }
    }
}
