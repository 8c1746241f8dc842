/*
 * Handles server-pushed gameplay messages for the local role and for other roles it has cached.
 * Each method is bound to one server command through its NetworkCallback attribute and gets its
 * payload in one of three ways: decoding e.bytesData, casting e.objectData, or parsing the string
 * array e.fields. Most handlers compare the message's role id with Global.Data.roleData.RoleID,
 * then write the new values into roleData or into the Global.Data.OtherRoles cache. They then
 * raise UIEventCenter events, floating tips, sounds or popups. Many money and stat handlers take a
 * delta as new value minus cached value, so that delta must be read before the cache is
 * overwritten.
 */
using System;
using System.Collections.Generic;
using AldaRix.Grid;
using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix.Network;
using ZalbeRia;
using Server;
using Server.Data;
using Server.Tools;
using Object = ZalbeRia.Object;
using System.Linq;
using AldaRix.Audio;

namespace AldaRix.GameLogic
{
    public partial class GamePlayZone
    {
        #region 网络消息回调
        //玩家守护激活消息
        [NetworkCallback(TCPGameServerCmds.CMD_FAIRY_SYSTEM_COMBAT)]
        public void CMD_FAIRY_SYSTEM_COMBATRespond(SocketConnectEventArgs e)
        {

            // The whole byte buffer is decoded; a null result drops the message without touching
            // the per-pet combat cache.
            SCFairySystemCombat combatMsg = DataHelper.BytesToObject<SCFairySystemCombat>(e.bytesData, 0, e.bytesData.Length);

            if (combatMsg == null)
            {
                return;
            }
            // DicSinglePet_Combat keeps one combat value per pet id on the client. Incoming values
            // are compared against it to get the size of each change.
            int petId = combatMsg.FairyId;
            //网络协议中没有单项增加的属性值，客户端使用单项缓存
            if (combatMsg.IsShow == 0)
            {
                // IsShow == 0 is a silent update: the cache is overwritten and listeners are told,
                // but no power-change popup or sound is produced.
                Global.Data.roleData.DicSinglePet_Combat[petId] = (int)combatMsg.Combat;
                UIEventCenter.Instance.Execute(EventType.PetCombatChange, new object[] { petId, combatMsg.Combat });
            }
            else
            {
                // When IsShow is non-zero, the popup appears only for pets already in the cache. A
                // pet with no cached entry gets the event but is not added to the cache here.
                int oldValue;
                //缓存中有值，说明是正常的小伙伴数据，刚开始默认不存在的
                //这样做的目的，只为了battle：eg 获取死亡角色，重新拥有小伙伴
                if (Global.Data.roleData.DicSinglePet_Combat.TryGetValue(petId, out oldValue))
                {
                    // Example: cached 1000, new 1200 gives addzl = 200, which plays the sound and
                    // shows +200 against a total of 1200. A drop to 900 gives -200: no sound, but
                    // the popup is still shown with -200.
                    int addzl = (int)combatMsg.Combat - oldValue;
                    if (addzl > 0)
                    {
                        TMAudioManager.PlayCue2D("PowerUp", 1f);
                    }
                    ZhanLiChangeUILogic.Instance.ShowZhanLiData(addzl, (int)combatMsg.Combat, 2);
                    // The cache is updated after the delta is computed, so the next message
                    // compares against this value.
                    Global.Data.roleData.DicSinglePet_Combat[petId] = (int)combatMsg.Combat;
                }

                UIEventCenter.Instance.Execute(EventType.PetCombatChange, new object[] { petId, combatMsg.Combat });
            }
        }

        [NetworkCallback(TCPGameServerCmds.CMD_KICKED_OUT_PLAYER)]
        public void CMD_KICKED_OUT_PLAYERRespond(SocketConnectEventArgs e)
        {
            // No payload is read; the client goes straight back to the login flow with the
            // GameToLogin reason.
            Debug.LogWarning("通知收到服务器踢玩家下线消息");
            JoystickModule.ReturnLogin(BackLoginEvent.GameToLogin);
        }

