/*
 * Implements the client side of the arena. It sends arena requests to the game server over the
 * shared TCP client and handles the replies in static callbacks tagged with NetworkCallback. Each
 * callback fetches the single module instance through ModuleManager.Instance.GetUILogic, stores
 * the reply in that instance's public fields, then calls an optional _Dgt delegate so views can
 * redraw. ArenaMainData must first be filled by the detail reply, because the challenge-list,
 * battle-result and award replies read or change it in place. A battle runs in this order: VS
 * show, ready countdown, fight start, end result. Config values are read lazily into -1 caches
 * that reconnect and reset clear.
 */
namespace AldaRix.GameLogic
{
    using Server.Data;
    using System;
    using System.Collections.Generic;
    using AldaRix.Network;
    using ProtoBuf.Serializers;
    using AldaRix.GameFramework;
    using AldaRix.GameCore;
    using AldaRix.GameData;
    using ZalbeRia;
    using Server.Tools;

    /// <summary>
    /// Holds arena state for the UI. Static members serve network callbacks and map-change hooks
    /// that may run before any view exists. Instance fields are reached through ModuleManager
    /// rather than passed around.
    /// </summary>
    public class ArenaMainModule : LogicModuleBase
    {
        /// <summary>
        /// Handles the challenge reply. A null decode is replaced by a new response object, so its
        /// state field still decides the branch. Success does nothing here. Any other state clears
        /// the rank flag that StartChallengedPlayer_UpMsg set in advance, then shows the server's
        /// error hint.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.SC_JINGJI_CHALLENGE)]
        public static void StartChallengedPlayer_DownMsg(SocketConnectEventArgs e)
        {
            JingJiChangChallengeRsp nRsp = DataHelperEx.BytesToObject<JingJiChangChallengeRsp>(e.bytesData, 0, e.bytesData.Length);
            if (nRsp == null)
            {
                nRsp = new JingJiChangChallengeRsp();
            }

            if (nRsp.state == 0)
            {
            }
            else
            {
                ArenaMainModule nHostInstance = ModuleManager.Instance.GetUILogic<ArenaMainModule>();
                if (nHostInstance != null)
                {
                    nHostInstance.MyRankOverChallengedRankNum = false;
                }

                Global.ShowErrorCodeHint(TCPGameServerCmds.SC_JINGJI_CHALLENGE, nRsp.state);
            }
        }

        /// <summary>
        /// Sends a protobuf challenge request naming the target role and its rank. When the current
        /// map code is 20, the weather is changed through EnvironmentMgr before sending.
        /// MyRankOverChallengedRankNum is set only after the send. It is true when the target rank
        /// number is larger than PassRanking: target 50 against PassRanking 30 gives true, target
        /// 10 gives false. ArenaMainData must already be non-null. A failure reply later resets the
        /// flag to false.
        /// </summary>
        public void StartChallengedPlayer_UpMsg(long nRoleId, int nRankNum)
        {
            if (Global.Data.roleData.MapCode == 20)
            {
                ZalbeRia.EnvironmentMgr.ChangeWeatherByID(2099);
            }

            JingJiChangChallengeReq nSendData = new JingJiChangChallengeReq();
            nSendData.beChallengerId = nRoleId;
            nSendData.beChallengeRanking = nRankNum;

            byte[] nBytesData = Server.Tools.DataHelper.ObjectToBytes(nSendData);
            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, nBytesData, 0, nBytesData.Length, (ushort)TCPGameServerCmds.CS_JINGJI_CHALLENGE);
            GameInstance.Game.GameClient.SendData(packet);

            MyRankOverChallengedRankNum = nRankNum > this.ArenaMainData.PassRanking;
        }

        /// <summary>
        /// Set in advance by StartChallengedPlayer_UpMsg and cleared by a failed challenge reply.
        /// Nothing in this class reads it.
        /// </summary>
        public bool MyRankOverChallengedRankNum = false;