        //服务器主动飘字通知
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_NOTIFY_DIALOGBOX_MSG)]
        public void CMD_SPR_NOTIFY_DIALOGBOX_MSGRespond(SocketConnectEventArgs e)
        {
            Debug.LogWarning("通知弹窗提示消息");
            NotifyDialogBoxMsg msg = DataHelper.BytesToObject<NotifyDialogBoxMsg>(e.bytesData, 0, e.bytesData.Length);
            // Only the CUSTOM_TIME dialog type is handled; any other msgType is ignored.
            if (msg.msgType == (byte)NotifyDialogBoxType.CUSTOM_TIME)
            {
                string dialogText = msg.msgText;
                // The countdown number sits between the first '>' and the last '<'. For "Wait
                // <b>30</b>s", index1 points at the '>' after "<b" and index2 at "</b>", so time =
                // "30". The text needs a '>' before a '<', or the Substring arguments fall out of
                // range.
                int index1 = dialogText.IndexOf('>');
                int index2 = dialogText.LastIndexOf('<');
                string time = dialogText.Substring(index1 + 1, index2 - index1 - 1);
                // Every occurrence of the extracted number becomes "{0}". This lets the timer view
                // format the remaining seconds into the text as it counts down.
                dialogText = dialogText.Replace(time, "{0}");
                // The parsed number is the starting countdown. Both the confirm and the cancel
                // callbacks only close the box.
                MessageBoxTimerView.ShowMessageBox(dialogText, time.SafeConvertToInt64(), Global.GetLang("Store_Sure"), _view =>
                {
                    _view.CloseWindow();
                }, _view =>
                {
                    _view.CloseWindow();
                });
            }
        }

        // 请求技能增加点信息
        [NetworkCallback(TCPGameServerCmds.CMD_SKILLLEVEL_EXTPROPS)]
        public void GetSKILLLEVEL_EXTPROPS(SocketConnectEventArgs e)
        {

        }

        [NetworkCallback(TCPGameServerCmds.CMD_UPDATEALLTHINGINDEXS)]
        public void UPDATEALLTHINGINDEXSRespond(SocketConnectEventArgs e)
        {
            // The message is a plain string array that must hold exactly five fields. Otherwise
            // AssertNetworkException reports the command and the handler stops.
            if (!AssertNetworkException(e.fields.Length == 5, e.fields.Length, (TCPGameServerCmds)e.CmdID)) return;
            // Fields are read by the positions given in QualityIndexData. int.Parse and long.Parse
            // throw on non-numeric text.
            long roleId = long.Parse(e.fields[(int)QualityIndexData.RoleId]);
            // These totals are stored only for the local role; messages about other roles are
            // ignored.
            if (Global.Data.roleData.RoleID == roleId)
            {
                int qualityIndex = int.Parse(e.fields[(int)QualityIndexData.QualityIndex]);
                int forgeIndex = int.Parse(e.fields[(int)QualityIndexData.ForgeLevelIndex]);
                int jewelIndex = int.Parse(e.fields[(int)QualityIndexData.JewelLevelIndex]);
                int zhuoYueNum = int.Parse(e.fields[(int)QualityIndexData.ZhuoyueNum]);
                Global.Data.roleData.AllQualityIndex = qualityIndex;
                Global.Data.roleData.AllForgeLevelIndex = forgeIndex;
                Global.Data.roleData.AllJewelLevelIndex = jewelIndex;
                Global.Data.roleData.AllZhuoYueNum = zhuoYueNum;
            }
        }

        /// <summary>
        /// 玩家请求复活回应
        /// </summary>
        /// <param name="e"></param>
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_REALIVE)]
        public void REALIVERespond(SocketConnectEventArgs e)
        {
            // Decodes the revive result; a null decode ends the handler.
            SCRealiveData scRealiveData = DataHelper.BytesToObject<SCRealiveData>(e.bytesData, 0, e.bytesData.Length);
            if (scRealiveData == null)
                return;
            long roleId = scRealiveData.RoleID;
            Int32 pointX = scRealiveData.PosX;
            Int32 pointY = scRealiveData.PosY;
            Int32 direction = scRealiveData.Direction;
            int errid = scRealiveData.ErrorCode;
            string test = scRealiveData.PosX.ToString() + "    XRe";
            // A non-zero ErrorCode means the revive failed, so nothing about the sprite changes.
            if (errid != 0)
            {
                string test1 = scRealiveData.LeftTime + "    Time";
                return;
            }
            // The revived role must exist in ObjectsManager as a RoleSpriteBase; otherwise there
            // is nothing to reposition.
            RoleSpriteBase leader = (ObjectsManager.FindSprite(roleId) as RoleSpriteBase);

            if (leader == null)
                return;
            // On a ghost map, reviving only ends the ghost state and keeps the current position.
            // Elsewhere the sprite stands at the server's coordinates and faces the server's
            // direction.
            if (SettingMapVO.IsGhostMap())
            {
                leader.IsInGhostState = false;
                UIEventCenter.Instance.Execute(EventType.GhostOver);
            }
            else
            {
                leader.Action = GActions.Stand;
                leader.Coordinate = new Point(pointX, pointY);
                leader.YAngle = direction;
            }
            // Only the local player's revive closes the revive window and sends the direction to
            // the world-boss area camera handler.
            if (roleId == Global.Data.roleData.RoleID)
            {
                UIEventCenter.Instance.Execute(EventType.LeaderAlive);
                UIViewManager.Instance.CloseWindow(UIViewID.ReLifeView);

                UIEventCenter.Instance.Execute(EventType.ShiJieBossAreaRelifeCamera, direction);
            }

            // Only applies to the Leader sprite when IsSituRealive is zero or below. In the two
            // listed map modes the root is turned about z by the direction and the camera
            // controller is rebuilt. Its first argument differs between the two modes.
            if (leader.SpriteType == GSpriteTypes.Leader && scRealiveData.IsSituRealive <= 0)
            {
                if (MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.ShuiJingHuanJing)
                {
                    leader.RootTrans.eulerAngles = new ZalbeRia.Vector3(0, 0, direction);
                    CameraManager.Instance.InitCameraController(false, false);
                }
                else if (Global.IsKuaFuNormalMap())
                {
                    leader.RootTrans.eulerAngles = new ZalbeRia.Vector3(0, 0, direction);
                    CameraManager.Instance.InitCameraController(true, false);
                }
            }
        }

        // 角色角色升级
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_EXPCHANGE)]
        public void EXPCHANGERespond(SocketConnectEventArgs e)
        {
            // The payload arrives already decoded in objectData, so it is cast instead of parsed
            // from bytes.
            RoleExpChangeData expChangeMsg = e.objectData as Server.Data.RoleExpChangeData;
            if (expChangeMsg == null)
            {
                Debug.LogError("RoleExpChangeData is Null");
                return;
            }

            // The level before this message is captured now, because roleData.Level is overwritten
            // below. The upgrade popup receives the difference: 10 to 12 passes 2.
            int oldLevel = Global.Data.roleData.Level;
            long roleId = expChangeMsg.roleId;
            long oldExperience = expChangeMsg.experience;
            int level = expChangeMsg.level;
            long newExperience = expChangeMsg.newExperience;
            int addPercent = expChangeMsg.addPercent;
            int ChangeCount = expChangeMsg.changeLifeCount;
            int showPercent = expChangeMsg.newHint;
            int isFromMap = expChangeMsg.isFromMap;
            int superVipPercent = expChangeMsg.superVIPPercent;
            if (roleId == Global.Data.RoleID)
            {
                // upLevel is evaluated before Level is written. A change in ChangeLifeCount alone
                // also counts as a level-up, even when the level number is the same.
                bool upLevel = level != Global.Data.roleData.Level || ChangeCount != Global.Data.roleData.ChangeLifeCount;
                // roleData.Experience takes the message's experience field, while newExperience
                // goes to the scene for its own display of the change.
                Global.Data.roleData.Experience = oldExperience;
                Global.Data.roleData.Level = level;
                GameScene.ServerExpChange(level, newExperience, isFromMap, addPercent, upLevel);
                // A positive newHint queues an experience-bonus notice with the gained amount and
                // bonus percents.
                if (showPercent > 0)
                {
                    //提示经验加成信息
                    QueueInfoManager.AddExpChange(newExperience, addPercent, showPercent);
                }

                UIEventCenter.Instance.Execute(EventType.RoleAddExperience);

                // The level-up branch stores ChangeLifeCount, which is written only here. It then
                // reopens level-gated systems, triggers automatic point allocation and refreshes
                // the red-dot checks of several modules.
                if (upLevel)
                {
                    MsdkDataReportModule.LevelChangeReport(Global.Data.roleData.Level);
                    Global.Data.roleData.ChangeLifeCount = ChangeCount;
                    //弹出升级提示
                    SystemOpen.UpdateSystemOpenData(SystemHelpModes.ToLevel);//等级到了开启系统
                    UIEventCenter.Instance.Execute(EventType.LevelUp);//通知等级增加

                    AddPointLogic.Instance.SendMsgAutoAddPoint();       // 升级自动加点
                    SkillUIModule skillModule = ModuleManager.Instance.GetUILogic<SkillUIModule>();
                    skillModule.CheckHongDianForJiHuo();
                    skillModule.CheckHongDianForUpgrade();
                    ShiLuoZhiTaHotfixGameInterface.UpdateHongDian();
                    WardrobeModule.CheckRedDotForUnlock();
                    ZuoQiHotfixInterface.UpdateRed();
                    // The auction-house hint is raised only when some listener is registered for
                    // it and that system is already open at the new level.
                    if(UIEventCenter.Instance.IsRegisterEvent(EventOptType.ShowPaiMaiHouHintIcon))
                    {
                        if (SystemOpen.IsGongNengOpend(ConfigSystemUI.GetSystemOpenIDByViewId(UIViewID.PaiMaiHang)))
                        {
                            UIEventCenter.Instance.Execute(EventOptType.ShowPaiMaiHouHintIcon);
                        }
                    }
                    GoodsManager.CheckGuoShi();
                    // The upgrade popup is queued when the NPC-dialog flag is off or the player is
                    // not in the named-task state. It also requires that no skill unlock animation
                    // is pending (SkillId == 0).
                    if (GameInstance.LocalData.IsOpenNpcDialog == false || !NamedTask.IsInNameTaskState())
                    {
                        if (UnLockFlyView.SkillId == 0)
                        {
                            UIViewManager.Instance.PushOrderPopUI(false, true, UIViewID.PlayerUpgrade, OrderPopUIPriority.Upgrade, level - oldLevel);
                        }
                    }
                    GMUtils.GetInstance().OutRoleAttributeToFile(GMRoleAttributeTriggerReason.LevelUp);
                }
            }
            else
            {
                // For other roles, only the cached level is updated, and only when that role is
                // already in OtherRoles.
                Server.Data.RoleData otherRoleData = null;
                if (Global.Data.OtherRoles.TryGetValue(roleId, out otherRoleData))
                {
                    otherRoleData.Level = level;
                }
            }
        }

        /// <summary>
        /// 玩家潜能改变
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_POTENCY_CHANGE)]
        public void POTENCY_CHANGE_Respond(SocketConnectEventArgs e)
        {
            // Potency gains are shown only for the local role; no stored value is changed here.
            SCRolePotencyChangeData scData = DataHelperEx.BytesToObject<SCRolePotencyChangeData>(e.bytesData, 0, e.bytesData.Length);
            if (scData == null)
            {
                Debug.LogError("SCRolePotencyChangeData  is Null");
                return;
            }
            if (scData.roleId == Global.Data.RoleID)
            {
                QueueInfoManager.AddQianNeng(scData.potency);
            }
        }

        /// <summary>
        /// 昼夜天气改变
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.CMD_BROADCAST_DAYNIGHT_WEATHER)]
        public void WeatherChangeRespond(SocketConnectEventArgs e)
        {
            // Only the weather scheme id is kept, in GameInstance.LocalData.ServerWeatherID.
            DayNightWeather scData = DataHelperEx.BytesToObject<DayNightWeather>(e.bytesData, 0, e.bytesData.Length);
            if (scData == null)
            {
                Debug.LogError("DayNightWeather is Null");
                return;
            }
            int schemeID = scData.schemeID;
            int type = scData.type;

            GameInstance.LocalData.ServerWeatherID = schemeID;
        }

        //玩家pk模式改变
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_CHGPKMODE)]
        public void CHGPKMODERespond(SocketConnectEventArgs e)
        {
            // The new PK mode changes who counts as hostile. For the local role, targets and name
            // colours are rechecked below.
            var msg = DataHelperEx.BytesToObject<ChangePKModeRsp>(e.bytesData, 0, e.bytesData.Length);
            if (msg == null)
            {
                Debug.LogError("ChangePKModeRsp is Null");
                return;
            }
            long roleId = msg.roleID;
            int pkMode = msg.pkModeId;
            if (roleId == Global.Data.RoleID)
            {
                Global.Data.roleData.PKMode = pkMode;
                UIEventCenter.Instance.Execute(EventType.MainUILeftTopMsg, WinMainLeftTopMsgType.PKMode);//玩家pk模式改变
                // A locked target is released if it is gone, has VLife of 0 or less, or is no
                // longer an opponent under the new mode. The auto-target is rechecked only inside
                // this branch, when a lock existed.
                if (mGameScene.Leader != null && mGameScene.Leader.LockedSpriteID > 0)
                {
                    GSprite lockSprite = ObjectsManager.FindSprite(mGameScene.Leader.LockedSpriteID);
                    if (lockSprite == null || lockSprite.VLife <= 0.0)
                    {
                        mGameScene.Leader.LockedSpriteID = 0;
                    }
                    else if (Global.IsOpposition(mGameScene.Leader, lockSprite) == false)
                    {
                        mGameScene.Leader.LockedSpriteID = 0;
                    }
                    if (mGameScene.AutoTargetSprite != null && Global.IsOpposition(mGameScene.Leader, mGameScene.AutoTargetSprite) == false)
                        mGameScene.AutoTargetSprite = null;
                }
                // All sprites of type Other get their head bar and name colour redrawn, since
                // those colours depend on the local PK mode.
                var iter = ObjectsManager.GetSpriteEnumerator();
                while (iter.MoveNext())
                {
                    if (iter.Current.Value.SpriteType != GSpriteTypes.Other)
                    {
                        continue;
                    }
                    RoleSpriteBase sprite = iter.Current.Value as RoleSpriteBase;
                    if (sprite != null)
                    {
                        SpriteHeadInfoManager.UpdateBarColor(sprite.RoleID);
                        SpriteHeadInfoManager.UpdateNameColor(sprite.RoleID);

                    }
                }
            }
            // Runs for every role id, local included. The OtherRoles cache is updated whenever it
            // holds that id, and other-role effects are refreshed afterwards.
            Server.Data.RoleData otherRole;
            if (Global.Data.OtherRoles.TryGetValue(roleId, out otherRole))
            {
                otherRole.PKMode = pkMode;
            }
            GameFramework.GameInstance.Game.GameScene.UpdateOtherRoleEffect();
        }

        //玩家pk值改变
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_CHGPKVAL)]
        public void CHGPKVALRespond(SocketConnectEventArgs e)
        {
            var msg = DataHelperEx.BytesToObject<ChangePKVal>(e.bytesData, 0, e.bytesData.Length);
            if (msg == null)
            {
                Debug.LogError("ChangePKVal is Null");
                return;
            }
            // pkVal and pkPoint go to roleData for the local role, or to the OtherRoles entry when
            // it is cached.
            long roleId = msg.roleId;
            int pkVal = msg.pkVal;
            int pkPoint = msg.pkPoint;
            if (roleId == Global.Data.RoleID)
            {
                Global.Data.roleData.PKValue = pkVal;
                Global.Data.roleData.PKPoint = pkPoint;
            }
            else
            {
                Server.Data.RoleData otherRole;
                if (Global.Data.OtherRoles.TryGetValue(roleId, out otherRole))
                {
                    otherRole.PKValue = pkVal;
                    otherRole.PKPoint = pkPoint;
                }
            }
            // Name colour depends on PK value, so the matching sprite, if present, is recoloured.
            RoleSpriteBase role = ObjectsManager.FindSprite(roleId) as RoleSpriteBase;
            if (role != null)
                role.UpdateNameColor();
        }



        //用于更新其他人物的所有货币信息
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_UPDATE_MONEY)]
        public void CMD_SPR_UPDATE_MONEYRespond(SocketConnectEventArgs e)
        {
            // The payload is already decoded in objectData. Each case below works out change as
            // the new value minus the currently stored amount, before SetMoneyByType overwrites
            // that amount.
            ClientMoneyInfo scMoneyHistory = e.objectData as ClientMoneyInfo;
            if (scMoneyHistory == null)
            {
                Debug.LogError("ClientMoneyInfo is Null");
                return;
            }
            long change = 0;
            CoinVO coinVO = null;
            int goodID = 0;
            // change stays 0 unless the matching case computes it. The money-get effect further
            // down depends on that value.
            switch (scMoneyHistory.moneyType)
            {
                //绑定元宝
                case (int)MoneyTypes.BindDiamond:
                    {
                        // This case plays a sound and shows a tip using the JinBi coin's goods
                        // icon whenever the difference is positive.
                        change = scMoneyHistory.value - Global.Data.roleData.JinBi;
                        if (change > 0)
                        {
                            TMAudioManager.PlayCue2D("UI_Gold_jinmang", 1f);
                            coinVO = CoinVO.GetDataByMoneyType(MoneyTypes.JinBi);
                            goodID = coinVO.GoodsId;
                            if (change > 0)
                                Super.ShowTextImageTipMessage0(goodID, Math.Abs(change), Global.GetLang("Drop_CommonMessage1"));
                            else
                                Super.ShowTextImageTipMessage0(goodID, Math.Abs(change), string.Format(Global.GetLang("STR_101432"), change > 0 ? "+" : "-", Math.Abs(change)));
                        }
                    }
                    break;

                // This currency is announced only when newHint is positive; otherwise the amount
                // is stored silently.
                case (int)MoneyTypes.IntegralZhiDouBind:
                    {
                        if (scMoneyHistory.newHint > 0)
                        {
                            coinVO = CoinVO.GetDataByMoneyType(scMoneyHistory.moneyType);
                            goodID = coinVO.GoodsId;
                            change = scMoneyHistory.value - Global.GetMoneyByType(scMoneyHistory.moneyType);
                            if (change > 0)
                                Super.ShowTextImageTipMessage0(goodID, Math.Abs(change), Global.GetLang("Drop_CommonMessage1"));
                        }
                        break;
                    }

                // Every currency in this group shows an icon tip for any increase, whatever the
                // value of newHint.
                case (int)MoneyTypes.RadiationHarm:
                case (int)MoneyTypes.DeadTrainingGold:
                case (int)MoneyTypes.WorldBossXpType:
                case (int)MoneyTypes.SevenDayCoin:               
                case (int)MoneyTypes.SuperNiuZhuanCoin:
                case (int)MoneyTypes.LimitCoin:
                case (int)MoneyTypes.KfwuHunBiType:  //跨服武魂币
                case (int)MoneyTypes.GuildJiangong:
                case (int)MoneyTypes.GuildGongxun:
                case (int)MoneyTypes.TuCaoYuanbao:  //吐槽元宝
                case (int)MoneyTypes.CatchPigCoin:  // 捉猪游戏地图内金币消耗货币
                case (int)MoneyTypes.KuaFuDBXiuWei: //修为
                case (int)MoneyTypes.ClanAreTokenBefore: //部落战前部落币
                case (int)MoneyTypes.ClanAreTokenAfter: //部落战后部落币
                case (int)MoneyTypes.PeakAreanScore:
                    {
                        coinVO = CoinVO.GetDataByMoneyType(scMoneyHistory.moneyType);
                        goodID = coinVO.GoodsId;
                        change = scMoneyHistory.value - Global.GetMoneyByType(scMoneyHistory.moneyType);
                        if (change > 0)
                            Super.ShowTextImageTipMessage0(goodID, Math.Abs(change), Global.GetLang("Drop_CommonMessage1"));
                        break;
                    }
                // Honour gains appear as a plain text hint rather than an icon tip.
                case (int)MoneyTypes.HonorForAddiction: //荣誉
                    {
                        coinVO = CoinVO.GetDataByMoneyType(scMoneyHistory.moneyType);
                        goodID = coinVO.GoodsId;
                        change = scMoneyHistory.value - Global.GetMoneyByType(scMoneyHistory.moneyType);
                        if (change > 0)
                            Super.HintMainText(string.Format(Global.GetLang("CoinsAdded"), Math.Abs(change)));
                        break;
                    }
                // Like IntegralZhiDouBind, this currency is announced only when newHint is
                // positive.
                case (int)MoneyTypes.NewYuanVasCoin:
                    {
                        if (scMoneyHistory.newHint > 0)
                        {
                            coinVO = CoinVO.GetDataByMoneyType(scMoneyHistory.moneyType);
                            goodID = coinVO.GoodsId;
                            change = scMoneyHistory.value - Global.GetMoneyByType(scMoneyHistory.moneyType);
                            if (change > 0)
                                Super.ShowTextImageTipMessage0(goodID, Math.Abs(change), Global.GetLang("Drop_CommonMessage1"));
                        }
                        break;
                    }
                // Any other type shows a "name +amount" text, but only when newHint is positive
                // and the type has a non-empty display name.
                default:
                    {
                        if (scMoneyHistory.newHint > 0)
                        {

                            string name = GoodsManager.GetMoneyNameByType(scMoneyHistory.moneyType);
                            change = scMoneyHistory.value - Global.GetMoneyByType((MoneyTypes)scMoneyHistory.moneyType);
                            if (change > 0 && !string.IsNullOrEmpty(name))
                            {
                                Super.HintMainText(string.Format(Global.GetLang("{0} {1}{2}"), name, change > 0 ? "+" : "-", Math.Abs(change)));
                            }
                        }
                        break;
                    }
            }
            // The coin-fly effect exists only for JinBi, GoldenDiamond and DaojiCoin. For these
            // types change comes from the default case, so with newHint 0 it stays 0 and no effect
            // plays.
            bool needMoneyEffect = scMoneyHistory.moneyType == (int)MoneyTypes.JinBi || scMoneyHistory.moneyType == (int)MoneyTypes.GoldenDiamond || scMoneyHistory.moneyType == (int)MoneyTypes.DaojiCoin;
            if (change > 0 && needMoneyEffect)
            {
                UIEventCenter.Instance.Execute(EventType.MoneyGetEffect, scMoneyHistory.resReason,
                    scMoneyHistory.moneyType, change);
            }
            // The new value is always stored, together with the reason and the server's
            // changeValue, whether or not a tip was shown.
            Global.SetMoneyByType((MoneyTypes)scMoneyHistory.moneyType, scMoneyHistory.value, scMoneyHistory.resReason, scMoneyHistory.changeValue);
        }

        //用于更新自己货币信息
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_MONEYCHANGE)]
        public void MONEYCHANGERespond(SocketConnectEventArgs e)
        {
            /*
            1.绑定元宝和绑定铜钱使用这个协议
            2.msg.MoneyValue是变化后的绑定元宝数值
            3.NotifyType代表变化原因，
            SPR_BINDGOLD_ECHANGE=0,普通的绑定元宝变化
            SPR_BINDGOLD_ADD_LEAVENUM=1,人民币购买的绑定元宝变化
            SPR_BINDGOLD_LOGIN=2,登录时使用的绑定元宝变化，此标志只在登录时由服务器发送，以正常地计算(Hint==1)时的元宝添加汇总
            4.Hint:若为1，表示绑定元宝有变化，需要飘字(比如炸银行，炸人，监狱卡怪，任务奖励和摸怪获得等，这种绑定元宝的增加在游戏中自动提示)
            */
            MoneyChangeMsg msg = DataHelperEx.BytesToObject<MoneyChangeMsg>(e.bytesData, 0, e.bytesData.Length);
            // A null decode is logged and the message is dropped.
            if (msg == null)
            {
                Debug.LogError("MoneyChangeMsg is Null");
                return;
            }
            long roleId = msg.roleId;
            if (roleId == Global.Data.roleData.RoleID)
            {
                long moneyValue = msg.moneyValue;
                // The old BindJinBi value is saved before the overwrite so the change can be
                // measured. Example: 500 to 800 gives change = 300.
                long oldvalue = Global.Data.roleData.BindJinBi;
                Global.Data.roleData.BindJinBi = moneyValue;
                long change = (moneyValue - oldvalue);
                int notifyType = msg.notify;
                int showHint = msg.hint;
                if ((change != 0))
                {
                    // A tip appears only for an increase when notify is positive and hint equals
                    // 1. Decreases and hint values other than 1 update silently.
                    if ((notifyType > 0) && (showHint == 1))
                    {
                        if (change > 0)
                        {
                            int isFromMap = msg.isFromMap;
                            CoinVO coinVO = CoinVO.GetDataByMoneyType(MoneyTypes.BindJinBi);
                            int goodID = coinVO.GoodsId;
                            if (change > 0)
                                Super.ShowTextImageTipMessage0(goodID, Math.Abs(change), Global.GetLang("Drop_CommonMessage1"));
                        }
                    }

                    // Any non-zero change, up or down, re-runs the auto-use setup, even when no
                    // tip was shown.
                    AutoUseGoodManager.SetupAutoUse();
                }
            }
        }        //绑定铜钱

        //用于获取玩家元宝变化，服务器在变化点主动发送这个消息
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_USERMONEYCHANGE)]
        public void USERMONEYCHANGERespond(SocketConnectEventArgs e)
        {
            /*
            1.用户的元宝使用这个协议
            2.userMoney是变化后的元宝数值
            3.Notify：表示通知元宝变化原因和增减信息，
            SPR_MONEY_SIGN=1,购买物品时,元宝数值会自动变化
            SPR_MONEY_SIGN_LOGIN=2,登录时使用的元宝变化标志，此标志只在登录时由服务器发送，以正常地计算(Hint==1)时的元宝添加汇总
            否则不通知

            4.Hint:若为1，表示绑定元宝有变化，需要飘字
            */

            UserMoneyChange userMoney = DataHelperEx.BytesToObject<UserMoneyChange>(e.bytesData, 0, e.bytesData.Length);
            // A null decode is logged and the message is dropped.
            if (userMoney == null)
            {
                Debug.LogError("UserMoneyChange is Null");
                return;
            }
            long roleId = userMoney.roleId;
            int userYuanBao = userMoney.userMoney;
            int newHint = userMoney.newHint;

            if ((roleId == Global.Data.roleData.RoleID))
            {
                long yuanBao = Global.Data.roleData.Diamond;
                // An unchanged Diamond amount returns early, so no tip is shown and nothing is
                // written.
                if ((yuanBao == userYuanBao)) return;
                Global.Data.roleData.Diamond = userYuanBao;
                long change = userYuanBao - yuanBao;

                // Any increase shows a GoldenDiamond tip whatever newHint is; decreases only
                // update the stored value.
                if (change > 0)
                {
                    CoinVO coinVO = CoinVO.GetDataByMoneyType(MoneyTypes.GoldenDiamond);
                    int goodID = coinVO.GoodsId;
                    if (change > 0)
                        Super.ShowTextImageTipMessage0(goodID, Math.Abs(change), Global.GetLang("Drop_CommonMessage1"));
                }
            }
        }        //元宝

        //用于获取玩家金币变化，服务器在变化点主动发送这个消息
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_USERGOLDCHANGE)]
        public void USERGOLDCHANGERespond(SocketConnectEventArgs e)
        {
            /*
            1.用户的金币使用这个协议
            2.userGold是变化后的金币数值
            3.Notify：表示通知元宝变化原因和增减信息，
            SPR_MONEY_SIGN=1,购买物品时,元宝数值会自动变化
            SPR_MONEY_SIGN_LOGIN=2,登录时使用的元宝变化标志，此标志只在登录时由服务器发送，以正常地计算(Hint==1)时的元宝添加汇总
            否则不通知

            4.Hint:若为1，表示绑定元宝有变化，需要飘字
            */
            UserGoldChange userGold = DataHelperEx.BytesToObject<UserGoldChange>(e.bytesData, 0, e.bytesData.Length);
            // A null decode is logged and the message is dropped.
            if (userGold == null)
            {
                Debug.LogError("UserGoldChange is Null");
                return;
            }
            long roleId = userGold.roleId;
            int userBindYuanBao = userGold.userGold;
            int newHint = userGold.newHint;

            if ((roleId == Global.Data.roleData.RoleID))
            {
                long yuanBaoBind = Global.Data.roleData.BindDiamond;
                // BindDiamond is overwritten before the tip check, using the saved old value for
                // the delta.
                Global.Data.roleData.BindDiamond = userBindYuanBao;
                long change = userBindYuanBao - yuanBaoBind;
                // Unlike the Diamond handler, the tip here needs both an increase and newHint ==
                // 1.
                if ((change > 0) && (newHint == 1))
                {
                    CoinVO coinVO = CoinVO.GetDataByMoneyType(MoneyTypes.BindDiamond);
                    int goodID = coinVO.GoodsId;
                    if (change > 0)
                        Super.ShowTextImageTipMessage0(goodID, Math.Abs(change), Global.GetLang("Drop_CommonMessage1"));
                }
            }
        }          //绑定元宝

        // 增加技能请求消息回应
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_ADD_SKILL)]
        public void ADD_SKILLRespond(SocketConnectEventArgs e)
        {
            // A null decode drops the message, so the skill list is not changed.
            SkillData msg = DataHelperEx.BytesToObject<SkillData>(e.bytesData, 0, e.bytesData.Length);
            if (msg == null)
            {
                return;
            }
            //更新roleData.SkillDataList
            SkillManager.AddSkillData(msg.DbID, msg.SkillID, msg.SkillLevel);
            SkillUIModule skillModule = ModuleManager.Instance.GetUILogic<SkillUIModule>();



            // isSkillAction is filled by the joystick module. Together with the skill's AutoStart
            // setting, it decides how the unlock is presented.
            if (Global.JoystickModule.IsShowInSkillPanel(msg.SkillID, out bool isSkillAction))
            {
                MagicInfoVO vo = MagicInfoVO.GetMagicInfoVO(msg.SkillID);
                // Skills with AutoStart above 0 play the unlock-fly presentation; others are only
                // placed on the quick bar.
                if (vo != null && vo.AutoStart > 0)
                {
                    if (!isSkillAction)
                    {
                        // Every known skill is marked really active except the new one. The new
                        // one is marked inactive, presumably until its unlock presentation
                        // completes.
                        for (var i = 0; i < Global.Data.roleData.SkillDataList.Count; i++)
                        {
                            Global.Data.roleData.SkillDataList[i].IsRealActive =
                                Global.Data.roleData.SkillDataList[i].SkillID != msg.SkillID;
                        }
                    }

                    // The level-up popup is closed and queued popups are cleared, so the
                    // unlock-fly view is shown next instead of waiting behind them.
                    UIViewManager.Instance.CloseWindow(UIViewID.PlayerUpgrade);
                    UIViewManager.Instance.ClearOrderUI();
                    var window = UIViewManager.Instance.FindWindow(UIViewID.SystemOpenFly) as UnLockFlyView;
                    // With no fly view open, the skill id is set and the view is queued. The
                    // second flag is true when no fly-to-icon is needed or the skill is an action
                    // skill. An open view is reused and gets the new skill's info directly.
                    if (window == null)
                    {
                        UnLockFlyView.SetSkillId(msg.SkillID, !Global.JoystickModule.IsNeedFlyToIcon() || isSkillAction);
                        UIViewManager.Instance.PushOrderPopUI(false, true, UIViewID.SystemOpenFly, OrderPopUIPriority.SystemOpenFlyView, msg);
                    }
                    else if (window != null)
                    {
                        UnLockFlyView.SetSkillId(msg.SkillID, isSkillAction);
                        window.InitSkillInfo(msg);
                    }
                    SkillUIModule.DealMainQuickBarKeys(msg.SkillID, false);
                }
                else
                {
                    SkillUIModule.DealMainQuickBarKeys(msg.SkillID);
                }
            }

            // Activation events and red-dot refreshes run for every added skill, active or
            // passive.
            UIEventCenter.Instance.Execute(EventType.SkillJiHuoAction, msg.SkillID);
            skillModule.CheckHongDianForJiHuo();//刷新红点
            skillModule.CheckHongDianForUpgrade();
            skillModule.ResetHongDianForQianNengExchange();
            // Active skills raise AddSkillData. Passive skills instead refresh the passive bonus
            // effects of the skills they upgrade.
            if (!SkillManager.IsPassiveSkill(msg.SkillID)) // 提升技能等级
            {
                UIEventCenter.Instance.Execute(EventType.AddSkillData, msg.SkillID);
            }
            // 被动技能
            else
            {
                var gradeNum = SkillUIModule.GetPassiveSkillCostNum();
                // The passive skill VO list for this skill id and level is walked once. It
                // collects distinct AdvanceSkillID values and notes whether any entry sets a
                // NewSkillIcon.
                var listSkill = RolePassiveSkillVO.GetRolePassiveSkillVOList(msg.SkillID, msg.SkillLevel);
                bool actionChange = false;
                if (listSkill != null)
                {
                    var listPreID = new List<int>();
                    for (var i = 0; i < listSkill.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(listSkill[i].NewSkillIcon))
                            actionChange = true;
                        if (listPreID.Contains(listSkill[i].AdvanceSkillID))
                            continue;
                        listPreID.Add(listSkill[i].AdvanceSkillID);
                    }

                    // Each advanced skill found above has its passive bonus effect recomputed
                    // once, even when several entries name it.
                    for (var i = 0; i < listPreID.Count; i++)
                    {
                        var vo = MagicInfoVO.GetMagicInfoVO(listPreID[i]);
                        if (vo != null)
                            vo.UpdateAoYiPassiveAddEffect();
                    }
                }

                // When any entry sets a new icon, the joystick skill list is rebuilt so the icon
                // change shows.
                if (actionChange)
                    Global.JoystickModule.Action_UpdateSkillList(true);
                // Saves a per-role, per-skill "PassiveEffect-<roleId>-<skillId>" flag of 1 in the
                // role's saved data.
                RoleSaveData.SetInt("PassiveEffect-" + Global.Data.roleData.RoleID + "-" + msg.SkillID, 1);
            }
        }

        #region 副本相关
        //用于获取单个副本数据接收
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_FUBENDATA)]
        public void FUBENDATARespond(SocketConnectEventArgs e)
        {
            // A single dungeon record is merged through UpdateFuBenData. Listeners get its TimesID
            // so they can refresh just that entry.
            var msg = DataHelperEx.BytesToObject<FuBenData>(e.bytesData, 0, e.bytesData.Length);
            if (msg != null)
            {
                Global.UpdateFuBenData(msg);
                UIEventCenter.Instance.Execute(EventType.FuBenInfoRefresh, msg.TimesID);
            }
        }

        //用于获取所有副本数据
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_FUBENDATA_ALL)]
        public void FUBENALLDATARespond(SocketConnectEventArgs e)
        {
            /*
            1.用于获取副本数据,目前次数刷新时间也从这里读取
            2.userID是玩家的id
            3.FuBenCounter副本数据结构,包括:
            4.TimesID:副本id号
            TimesLeft:副本剩余次数
            NextTime:副本次数刷新时间(暂时可能用不到，留着以后万一有需要)
            HaveFinishCount:当前已完成的副本次数
            */

            FuBenSystemData msg = DataHelperEx.BytesToObject<FuBenSystemData>(e.bytesData, 0, e.bytesData.Length);
            // The whole dungeon data object is replaced by the decoded message, and the
            // daily-refresh event is raised.
            Global.Data.roleData.FuBenDatas = msg;
            UIEventCenter.Instance.Execute(EventType.EveryDayFiveRefresh);
        }

        #endregion

        // 向服务器请求推荐属性加点
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_EXECUTERECOMMENDPROPADDPOINT)]
        public void CMD_SPR_EXECUTERECOMMENDPROPADDPOINTRespond(SocketConnectEventArgs e)
        {
            /*加点前请求:            result   0
                     已经加点没有重置过：result   1
                     没有加点没有重置过	result    2*/

            SCPropAddPoint scData = DataHelperEx.BytesToObject<SCPropAddPoint>(e.bytesData, 0, e.bytesData.Length);
            if (scData == null)
            {
                Debug.LogError("SCPropAddPoint is Null");
                return;
            }
            // The server's result code goes unchanged to the AddPropertiesChange listeners, which
            // tell the three states apart.
            int result = scData.result;
            UIEventCenter.Instance.Execute(EventType.AddPropertiesChange, result);
        }

        // 向服务器请求属性加点
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_EXECUTEPROPADDPOINT)]
        public void EXECUTEPROPADDPOINTRespond(SocketConnectEventArgs e)
        {
            // The plain add-point reply has the same payload and handling as the recommended
            // add-point reply, so it is passed straight through.
            CMD_SPR_EXECUTERECOMMENDPROPADDPOINTRespond(e);
        }

        // 向服务器清空所有属性加点
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_EXECUTERECLEANPROPADDPOINT)]
        public void EXECUTERECLEANPROPADDPOINTRespond(SocketConnectEventArgs e)
        {
            // The reset-points reply is also handled the same way as the recommended add-point
            // reply.
            CMD_SPR_EXECUTERECOMMENDPROPADDPOINTRespond(e);
        }
        #endregion
    }
}