        /// <summary>
        /// Handles a claimed pass award. A null decode shows a localized hint. On success the award
        /// id goes into GotPassAwardList: the list is created if null, and an id already present is
        /// not added again. Only then does RefreshGetAwardResult_Dgt receive the id. When the role
        /// has no ArenaServerData, nothing is recorded and no delegate runs.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.SC_JINGJI_GET_PASS_AWARDDETAIL)]
        public static void RequestGetAward_DownMsg(SocketConnectEventArgs e)
        {
            JingJiChangGetPassAwardRsp rReceiveProtoBean = DataHelperEx.BytesToObject<JingJiChangGetPassAwardRsp>(e.bytesData, 0, e.bytesData.Length);
            if (rReceiveProtoBean == null)
            {
                Super.HintMainText(Global.GetLang("STR_101622"), false, false);
            }
            else if (rReceiveProtoBean.state == 0)
            {
                if (Global.Data.roleData.ArenaServerData != null)
                {
                    if (Global.Data.roleData.ArenaServerData.GotPassAwardList == null)
                    {
                        Global.Data.roleData.ArenaServerData.GotPassAwardList = new List<int>();
                        Global.Data.roleData.ArenaServerData.GotPassAwardList.Add(rReceiveProtoBean.id);
                    }
                    else if (!Global.Data.roleData.ArenaServerData.GotPassAwardList.Contains(rReceiveProtoBean.id))
                    {
                        Global.Data.roleData.ArenaServerData.GotPassAwardList.Add(rReceiveProtoBean.id);
                    }

                    ArenaMainModule nHostInstance = ModuleManager.Instance.GetUILogic<ArenaMainModule>();
                    if (nHostInstance != null)
                    {
                        if (nHostInstance.RefreshGetAwardResult_Dgt != null)
                        {
                            nHostInstance.RefreshGetAwardResult_Dgt(rReceiveProtoBean.id);
                        }
                    }
                }
            }
            else
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.SC_JINGJI_GET_PASS_AWARDDETAIL, rReceiveProtoBean.state);
            }
        }

        /// <summary>
        /// Sends the protobuf request for the pass award with the given id. Unlike most requests
        /// here, it does not check Global.Data.PlayGame first.
        /// </summary>
        public void RequestGetAward_UpMsg(int nAwardId)
        {
            JingJiChangGetPassAwardReq SendProtoBean = new JingJiChangGetPassAwardReq();
            SendProtoBean.id = nAwardId;

            byte[] sendData = DataHelper.ObjectToBytes(SendProtoBean);
            TCPOutPacket nPacket = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, sendData, 0, sendData.Length, (ushort)TCPGameServerCmds.CS_JINGJI_GET_PASS_AWARDDETAIL);
            GameInstance.Game.GameClient.SendData(nPacket);
        }

        /// <summary>
        /// Handles the full arena detail reply. On success the whole reply becomes ArenaMainData,
        /// and its LastRefreshListTick is copied into the role's arena data, where
        /// RequestChallengedPlayerList throttles on it. The preview list is then rebuilt and the
        /// group cursor rewound before a group is chosen, so the fresh data is shown from its first
        /// group. The steps run only when the module instance exists.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.SC_JINGJI_DETAIL)]
        public static void ArenaDetail_DownMsg(SocketConnectEventArgs e)
        {
            JingJiChangDetailDataRsp SendProtoBean = DataHelperEx.BytesToObject<JingJiChangDetailDataRsp>(e.bytesData, 0, e.bytesData.Length);
            if (SendProtoBean == null)
            {
                Super.HintMainText(Global.GetLang("STR_101623"), false, false);
            }
            else if (SendProtoBean.state == 0)
            {
                ArenaMainModule nHostInstance = ModuleManager.Instance.GetUILogic<ArenaMainModule>();
                if (nHostInstance != null)
                {
                    nHostInstance.ArenaMainData = SendProtoBean;
                    if (Global.Data.roleData.ArenaServerData != null)
                    {
                        Global.Data.roleData.ArenaServerData.LastRefreshListTick = SendProtoBean.LastRefreshListTick;
                    }
                    // The preview list must be rebuilt before GetShowChallengePlayerData runs,
                    // because its random fallback draws from ListForPreviewAllChallenger.
                    nHostInstance.GetPreviewAllChallengedPlayers();

                    // Rewinding to -1 makes the next increment in GetShowChallengePlayerData land
                    // on group index 0.
                    nHostInstance.m_ChallengePlaerGroupNum = -1;
                    nHostInstance.GetShowChallengePlayerData();

                    if (nHostInstance.RefreshArenaMainData_Dgt != null)
                    {
                        nHostInstance.RefreshArenaMainData_Dgt();
                    }
                }
            }
            else
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.SC_JINGJI_DETAIL, SendProtoBean.state);
            }
        }

        /// <summary>
        /// Applies a change in challenge or bought counts, but only when the notice names the local
        /// role and arena data exists. Setting MaxTimesLimit to -1 makes its getter recompute the
        /// limit with the new TodayBuyTimes on the next read. The UpdateArenaCount event is then
        /// broadcast to listeners.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.SC_JINGJI_CHALLENGE_TIMES_UPDATE)]
        public static void UpdateRemainChallengeTimes_DownMsg(SocketConnectEventArgs e)
        {
            JingJiChangTimesChangeNtf RspBean = DataHelperEx.BytesToObject<JingJiChangTimesChangeNtf>(e.bytesData, 0, e.bytesData.Length);
            if (Global.Data.roleData.ArenaServerData != null && RspBean.RoleID == Global.Data.roleData.RoleID)
            {
                Global.Data.roleData.ArenaServerData.ChallengeTimes = RspBean.ChallengeTimes;
                Global.Data.roleData.ArenaServerData.TodayBuyTimes = RspBean.TodayBuyTimes;
                ModuleManager.Instance.GetUILogic<ArenaMainModule>().MaxTimesLimit = -1;
                UIEventCenter.Instance.Execute(EventType.UpdateArenaCount);
            }
        }

        /// <summary>
        /// Chooses between asking the server and reshuffling locally. The tick difference is
        /// divided by 1000 and compared with ChallengedPlayerRefreshTime, which defaults to 20. A
        /// difference of 25000 gives 25, which is more than 20, so a new list is requested. A
        /// difference of 15000 gives 15, so the next group or a random pick is shown at once and
        /// RefreshChallengedPlayerList_Dgt fires. Nothing happens when the role has no arena data.
        /// </summary>
        public void RequestChallengedPlayerList()
        {
            if (Global.Data.roleData.ArenaServerData != null)
            {
                long nCurrentTick = Global.GetCorrectLocalTime();
                long nTickDiff = (nCurrentTick - Global.Data.roleData.ArenaServerData.LastRefreshListTick) / 1000;
                if (nTickDiff > this.ChallengedPlayerRefreshTime)
                {
                    RequestChallengedPlayerList_UpMsg();
                }
                else
                {
                    GetShowChallengePlayerData();
                    if (this.RefreshChallengedPlayerList_Dgt != null)
                    {
                        this.RefreshChallengedPlayerList_Dgt();
                    }
                }
            }
        }

        /// <summary>
        /// Handles the challenger list reply. Only the group list inside ArenaMainData is replaced,
        /// so the detail reply must have set ArenaMainData first. The steps run in order: rewind
        /// the cursor, rebuild the flattened preview, store the refresh tick, choose the shown
        /// group, then call the list delegate. Choosing before rebuilding would draw random picks
        /// from stale players.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.SC_JINGJI_GET_CHALLENGE_INFO)]
        public static void ChallengedPlayerList_DownMsg(SocketConnectEventArgs e)
        {
            JingJiChangChallengeInfoRsp SendProtoBean = DataHelperEx.BytesToObject<JingJiChangChallengeInfoRsp>(e.bytesData, 0, e.bytesData.Length);
            if (SendProtoBean == null)
            {
                Super.HintMainText(Global.GetLang("STR_101624"), false, false);
            }
            else if (SendProtoBean.state == 0)
            {
                ArenaMainModule nHostInstance = ModuleManager.Instance.GetUILogic<ArenaMainModule>();
                if (nHostInstance != null)
                {
                    nHostInstance.ArenaMainData.beChallengerGroupData = SendProtoBean.beChallengerGroupData;

                    nHostInstance.m_ChallengePlaerGroupNum = -1;

                    nHostInstance.GetPreviewAllChallengedPlayers();

                    if (Global.Data.roleData.ArenaServerData != null)
                    {
                        Global.Data.roleData.ArenaServerData.LastRefreshListTick = SendProtoBean.LastRefreshListTick;
                    }

                    nHostInstance.GetShowChallengePlayerData();

                    if (nHostInstance.RefreshChallengedPlayerList_Dgt != null)
                    {
                        nHostInstance.RefreshChallengedPlayerList_Dgt();
                    }
                }
            }
            else
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.SC_JINGJI_GET_CHALLENGE_INFO, SendProtoBean.state);
            }
        }

        /// <summary>
        /// Requests a new challenger list with the role id sent as a string payload rather than a
        /// protobuf body. It does nothing while PlayGame is false. The reply arrives in
        /// ChallengedPlayerList_DownMsg.
        /// </summary>
        public void RequestChallengedPlayerList_UpMsg()
        {
            if (!Global.Data.PlayGame)
            {
                return;
            }

            TCPClient tcpClient = GameInstance.Game.GameClient;
            tcpClient.SendData(TCPOutPacket.MakeTCPOutPacket(tcpClient.OutPacketPool, Global.Data.RoleID.ToString(), (ushort)TCPGameServerCmds.CS_JINGJI_GET_CHALLENGE_INFO));
        }

        /// <summary>
        /// Requests the full arena detail. IsGuide is 1 when UIViewManager returns the
        /// NoviceGuideQuest view and 0 when it returns null, so the server is told whether that
        /// guide view exists. The request is sent only while PlayGame is true, and the reply is
        /// handled by ArenaDetail_DownMsg.
        /// </summary>
        public void RequestArenaMainData_UpMsg()
        {
            JingJiChangDetailDataReq nSendData = new JingJiChangDetailDataReq();
            if (!Global.Data.PlayGame)
            {
                return;
            }

            nSendData.RoleID = Global.Data.RoleID;
            UIView view = UIViewManager.Instance.GetView((int)UIViewID.NoviceGuideQuest, true);
            if (view == null)
            {
                nSendData.IsGuide = 0;
            }
            else
            {
                nSendData.IsGuide = 1;
            }

            TCPClient tcpClient = GameInstance.Game.GameClient;
            byte[] nBytesData = Server.Tools.DataHelper.ObjectToBytes(nSendData);
            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, nBytesData, 0, nBytesData.Length, (ushort)TCPGameServerCmds.CS_JINGJI_DETAIL);
            GameInstance.Game.GameClient.SendData(packet);
        }

        /// <summary>
        /// Asks for the arena battle result under CS_JINGJI_FUBEN_END, with the role id string as
        /// payload. The result itself comes back through ResponseBattleResult_DownMsg.
        /// </summary>
        public void RequestBattleResult_UpMsg()
        {
            if (!Global.Data.PlayGame)
            {
                return;
            }

            TCPClient tcpClient = GameInstance.Game.GameClient;
            tcpClient.SendData(TCPOutPacket.MakeTCPOutPacket(tcpClient.OutPacketPool, Global.Data.RoleID.ToString(), (ushort)TCPGameServerCmds.CS_JINGJI_FUBEN_END));
        }

        /// <summary>
        /// Handles the promotion challenge reply. A null decode shows a localized hint and state 0
        /// returns silently, so only failures give feedback here.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.SC_JINGJI_PASSCHALLENGE)]
        public static void RequestStartPromoteChallenged_DownMsg(SocketConnectEventArgs e)
        {
            JingJiChangPassChallengeRsp nRsp = DataHelperEx.BytesToObject<JingJiChangPassChallengeRsp>(e.bytesData, 0, e.bytesData.Length);
            if (nRsp == null)
            {
                Super.HintMainText(Global.GetLang("STR_101620"), false, false);
            }
            else
            {
                if (nRsp.state == 0)
                {
                    return;
                }

                Global.ShowErrorCodeHint(TCPGameServerCmds.SC_JINGJI_PASSCHALLENGE, nRsp.state);
            }
        }

        /// <summary>
        /// Starts a promotion challenge by sending the role id string. The reply is handled by
        /// RequestStartPromoteChallenged_DownMsg.
        /// </summary>
        public void RequestStartPromoteChallenged_UpMsg()
        {
            if (!Global.Data.PlayGame)
            {
                return;
            }

            TCPClient tcpClient = GameInstance.Game.GameClient;
            tcpClient.SendData(TCPOutPacket.MakeTCPOutPacket(tcpClient.OutPacketPool, Global.Data.RoleID.ToString(), (ushort)TCPGameServerCmds.CS_JINGJI_PASSCHALLENGE));
        }

        /// <summary>
        /// Stores the whole promotion NPC reply in BeChallengedNpcDatas rather than copying its
        /// fields, then calls RefreshChallengedNpcData_Dgt. A null decode shows a hint and a
        /// non-zero state shows the error code.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.SC_JINGJI_PASSCHALLENGEINFO)]
        public static void RequestPromoteChallengedNPCList_DownMsg(SocketConnectEventArgs e)
        {
            JingJiChangPassChallengeInfoRsp SendProtoBean = DataHelperEx.BytesToObject<JingJiChangPassChallengeInfoRsp>(e.bytesData, 0, e.bytesData.Length);
            if (SendProtoBean == null)
            {
                Super.HintMainText(Global.GetLang("STR_101621"), false, false);
            }
            else if (SendProtoBean.state == 0)
            {
                ArenaMainModule nHostInstance = ModuleManager.Instance.GetUILogic<ArenaMainModule>();
                if (nHostInstance != null)
                {
                    nHostInstance.BeChallengedNpcDatas = SendProtoBean;

                    if (nHostInstance.RefreshChallengedNpcData_Dgt != null)
                    {
                        nHostInstance.RefreshChallengedNpcData_Dgt();
                    }
                }
            }
            else
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.SC_JINGJI_PASSCHALLENGEINFO, SendProtoBean.state);
            }
        }

        /// <summary>
        /// Requests the NPC opponents for promotion. The reply is handled by
        /// RequestPromoteChallengedNPCList_DownMsg.
        /// </summary>
        public void RequestPromoteChallengedNPCList_UpMsg()
        {
            if (!Global.Data.PlayGame)
            {
                return;
            }

            TCPClient tcpClient = GameInstance.Game.GameClient;
            tcpClient.SendData(TCPOutPacket.MakeTCPOutPacket(tcpClient.OutPacketPool, Global.Data.RoleID.ToString(), (ushort)TCPGameServerCmds.CS_JINGJI_PASSCHALLENGEINFO));
        }

        /// <summary>
        /// Handles the battle report list. A null decode becomes an empty response object so its
        /// state can still be checked. On success ListForBattlefieldReport is replaced by the
        /// reply's ShiJianList and the report delegate fires.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.SC_JINGJI_SHIJIAN)]
        public static void RequestBattlefieldReport_DownMsg(SocketConnectEventArgs e)
        {
            JingJiChangShiJianRsp nRsp = DataHelperEx.BytesToObject<JingJiChangShiJianRsp>(e.bytesData, 0, e.bytesData.Length);
            if (nRsp == null)
            {
                nRsp = new JingJiChangShiJianRsp();
            }

            if (nRsp.state == 0)
            {
                ArenaMainModule nHostInstance = ModuleManager.Instance.GetUILogic<ArenaMainModule>();
                if (nHostInstance != null)
                {
                    nHostInstance.ListForBattlefieldReport = nRsp.ShiJianList;
                    if (nHostInstance.RefreshBattlefieldReportDatas_Dgt != null)
                    {
                        nHostInstance.RefreshBattlefieldReportDatas_Dgt();
                    }
                }
            }
            else
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.SC_JINGJI_SHIJIAN, nRsp.state);
            }
        }

        /// <summary>
        /// Requests the battle report entries with the role id string. The reply is handled by
        /// RequestBattlefieldReport_DownMsg.
        /// </summary>
        public void RequestBattlefieldReport_UpMsg()
        {
            if (!Global.Data.PlayGame)
            {
                return;
            }

            TCPClient tcpClient = GameInstance.Game.GameClient;
            tcpClient.SendData(TCPOutPacket.MakeTCPOutPacket(tcpClient.OutPacketPool, Global.Data.RoleID.ToString(), (ushort)TCPGameServerCmds.CS_JINGJI_SHIJIAN));
        }

        /// <summary>
        /// Opens the pre-battle VS screen. On success it turns off other sprites' visibility in
        /// screenshot mode and clears the HideByArena pet flag that ExitArenaCopyOpenArenaUI sets.
        /// Only when the module exists does it leave the screenshot camera, hide the HUD, open
        /// ArenaVs and store the opponent's data and dummy sprite id. RefreshVSPlayerInfo_Dgt runs
        /// only after those fields are written, so it reads the new values.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.SC_JINGJI_FUBEN_SHOW)]
        public static void ResponseShowVSUI_DownMsg(SocketConnectEventArgs e)
        {
            JingJiChangFuBenShowData nRsp = DataHelperEx.BytesToObject<JingJiChangFuBenShowData>(e.bytesData, 0, e.bytesData.Length);
            if (nRsp == null)
            {
                nRsp = new JingJiChangFuBenShowData();
            }

            if (nRsp.state != 0)
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.SC_JINGJI_FUBEN_SHOW, nRsp.state);
            }
            else
            {
                GameInstance.Game.GameScene.IsInScreenShotOtherVisible = false;
                LeaderSprite nSelfSprite = GameInstance.Game.GameScene.Leader;
                if (nSelfSprite != null)
                {
                    nSelfSprite.SetPetHideFlag(MonsterHideFlags.HideByArena, false); // 显示宠物
                }

                ArenaMainModule nHostInstance = ModuleManager.Instance.GetUILogic<ArenaMainModule>();
                if (nHostInstance != null)
                {
                    CameraHotfixGameInterface.ExitScreenShotSettings();
                    SetOtherUIVisibleInArena(false);
                    UIViewManager.Instance.OpenWindow((int)UIViewID.ArenaVs);
                    nHostInstance.BeChallengedPlayerData = nRsp.BeChallengedPlayerData;
                    // This id is later looked up through ObjectsManager.FindSprite by the battle
                    // result handler, which destroys the opponent's sprite after a win.
                    nHostInstance.BeChallengedSpriteId = nRsp.DummyOnlyID;
                    if (nHostInstance.RefreshVSPlayerInfo_Dgt != null)
                    {
                        nHostInstance.RefreshVSPlayerInfo_Dgt();
                    }
                }

                // Closes the JiaoHuDongZuo window on every successful reply, whether or not the
                // module instance was found.
                UIViewManager.Instance.CloseWindow((int)UIViewID.JiaoHuDongZuo);
            }
        }

        /// <summary>
        /// Toggles the battle HUD. Hiding closes five windows but showing reopens only the
        /// joysticks and MainUILeftTop, so ChatPreviewPanal and FunctionIcon stay closed after a
        /// true call. The VS handler calls it with false, and the ready countdown's finish callback
        /// calls it with true.
        /// </summary>
        public static void SetOtherUIVisibleInArena(bool bShow)
        {
            if (bShow)
            {
                UIViewManager.Instance.OpenWindow((int)UIViewID.RealJoystick);
                UIViewManager.Instance.OpenWindow((int)UIViewID.Joystick);
                UIViewManager.Instance.OpenWindow((int)UIViewID.MainUILeftTop);
            }
            else
            {
                UIViewManager.Instance.CloseWindow((int)UIViewID.RealJoystick);
                UIViewManager.Instance.CloseWindow((int)UIViewID.ChatPreviewPanal);
                UIViewManager.Instance.CloseWindow((int)UIViewID.Joystick);
                UIViewManager.Instance.CloseWindow((int)UIViewID.MainUILeftTop);
                UIViewManager.Instance.CloseWindow((int)UIViewID.FunctionIcon);
            }
        }

        /// <summary>
        /// Requests a mopup for activity 12, the same id MaxTimesLimit looks up, at most once per
        /// 5000 ms of ZalbeRia.Time.milliseconds. A call at 12000 sets the next allowed time to
        /// 17000 and shows the network notice for 5000, so a second call at 15000 is ignored. The
        /// role id and rank arguments are not used in the body.
        /// </summary>
        public void StartSaoDangPlayer_UpMsg(long nRoleId, int nRankNum)
        {
            if (ZalbeRia.Time.milliseconds > this.m_NextSaoDangTime)
            {
                this.m_NextSaoDangTime = ZalbeRia.Time.milliseconds + 5000;
                NetworkNoticeView.Show(5000);
                ActivityPointAwardModule.RequestMopup(12, false);
            }
        }

        /// <summary>
        /// Ends a mopup attempt. Zeroing the throttle lets the next request go through at once. The
        /// notice is hidden either way, and ActivityMopupResult is raised only when success is
        /// true.
        /// </summary>
        public void StartSaoDangPlayer_DownMsg(bool success)
        {
            this.m_NextSaoDangTime = 0;
            NetworkNoticeView.Hide();
            if (success)
                UIEventCenter.Instance.Execute(EventType.ActivityMopupResult);
        }

        /// <summary>
        /// Earliest ZalbeRia.Time.milliseconds value at which StartSaoDangPlayer_UpMsg will send
        /// again. The value 0 means no wait.
        /// </summary>
        public int m_NextSaoDangTime = 0;

        /// <summary>
        /// Starts the ready countdown. The duration is the ArenaReadyTime config minus one, or 10
        /// when that gives zero or less: a config of 6 gives 5, and a missing or 1 value gives 10.
        /// When the countdown ends, the HUD is restored and auto fight starts. ArenaVs is closed if
        /// it is still open. A null decode does nothing.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.SC_JINGJI_FUBEN_READY)]
        public static void ResponseBattleReady_DownMsg(SocketConnectEventArgs e)
        {
            JingJiChangFuBenReadyData tReadyData = DataHelperEx.BytesToObject<JingJiChangFuBenReadyData>(e.bytesData, 0, e.bytesData.Length);
            if (tReadyData != null)
            {
                int mDurationTime = UnifiedConfig.SpecialPara.GetIntData("ArenaReadyTime") - 1;
                if (mDurationTime <= 0)
                {
                    mDurationTime = 10;
                }
                UIViewManager.Instance.SafeOpenWindow((int)UIViewID.ArenaCountDownUI, (viewT) =>
                {
                    ArenaBattleCountDownUIView nCountDownView = viewT as ArenaBattleCountDownUIView;
                    if (nCountDownView != null)
                    {
                        // Remaining time is the duration minus the time elapsed since ReadyTicks,
                        // with the difference divided by 1000. With a duration of 5 and 2 elapsed,
                        // 3 remain. A ReadyTicks ahead of the local clock, for example -3 elapsed,
                        // would give 8 but is capped at 5. Casting to int truncates the fraction.
                        long nCurrentSysTime = Global.GetCorrectLocalTime();
                        var mPassedSecond = (nCurrentSysTime - tReadyData.ReadyTicks) / 1000;
                        double nLeftTime = mDurationTime - mPassedSecond;
                        nLeftTime = nLeftTime > mDurationTime ? mDurationTime : nLeftTime;
                        RedNumberCountDownData mCountDownData = new RedNumberCountDownData((int)nLeftTime,
                            () =>
                            {
                                SetOtherUIVisibleInArena(true);
                                GameInstance.Game.GameScene.StartAutoFight(true);
                            },
                            true);
                        nCountDownView.StartCountDown(mCountDownData);
                    }
                });

                ArenaVsUIView tArenaVsUIView = UIViewManager.Instance.GetView((int)UIViewID.ArenaVs) as ArenaVsUIView;
                if (tArenaVsUIView != null)
                {
                    UIViewManager.Instance.CloseWindow((int)UIViewID.ArenaVs);
                }
            }
        }

        /// <summary>
        /// Settles a finished battle. The static ArenaIsSettleAccounts is set true before the state
        /// is checked, so it is set even on an error reply. On success the team countdown closes,
        /// all names are hidden and, when the module exists, the joystick is reset if the skill
        /// joystick setting is on. The battle info UI closes, rankings are updated and all windows
        /// close before the win or loss branch runs.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.SC_JINGJI_FUBEN_END)]
        public static void ResponseBattleResult_DownMsg(SocketConnectEventArgs e)
        {
            JingJiChangBattleResultRsp tBattlefieldResultData = DataHelperEx.BytesToObject<JingJiChangBattleResultRsp>(e.bytesData, 0, e.bytesData.Length);

            if (tBattlefieldResultData == null)
            {
                tBattlefieldResultData = new JingJiChangBattleResultRsp();
            }

            ArenaIsSettleAccounts = true;
            if (tBattlefieldResultData.state == 0)
            {
                TeamHotfixGameInterface.CloseTeamFightCountDownUIView();// 关闭组队战斗倒计时界面

                GameInstance.Game.GameScene.IsAllNameVisible = false;
                ArenaMainModule nArenaMainModule = ModuleManager.Instance.GetUILogic<ArenaMainModule>();
                if (nArenaMainModule != null)
                {
                    if (Global.Data.roleData.sysSettingData.SkillJoyStickOpen)
                        Global.JoystickModule.ResetJoystick();
                    UIViewManager.Instance.CloseWindow((int)UIViewID.ArenaBattleInfoUI);

                    //以表现为主原则，直接更新排名
                    tBattlefieldResultData.BeChallengedPlayerData.league_ranking += tBattlefieldResultData.ChallengedUpNum;
                    // The player's own rank is taken straight from NewLeagueRank. The line above
                    // requires BeChallengedPlayerData to be non-null, and adds ChallengedUpNum to
                    // the opponent's shown rank, so 120 plus 15 shows 135.
                    nArenaMainModule.ArenaMainData.PassRanking = tBattlefieldResultData.NewLeagueRank;
                    nArenaMainModule.BattleResultData = tBattlefieldResultData;
                    UIViewManager.Instance.CloseAllWindow(false);
                    // Result is cast to EBattleResult. Values other than 1 and 2 match no case, so
                    // nothing more happens after the windows close.
                    switch ((EBattleResult)nArenaMainModule.BattleResultData.Result)
                    {
                        case EBattleResult.ESuccessful:
                            // A win blocks input and raises a PassRanking of 0 or less to 1. After
                            // 2 seconds it destroys the opponent sprite recorded by the VS
                            // handler, plays the settlement sequence, and opens the success window
                            // only when that sequence finishes.
                            GameInstance.Game.GameScene.DisableInput = true;
                            if (nArenaMainModule.ArenaMainData.PassRanking <= 1)
                            {
                                nArenaMainModule.ArenaMainData.PassRanking = 1;
                            }

                            UIHelper.DelayInvoke(2f, (sender, param) =>
                            {
                                OtherRoleSprite theBeChallenger = ObjectsManager.FindSprite(nArenaMainModule.BeChallengedSpriteId) as OtherRoleSprite;
                                if (theBeChallenger != null)
                                {
                                    theBeChallenger.Destroy();
                                }
                                FuBenJieSuanView.PlayJieSuanSequence(() =>
                                {
                                    UIViewManager.Instance.CloseAllWindow(false);
                                    UIViewManager.Instance.OpenWindow((int)UIViewID.ArenaBattleResultSuccessful);
                                });
                            }, false);
                            break;
                        case EBattleResult.EFailed:
                            // A loss opens the failure tip after 2 seconds. Currency rewards are
                            // passed to it only when ResultAwardData has at least one money item.
                            UIHelper.DelayInvoke(2f, (sender, param) =>
                                {
                                    UIViewManager.Instance.CloseAllWindow(false);
                                    UIViewManager.Instance.SafeOpenWindow((int)UIViewID.ChallengeFaildTip, (uiView) =>
                                    {
                                        if (tBattlefieldResultData.ResultAwardData != null && tBattlefieldResultData.ResultAwardData.mMoneyItems != null && tBattlefieldResultData.ResultAwardData.mMoneyItems.Count > 0)
                                        {
                                            ChallangeFaildView mChallangeFaildView = uiView as ChallangeFaildView;
                                            if (mChallangeFaildView != null)
                                            {
                                                mChallangeFaildView.SetCurrencyInfo(tBattlefieldResultData.ResultAwardData.mMoneyItems);
                                            }
                                        }
                                    });
                                }, false);
                            break;
                    }
                }
            }
            else
            {
                Global.ShowErrorCodeHint(TCPGameServerCmds.SC_JINGJI_SHIJIAN, tBattlefieldResultData.state);
            }
        }

        /// <summary>
        /// Starts the fight phase. It turns on damage info, opens the battle info UI and passes the
        /// server's FightTicks to StartArenaBattleCountDown_Dgt when that delegate is set. A null
        /// decode does nothing.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.SC_JINGJI_FUBEN_START)]
        public static void ResponsteStartBattle_DownMsg(SocketConnectEventArgs e)
        {
            JingJiChangFuBenFightData tBattlefieldRepply = DataHelperEx.BytesToObject<JingJiChangFuBenFightData>(e.bytesData, 0, e.bytesData.Length);
            if (tBattlefieldRepply != null)
            {
                DamageInfoManager.SetActive(true);
                UIViewManager.Instance.OpenWindow((int)UIViewID.ArenaBattleInfoUI);
                ArenaMainModule nArenaMainModule = ModuleManager.Instance.GetUILogic<ArenaMainModule>();
                if (nArenaMainModule != null)
                {
                    if (nArenaMainModule.StartArenaBattleCountDown_Dgt != null)
                    {
                        nArenaMainModule.StartArenaBattleCountDown_Dgt(tBattlefieldRepply.FightTicks);
                    }
                }
            }
        }

        /// <summary>
        /// Allows arena logging only when the static ShowArenaLog is on and MapGameModeUtil,
        /// queried with -1, reports the arena map mode.
        /// </summary>
        public static bool IsShowArenaLog()
        {
            return ArenaMainModule.ShowArenaLog &&
                MapGameModeUtil.GetMapSceneUIClass(-1) == MapGameMode.JingJiChang;
        }

        /// <summary>
        /// Forces other roles visible in the scene. Nothing in this class calls it.
        /// </summary>
        public static void SetEnemyVisibility()
        {
            GameInstance.Game.GameScene.IsOtherRoleVisible = true;
        }

        /// <summary>
        /// Chooses the challenger group to display, walking server groups before falling back to
        /// random picks. With a limit of 3 the cursor goes -1→0→1→2→3, so groups 0 to 3 show in
        /// turn as long as they exist. After that, or as soon as the index passes the last group,
        /// GetChallengedByRandom builds the group. Nothing changes when ArenaMainData has no
        /// groups.
        /// </summary>
        public void GetShowChallengePlayerData()
        {
            if (ArenaMainData == null || ArenaMainData.beChallengerGroupData == null || ArenaMainData.beChallengerGroupData.Count == 0)
                return;

            //如果当前存储的组数达到上限
            if (m_ChallengePlaerGroupNum >= this.ChallengedPlayerGroupNumLimit)
            {
                GetChallengedByRandom();
            }
            else
            {
                m_ChallengePlaerGroupNum += 1;
                if (ArenaMainData.beChallengerGroupData.Count > m_ChallengePlaerGroupNum)
                {
                    ShowChallengePlayerData = ArenaMainData.beChallengerGroupData[m_ChallengePlaerGroupNum];
                }
                else
                {
                    GetChallengedByRandom();
                }
            }
        }

        /// <summary>
        /// Flattens every non-empty group into ListForPreviewAllChallenger, keeping group order and
        /// then player order. It reads ArenaMainData from the instance ModuleManager returns, so
        /// that instance's ArenaMainData must be non-null. The old list is cleared only when at
        /// least one group exists, so a null or empty group list leaves the previous preview in
        /// place.
        /// </summary>
        public void GetPreviewAllChallengedPlayers()
        {
            ArenaMainModule nHostInstance = ModuleManager.Instance.GetUILogic<ArenaMainModule>();
            if (nHostInstance != null && nHostInstance.ArenaMainData.beChallengerGroupData != null
                && nHostInstance.ArenaMainData.beChallengerGroupData.Count > 0)
            {
                ListForPreviewAllChallenger.Clear();
                for (int i = 0; i < nHostInstance.ArenaMainData.beChallengerGroupData.Count; i++)
                {
                    if (nHostInstance.ArenaMainData.beChallengerGroupData[i] != null && nHostInstance.ArenaMainData.beChallengerGroupData[i].beChallengerData != null
                            && nHostInstance.ArenaMainData.beChallengerGroupData[i].beChallengerData.Count > 0)
                    {
                        for (int j = 0; j < nHostInstance.ArenaMainData.beChallengerGroupData[i].beChallengerData.Count; j++)
                        {
                            ListForPreviewAllChallenger.Add(nHostInstance.ArenaMainData.beChallengerGroupData[i].beChallengerData[j]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives the daily challenge limit. When the cache is 0 or less, it is ActivityTime of
        /// activity 12 plus TodayBuyTimes times the ArenaBuyNum config. For example 5 plus 2 times
        /// 1 gives 7. A computed value that is still 0 or less is recomputed on every read.
        /// </summary>
        public int MaxTimesLimit
        {
            get
            {
                if (m_MaxTimesLimit <= 0)
                {
                    ActivityVO tTable = ActivityVO.GeActivityVOById(12);
                    m_MaxTimesLimit = tTable.ActivityTime;
                    if (Global.Data.roleData != null && Global.Data.roleData.ArenaServerData != null)
                    {
                        int nBuyTimes = UnifiedConfig.SpecialPara.GetIntData("ArenaBuyNum");
                        m_MaxTimesLimit += Global.Data.roleData.ArenaServerData.TodayBuyTimes * nBuyTimes;
                    }
                }
                return m_MaxTimesLimit;
            }
            private set
            {
                this.m_MaxTimesLimit = value;
            }
        }

        /// <summary>
        /// The value -1 means not computed. The times-update handler, OnReconnect and OnResetData
        /// all reset it so the limit reflects new purchases or a new session.
        /// </summary>
        public int m_MaxTimesLimit = -1;

        /// <summary>
        /// Item id for arena costs, read from the ArenaProp config. When that gives 0 or less, the
        /// fixed fallback 3015 is used, so the getter always returns a positive value.
        /// </summary>
        public int ArenaCostGoodsID
        {
            get
            {
                if (this.m_ArenaCostGoodsID <= 0)
                    this.m_ArenaCostGoodsID = UnifiedConfig.SpecialPara.GetIntData("ArenaProp");
                if (this.m_ArenaCostGoodsID <= 0)
                    this.m_ArenaCostGoodsID = 3015;
                return this.m_ArenaCostGoodsID;
            }
            private set
            {
                this.m_ArenaCostGoodsID = value;
            }
        }

        public int m_ArenaCostGoodsID = -1;

        /// <summary>
        /// Store tab id from ArenaShangChengTab with no fallback. While the config gives 0 or less,
        /// each read asks the config again and returns that value.
        /// </summary>
        public int ArenaStoreTabID
        {
            get
            {
                if (this.m_ArenaStoreTab <= 0)
                    this.m_ArenaStoreTab = UnifiedConfig.SpecialPara.GetIntData("ArenaShangChengTab");

                return this.m_ArenaStoreTab;
            }
            private set
            {
                this.m_ArenaStoreTab = value;
            }
        }

        /// <summary>
        /// Not among the caches cleared by OnReconnect and OnResetData, so once positive it keeps
        /// its value for the life of the module.
        /// </summary>
        public int m_ArenaStoreTab = -1;

        /// <summary>
        /// Store sub-tab id from ArenaShangChengFenYeID. Like the tab id, it has no fallback and
        /// rereads while it is not positive.
        /// </summary>
        public int ArenaStorezSubTabID
        {
            get
            {
                if (this.m_ArenaStoreSubTabID <= 0)
                    this.m_ArenaStoreSubTabID = UnifiedConfig.SpecialPara.GetIntData("ArenaShangChengFenYeID");

                return this.m_ArenaStoreSubTabID;
            }
            private set
            {
                this.m_ArenaStoreSubTabID = value;
            }
        }

        public int m_ArenaStoreSubTabID = -1;

        /// <summary>
        /// Refresh interval for challenger lists, read from ArenaRefreshTime or defaulting to 20.
        /// RequestChallengedPlayerList compares it with the tick difference divided by 1000. The
        /// setter is public, so a caller can override the value until the next reset sets -1.
        /// </summary>
        public int ChallengedPlayerRefreshTime
        {
            get
            {
                if (this.m_ChallengedPlayerRefreshTime <= 0)
                {
                    this.m_ChallengedPlayerRefreshTime = UnifiedConfig.SpecialPara.GetIntData("ArenaRefreshTime");
                }
                if (this.m_ChallengedPlayerRefreshTime <= 0)
                {
                    this.m_ChallengedPlayerRefreshTime = 20;
                }
                return this.m_ChallengedPlayerRefreshTime;
            }
            set
            {
                this.m_ChallengedPlayerRefreshTime = value;
            }
        }

        public int m_ChallengedPlayerRefreshTime = -1;

        /// <summary>
        /// Cursor cap for GetShowChallengePlayerData, read from ArenaMarchedGroup or defaulting to
        /// 3. Because the check is greater-or-equal after increments from -1, up to the cap plus
        /// one server groups are shown before random picks.
        /// </summary>
        public int ChallengedPlayerGroupNumLimit
        {
            get
            {
                if (this.m_ChallengedPlayerGroupNumLimit <= 0)
                {
                    this.m_ChallengedPlayerGroupNumLimit = UnifiedConfig.SpecialPara.GetIntData("ArenaMarchedGroup");
                }
                if (this.m_ChallengedPlayerGroupNumLimit <= 0)
                {
                    this.m_ChallengedPlayerGroupNumLimit = 3;
                }
                return this.m_ChallengedPlayerGroupNumLimit;
            }
            private set
            {
                this.m_ChallengedPlayerGroupNumLimit = value;
            }
        }

        public int m_ChallengedPlayerGroupNumLimit = -1;

        /// <summary>
        /// Promotion goal count from ArenaLeagueVO.GetPromoteMaxGoal, defaulting to 5 when that
        /// gives 0 or less. The value is cached until a reconnect or reset.
        /// </summary>
        public int PromoteMaxGoal
        {
            get
            {
                if (this.m_PromoteMaxGoal <= 0)
                {
                    this.m_PromoteMaxGoal = ArenaLeagueVO.GetPromoteMaxGoal();
                }
                if (this.m_PromoteMaxGoal <= 0)
                {
                    this.m_PromoteMaxGoal = 5;
                }
                return this.m_PromoteMaxGoal;
            }
            set
            {
                this.m_PromoteMaxGoal = value;
            }
        }

        public int m_PromoteMaxGoal = -1;

        /// <summary>
        /// Number of NPC opponents, read from ArenaBeChallengedNpcCount or defaulting to 3. Only
        /// the cache and its reset are in this class.
        /// </summary>
        public int ChallengedNpcCount
        {
            get
            {
                if (this.m_ChallengedNpcCount <= 0)
                {
                    this.m_ChallengedNpcCount = UnifiedConfig.SpecialPara.GetIntData("ArenaBeChallengedNpcCount");
                }
                if (this.m_ChallengedNpcCount <= 0)
                    this.m_ChallengedNpcCount = 3;
                return this.m_ChallengedNpcCount;
            }
            private set
            {
                this.m_ChallengedNpcCount = value;
            }
        }

        public int m_ChallengedNpcCount = -1;

        /// <summary>
        /// How many players GetChallengedByRandom draws, read from ArenaMarchedNum or defaulting to
        /// 6.
        /// </summary>
        public int ChallengedPerGroupCount
        {
            get
            {
                if (this.m_ChallengedPerGroupCount <= 0)
                {
                    this.m_ChallengedPerGroupCount = UnifiedConfig.SpecialPara.GetIntData("ArenaMarchedNum");
                }
                if (this.m_ChallengedPerGroupCount <= 0)
                    this.m_ChallengedPerGroupCount = 6;
                return this.m_ChallengedPerGroupCount;
            }
            set
            {
                this.m_ChallengedPerGroupCount = value;
            }
        }

        public int m_ChallengedPerGroupCount = -1;

        /// <summary>
        /// Asks for arena reward info with the role id string. The reply is handled by
        /// JINGJI_NTF_JINGJICHANG_AWARDINFO_RSP.
        /// </summary>
        public void JINGJI_REQUEST_AWARDINFO_Req()
        {
            if (!Global.Data.PlayGame)
            {
                return;
            }

            TCPClient tcpClient = GameInstance.Game.GameClient;
            tcpClient.SendData(TCPOutPacket.MakeTCPOutPacket(tcpClient.OutPacketPool, Global.Data.RoleID.ToString(), (ushort)TCPGameServerCmds.CS_JINGJI_REQUEST_AWARDINFO));
        }

        /// <summary>
        /// Publishes reward info through the ArenaAwardInfo event. Success passes the reply only if
        /// the module instance exists. An error code or a null decode publishes null and logs the
        /// problem, so listeners receive null in those cases.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.JINGJI_REQUEST_AWARDINFO)]
        public static void JINGJI_NTF_JINGJICHANG_AWARDINFO_RSP(SocketConnectEventArgs e)
        {
            JingJiChangGetAwardInfoRsp rsp = DataHelperEx.BytesToObject<JingJiChangGetAwardInfoRsp>(e.bytesData, 0, e.bytesData.Length);
            if (rsp != null)
            {
                if (rsp.ErrorCode == 0)
                {
                    ArenaMainModule nHostInstance = ModuleManager.Instance.GetUILogic<ArenaMainModule>();
                    if (nHostInstance != null)
                    {
                        UIEventCenter.Instance.Execute(EventType.ArenaAwardInfo, rsp);
                    }
                }
                else
                {
                    UIEventCenter.Instance.Execute(EventType.ArenaAwardInfo, null);
                    Debug.LogError("JINGJI_NTF_JINGJICHANG_AWARDINFO_RSP rsp.ErrorCode " + rsp.ErrorCode);
                }
            }
            else
            {
                UIEventCenter.Instance.Execute(EventType.ArenaAwardInfo, null);
                Debug.LogError("JINGJI_NTF_JINGJICHANG_AWARDINFO_RSP rsp == null");
            }
        }

        /// <summary>
        /// Claims the arena reward with the role id string. The reply is handled by
        /// JINGJI_GET_JINGJICHANG_AWARD_RSP.
        /// </summary>
        public void JINGJI_GET_JINGJICHANG_AWARD_Req()
        {
            if (!Global.Data.PlayGame)
            {
                return;
            }

            TCPClient tcpClient = GameInstance.Game.GameClient;
            tcpClient.SendData(TCPOutPacket.MakeTCPOutPacket(tcpClient.OutPacketPool, Global.Data.RoleID.ToString(), (ushort)TCPGameServerCmds.CS_JINGJI_GET_JINGJICHANG_AWARD));
        }

        /// <summary>
        /// On success it switches off the JingJiChangAward red dot. It then calls
        /// RefreshGetAwardResult_Dgt with ArenaMainData.PassLevel, the same delegate the pass award
        /// handler calls with an award id. ArenaMainData must be non-null once that delegate is
        /// set. Failures are only logged.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.JINGJI_GET_JINGJICHANG_AWARD)]
        public static void JINGJI_GET_JINGJICHANG_AWARD_RSP(SocketConnectEventArgs e)
        {
            JingJiChangGetAwardRsp rsp = DataHelperEx.BytesToObject<JingJiChangGetAwardRsp>(e.bytesData, 0, e.bytesData.Length);
            if (rsp != null)
            {
                if (rsp.ErrorCode == 0)
                {
                    RedDotModule.Instance.SetRedDotActive(RedDotId.JingJiChangAward, false);
                    ArenaMainModule nHostInstance = ModuleManager.Instance.GetUILogic<ArenaMainModule>();
                    if (nHostInstance != null)
                    {
                        if (nHostInstance.RefreshGetAwardResult_Dgt != null)
                            nHostInstance.RefreshGetAwardResult_Dgt(nHostInstance.ArenaMainData.PassLevel);
                    }
                }
                else
                {
                    Debug.LogError("JINGJI_GET_JINGJICHANG_AWARD_RSP rsp.ErrorCode " + rsp.ErrorCode);
                }
            }
            else
            {
                Debug.LogError("JINGJI_GET_JINGJICHANG_AWARD_RSP rsp == null");
            }
        }

        /// <summary>
        /// Buys extra challenge times. The network notice is shown without a timeout argument, and
        /// only the reply handler's branch for a matching role hides it.
        /// </summary>
        public void JINGJI_BUY_JINGJICHANG_TIMES_Req()
        {
            if (!Global.Data.PlayGame)
                return;

            NetworkNoticeView.Show();
            TCPClient tcpClient = GameInstance.Game.GameClient;
            tcpClient.SendData(TCPOutPacket.MakeTCPOutPacket(tcpClient.OutPacketPool, Global.Data.RoleID.ToString(), (ushort)TCPGameServerCmds.CS_JINGJI_BUY_JINGJICHANG_TIMES));
        }

        /// <summary>
        /// For a reply naming the local role, it hides the network notice and shows the message
        /// GetErrorCodeMessage returns for the buy command and error code, success codes included.
        /// Other replies are only logged.
        /// </summary>
        [NetworkCallback(TCPGameServerCmds.JINGJI_BUY_JINGJICHANG_TIMES)]
        public static void JINGJI_BUY_JINGJICHANG_TIMES_RSP(SocketConnectEventArgs e)
        {
            JingJiChangBuyTimesRsp rsp = DataHelperEx.BytesToObject<JingJiChangBuyTimesRsp>(e.bytesData, 0, e.bytesData.Length);
            if (rsp != null && rsp.RoleID == Global.Data.RoleID)
            {
                NetworkNoticeView.Hide();
                Super.HintMainText(Global.GetErrorCodeMessage((ushort)TCPGameServerCmds.CS_JINGJI_BUY_JINGJICHANG_TIMES, rsp.ErrorCode), false, false);
            }
            else
            {
                Debug.LogError("JINGJI_GET_JINGJICHANG_AWARD_RSP rsp == null || rsp.RoleID != Global.Data.RoleID");
            }
        }

        /// <summary>
        /// Set wholesale only by ArenaDetail_DownMsg. The challenger list reply replaces its group
        /// list and the battle result reply changes its PassRanking in place.
        /// </summary>
        public Server.Data.JingJiChangDetailDataRsp ArenaMainData = null;

        /// <summary>
        /// Either points at a group inside ArenaMainData or holds a new group built by
        /// GetChallengedByRandom.
        /// </summary>
        public JingJiChangChangerGroupData ShowChallengePlayerData = null;

        /// <summary>
        /// Index of the server group last shown. The value -1 means none yet, and both list replies
        /// reset it.
        /// </summary>
        public int m_ChallengePlaerGroupNum = -1;

        /// <summary>
        /// Reacts to map changes around the arena. Leaving it hides monsters, pets and
        /// screenshot-mode others, loops the role's prefixed UIStand animation, clears guarding and
        /// sets the HideByArena pet flag. It also sets m_NeedOpenArenaMain, even with no leader, so
        /// OnChangeMap reopens ArenaMain. Entering it shows other roles. The two conditions exclude
        /// each other, so at most one block runs.
        /// </summary>
        public static void ExitArenaCopyOpenArenaUI(MapGameMode eLastMapType, MapGameMode eCurrentMapType)
        {
            if (eLastMapType == MapGameMode.JingJiChang && eCurrentMapType != MapGameMode.JingJiChang)
            {
                LeaderSprite nSelfSprite = GameInstance.Game.GameScene.Leader;

                GameInstance.Game.GameScene.IsInScreenShotOtherVisible = false;
                if (nSelfSprite != null)
                {
                    {
                        GameInstance.Game.GameScene.IsMonsterSpriteVisible = false;
                        GameInstance.Game.GameScene.IsPetSpriteVisible = false;

                        string aniName = "UIStand";
                        aniName = LeaderDataHelper.GetPrefixAnimName(aniName, Global.Data.roleData, nSelfSprite.Animation);
                        nSelfSprite.AnimationPlay(aniName, ZalbeRia.WrapMode.Loop);
                        nSelfSprite.IsGuarding = false;

                        nSelfSprite.SetPetHideFlag(MonsterHideFlags.HideByArena, true);//隐藏宠物
                    }
                }
                m_NeedOpenArenaMain = true;
            }
            if (eCurrentMapType == MapGameMode.JingJiChang)
            {
                GameInstance.Game.GameScene.IsInScreenShotOtherVisible = false;
                GameInstance.Game.GameScene.IsOtherRoleVisible = true;
            }
        }

        public enum EBattleType
        {
            EPromote = 1,
            EChallenged = 2,
        }

        /// <summary>
        /// Draws up to ChallengedPerGroupCount distinct players without replacement. Each round
        /// picks a random position among the indices still left, removes that index and records it.
        /// With 10 players and a count of 6 this gives 6 distinct indices. With 4 players the loop
        /// stops after 4 because nLength reaches zero. The result is a new group holding those
        /// players in draw order.
        /// </summary>
        public void GetChallengedByRandom()
        {
            int nLength = ListForPreviewAllChallenger.Count;
            List<int> NeedOutPut = new List<int>();
            for (int i = 0; i < nLength; i++)
            {
                NeedOutPut.Add(i);
            }

            List<int> ResultResList = new List<int>();

            System.Random mRandomNumber = new System.Random();
            for (int i = 0; i < ChallengedPerGroupCount && nLength > 0; i++)
            {
                int nCurrentNum = mRandomNumber.Next(0, nLength);
                int nResValue = NeedOutPut[nCurrentNum];
                NeedOutPut.Remove(nResValue);
                ResultResList.Add(nResValue);
                nLength -= 1;
            }

            ShowChallengePlayerData = new JingJiChangChangerGroupData();
            ShowChallengePlayerData.beChallengerData = new List<PlayerJingJiMiniData>();

            string LogStr = string.Empty;
            for (int i = 0; i < ResultResList.Count; i++)
            {
                if (ListForPreviewAllChallenger.Count > ResultResList[i])
                {
                    ShowChallengePlayerData.beChallengerData.Add(ListForPreviewAllChallenger[ResultResList[i]]);
                    LogStr += ResultResList[i].ToString() + "、";
                }
            }
        }

        /// <summary>
        /// Flat list of every challenger across groups, rebuilt by GetPreviewAllChallengedPlayers.
        /// It is the pool GetChallengedByRandom samples from.
        /// </summary>
        public List<PlayerJingJiMiniData> ListForPreviewAllChallenger = new List<PlayerJingJiMiniData>();

        /// <summary>
        /// Registers the red dot check on task completion and the window handling on map change.
        /// InternalClose removes the same two observers, so the pair must stay matched or handlers
        /// would run twice.
        /// </summary>
        protected internal override void InternalOpen(params object[] argument)
        {
            base.InternalOpen(argument);
            UIEventCenter.Instance.RegisterObserver(EventType.CompleteTask, DetectRedDot);
            UIEventCenter.Instance.RegisterObserver(EventType.ChangeMap, OnChangeMap);
        }

        /// <summary>
        /// Unregisters the observers before the base close runs, mirroring InternalOpen.
        /// </summary>
        protected override void InternalClose()
        {
            UIEventCenter.Instance.UnRegisterObserver(EventType.CompleteTask, DetectRedDot);
            UIEventCenter.Instance.UnRegisterObserver(EventType.ChangeMap, OnChangeMap);
            base.InternalClose();
        }

        /// <summary>
        /// Clears the lazily read config values, so they load again from config after a reconnect.
        /// The two store tab caches are not cleared.
        /// </summary>
        public override void OnReconnect()
        {
            base.OnReconnect();

            this.m_MaxTimesLimit = -1;
            this.m_ArenaCostGoodsID = -1;
            this.m_ChallengedPlayerRefreshTime = -1;
            this.m_ChallengedPlayerGroupNumLimit = -1;
            this.m_PromoteMaxGoal = -1;
            this.m_ChallengedNpcCount = -1;
            this.m_ChallengedPerGroupCount = -1;
        }

        /// <summary>
        /// Performs the same cache reset as OnReconnect when data is reset for a return to login.
        /// </summary>
        public override void OnResetData(BackLoginEvent backEvent)
        {
            base.OnResetData(backEvent);

            this.m_MaxTimesLimit = -1;
            this.m_ArenaCostGoodsID = -1;
            this.m_ChallengedPlayerRefreshTime = -1;
            this.m_ChallengedPlayerGroupNumLimit = -1;
            this.m_PromoteMaxGoal = -1;
            this.m_ChallengedNpcCount = -1;
            this.m_ChallengedPerGroupCount = -1;
        }

        /// <summary>
        /// Decides whether the player may enter the arena. The checks run in order and the first
        /// one that fails shows its hint key and returns false: system unlocked, leader present,
        /// not guarding, not following a team, not in water except on the Dungeon map, and in the
        /// ground action state. In water on the Dungeon map still passes only when the action state
        /// is ground.
        /// </summary>
        public static bool IsOpenArena()
        {
            bool nIsOpend = SystemOpen.IsGongNengOpend(SystemOpenID.ArenaMain);
            if (nIsOpend == false)
            {
                return false;
            }

            LeaderSprite nSelfSprite = GameInstance.Game.GameScene.Leader;
            if (nSelfSprite == null)
                return false;

            if (nSelfSprite.IsGuarding)
            {
                Super.HintMainText("ArenaMain_IsGuarding");
                return false;
            }

            if (GameInstance.LocalData.IsFollowTeamRoleIng)
            {
                Super.HintMainText("ArenaMain_IsTeamFollowing");
                return false;
            }

            if (nSelfSprite.IsInWater)
            {
                // 地宫不限制进入河
                if (Global.Data.roleData.MapCode != (int)MapGameType.Dungeon)
                {
                    Super.HintMainText("ArenaMain_IsInWater");
                    return false;
                }
            }

            if (nSelfSprite.RoleAction.ActiveState != GActions.GroundSubState)
            {
                Super.HintMainText("ArenaMain_IsInWaterOrInFlying");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Observer for task completion that re-evaluates the arena red dot.
        /// </summary>
        public void DetectRedDot(EventObject obj)
        {
            ArenaMainModule.DetectionPromoteAwardRedpoint();
        }

        /// <summary>
        /// Closes ArenaMain if it is open on any map change. It then reopens it once when
        /// ExitArenaCopyOpenArenaUI has flagged a departure from the arena, and clears the flag
        /// after that use.
        /// </summary>
        private void OnChangeMap(EventObject obj)
        {
            ArenaMainUIView nArenaMainView = UIViewManager.Instance.GetView((int)UIViewID.ArenaMain) as ArenaMainUIView;
            if (nArenaMainView != null)
            {
                UIViewManager.Instance.CloseWindow((int)UIViewID.ArenaMain);
            }

            if (m_NeedOpenArenaMain)
            {
                UIViewManager.Instance.OpenWindow((int)UIViewID.ArenaMain);
                m_NeedOpenArenaMain = false;
            }
        }

        /// <summary>
        /// Sets the arena red dot and returns whether an arena-specific reason lit it. The
        /// JingJiChangAward dot wins first. A locked system forces the dot off. Otherwise any
        /// league entry whose ID is at or below PromoteId and missing from GotPassAwardList lights
        /// it: PromoteId 3 with claimed ids [1,2] returns true. Without such a reason, the dot
        /// mirrors the SheShouYaoQing dot and the method returns false.
        /// </summary>
        public static bool DetectionPromoteAwardRedpoint()
        {
            if (RedDotModule.Instance.GetRedDotIsActive((int)RedDotId.JingJiChangAward))
            {
                RedDotModule.Instance.SetRedDotActive(RedDotId.JingJiChang, true, false);
                return true;
            }

            // Read before the open check because the fallback branches reuse this state for the
            // arena dot.
            bool nHaveSheShouyaoqingRedDotState = RedDotModule.Instance.GetRedDotIsActive((int)RedDotId.SheShouYaoQing);

            bool nIsOpend = SystemOpen.IsGongNengOpend(SystemOpenID.ArenaMain, false);
            if (nIsOpend == false)
            {
                RedDotModule.Instance.SetRedDotActive(RedDotId.JingJiChang, false, false);
                return false;
            }

            ConfigVO<ArenaLeagueVO>.Instance.GetData(1);

            if (Global.Data.roleData.ArenaServerData == null)
            {
                RedDotModule.Instance.SetRedDotActive(RedDotId.JingJiChang, nHaveSheShouyaoqingRedDotState, false);
                return false;
            }

            Dictionary<int, ArenaLeagueVO>.Enumerator iter = ConfigVO<ArenaLeagueVO>.Instance.GetEnumerator();
            while (iter.MoveNext())
            {
                if (Global.Data.roleData.ArenaServerData.PromoteId >= iter.Current.Value.ID)
                {
                    if (Global.Data.roleData.ArenaServerData.GotPassAwardList == null || Global.Data.roleData.ArenaServerData.GotPassAwardList.Count == 0
                        || !Global.Data.roleData.ArenaServerData.GotPassAwardList.Contains(iter.Current.Value.ID))
                    {
                        RedDotModule.Instance.SetRedDotActive(RedDotId.JingJiChang, true, false);
                        return true;
                    }
                }
            }
            iter.Dispose();
            RedDotModule.Instance.SetRedDotActive(RedDotId.JingJiChang, nHaveSheShouyaoqingRedDotState, false);
            return false;
        }

        #region   战斗报告
        /// <summary>
        /// Null until the first successful report reply, which replaces the list wholesale.
        /// </summary>
        public List<ArenaBattlefieldReportData> ListForBattlefieldReport = null;

        /// <summary>
        /// Called by the report handler after ListForBattlefieldReport is replaced, when set.
        /// </summary>
        public System.Action RefreshBattlefieldReportDatas_Dgt;
        #endregion


        #region   竞技场各界面数据
        /// <summary>
        /// Called by ArenaDetail_DownMsg after ArenaMainData and the shown group are updated.
        /// </summary>
        public Action RefreshArenaMainData_Dgt;

        /// <summary>
        /// Called both when a cached list is reshuffled locally and when the server sends a new
        /// list.
        /// </summary>
        public Action RefreshChallengedPlayerList_Dgt;

        public Action RefreshChallengedNpcData_Dgt;

        /// <summary>
        /// The full NPC reply from RequestPromoteChallengedNPCList_DownMsg, kept whole.
        /// </summary>
        public JingJiChangPassChallengeInfoRsp BeChallengedNpcDatas;

        /// <summary>
        /// Receives an award id from the pass award reply and PassLevel from the arena award reply.
        /// </summary>
        public Action<int> RefreshGetAwardResult_Dgt;

        /// <summary>
        /// Opponent data from the VS show reply.
        /// </summary>
        public PlayerJingJiMiniData BeChallengedPlayerData;

        /// <summary>
        /// Dummy sprite id from the VS reply, used after a win to find and destroy the opponent
        /// sprite.
        /// </summary>
        public long BeChallengedSpriteId = 0;

        public Action RefreshVSPlayerInfo_Dgt;

        /// <summary>
        /// Last battle result, stored before the win or loss branch runs.
        /// </summary>
        public JingJiChangBattleResultRsp BattleResultData;

        /// <summary>
        /// Receives the server's FightTicks when the fight phase starts.
        /// </summary>
        public Action<long> StartArenaBattleCountDown_Dgt;

        /// <summary>
        /// Set true by ResponseBattleResult_DownMsg whatever the reply state. No code in this class
        /// sets it back to false.
        /// </summary>
        public static bool ArenaIsSettleAccounts = false;
        #endregion

        /// <summary>
        /// Set by ExitArenaCopyOpenArenaUI when leaving the arena, then used and cleared by
        /// OnChangeMap.
        /// </summary>
        public static bool m_NeedOpenArenaMain = false;

        public Action RefreshBeChallengedBuff_Dgt;

        public const int RankingSpecial_ArenaMain = 100000000;

        /// <summary>
        /// The ArenaMain system-open id as a plain int.
        /// </summary>
        public const int ArenaMainSystemId = (int)SystemOpenID.ArenaMain;

        /// <summary>
        /// Static switch that IsShowArenaLog combines with the arena map check.
        /// </summary>
        public static bool ShowArenaLog = false;

        /// <summary>
        /// Compared against BattleResultData.Result. EFailed takes the implicit value 2.
        /// </summary>
        public enum EBattleResult
        {
            /// <summary>
            /// 战斗胜利
            /// </summary>
            ESuccessful = 1,
            /// <summary>
            /// 战斗失败
            /// </summary>
            EFailed
        }

        public ArenaMainModule()
        {
        }
    }
}
