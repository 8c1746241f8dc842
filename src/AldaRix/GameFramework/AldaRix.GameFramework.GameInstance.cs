/*
 * Turns player and login actions into requests for the game server, through one shared
 * GameInstance reached by the static Game property, next to a static ClientGameData reached by
 * LocalData. Nearly every method follows the same path: return early unless Global.Data.PlayGame
 * is set (or, for login steps, unless the connection is up), fill a request object with
 * Global.Data.RoleID and the arguments, serialize it, wrap it with TCPOutPacket.MakeTCPOutPacket
 * using the client's OutPacketPool and a TCPGameServerCmds code, and pass it to SendData.
 * Serialization varies by request: DataHelper.ObjectToBytes, DataHelperEx.ObjectToBytes, the
 * request's own toBytes, or a colon-separated string from TMTools.GetStringWithSplitStr. Movement
 * and flight requests reuse packet objects held in fields, and SpriteEnterFuBen keeps a timestamp
 * to throttle repeated entry. No server reply is handled here; the methods only send.
 */
using System;
using System.Collections.Generic;
using Server.Data;
using AldaRix.GameCore;
using AldaRix.GameLogic;
using AldaRix.GameData;
using AldaRix.Network;
using ZalbeRia;
using System.Linq;
using Server.Tools;
using AldaRix.Grid;
using AldaRix.SDKManagement;

namespace AldaRix.GameFramework
{
    public class GameInstance
    {
        /// <summary>
        /// The field is public and assignable, so ResetGameInstance swaps in a fresh object that
        /// every later Game call returns; any reference captured earlier still points at the old
        /// instance with its old play zone, reused packets and EnterFubenTime.
        /// </summary>
        public static GameInstance mGameInstance = new GameInstance();
        public static GameInstance Game
        {
            get { return mGameInstance; }
        }

        /// <summary>
        /// Read through LocalData; in this class only SpriteGotToMap and SpriteRunNPCScript use it.
        /// </summary>
        public static ClientGameData mGameData = new ClientGameData();
        public static ClientGameData LocalData
        {
            get { return GameInstance.mGameData; }
        }

        /// <summary>
        /// Replaces the whole static object, so values such as IsOnClickTaskView and AutoFightData
        /// start again from whatever a new ClientGameData holds, and code that kept the old
        /// reference keeps the old values.
        /// </summary>
        public static void ResetLocalData()
        {
            mGameData = new ClientGameData();
        }

        public static void ResetGameInstance()
        {
            mGameInstance = new GameInstance();
        }

        /// <summary>
        /// Returned by the GameClient getter when GameConnectionManager has no client, so code
        /// using that getter always has an object on which to call SendData and OutPacketPool.
        /// </summary>
        private TCPClient NullClient = new TCPClient(true);
        public TCPClient GameClient
        {
            get
            {
                // The manager's client is read on every access, so a connection created or dropped
                // later is picked up without resetting this instance. SendDeviceReport and
                // TimeSynchronizationByClient read GameConnectionManager.GameClient directly and
                // so bypass this fallback.
                return GameConnectionManager.GameClient == null ? NullClient : GameConnectionManager.GameClient;
            }
        }

        /// <summary>
        /// The GameScene and GameUI properties below forward to this object, so replacing this
        /// public field also changes what they return.
        /// </summary>
        public GamePlayZone mGamePlayState = new GamePlayZone();
        public GamePlayZone PlayZone
        {
            get { return mGamePlayState; }
        }

        public GameScene GameScene
        {
            get
            {
                return mGamePlayState.GameScene;
            }
        }

        public GameUI GameUI
        {
            get
            {
                return mGamePlayState.GameUI;
            }
        }

        /// <summary>
        /// Builds and sends the CMD_INIT_GAME request and returns true on every path, so the result
        /// says nothing about the server's answer. The request carries the platform user id, a
        /// combined role, version and token string, hardware info, the map entries whose resource
        /// packs are still missing, charge info, a device identifier and a VIP start-up flag.
        /// </summary>
        public bool InitPlayGame()
        {
            UpdateGameModule gameModule = ModuleManager.Instance.GetUILogic<UpdateGameModule>();

            InitGameReq pck = new InitGameReq();
            pck.userId = GameLoginManager.Contex.PlatformUID;

            // Three values joined with '|'; for example role id 1001, version "1.2.0" and token
            // "abc" give "1001|1.2.0|abc".
            pck.strValue = Global.Data.RoleID + "|" + ZalbeRia.Application.AppVersion + "|" + GameLoginManager.Contex.SDKToken;
            // GetSystermInfo is called with 0 here, the same argument SendDeviceReport passes for
            // its init-game report.
            pck.hid = SDKManagement.MSDKHub.GetSystermInfo(0);

            // Without a RemoteResourceManager the scan is skipped and listNotDownload goes out as
            // the request constructed it.
            if (RemoteResourceManager.Instance != null)
            {
                Dictionary<int, SettingMapVO> dataDict = FlatBufferVO<SettingMapVO>.Instance.GetData("");
                foreach(SettingMapVO vo in dataDict.Values){
                    // Entries with an empty PakPartID or "-1" have no pack to check and are
                    // skipped; any other entry whose pack HasDownloaded reports as missing
                    // contributes its map ID, so an entry with PakPartID "7" not yet downloaded
                    // adds vo.ID to the list.
                    if (vo != null && vo.PakPartID != "" && vo.PakPartID != "-1")
                    {
                        if (!RemoteResourceManager.Instance.HasDownloaded(vo.PakPartID))
                        {
                            pck.listNotDownload.Add(vo.ID);
                        }
                    }
                }
            }

            // The same charge block that SendTencentChargeInfo and UpdateTencentChargeInfo send is
            // embedded in the init request.
            pck.tencentChargeData = GetBaseTencentChargeInfo();

            pck.imeiOrIdfaCode = SystemInfo.GetDeviceIndentifier();
            // IsNullOrEmpty treats both null and "" as missing, so either one triggers the OAID
            // lookup.
            if (string.IsNullOrEmpty(pck.imeiOrIdfaCode))
            {
                //取不到就去取OAID
                pck.imeiOrIdfaCode = SDKInterface.Instance.GetOAID();
            }

            // TequanValue mirrors IsStartUpVIP as 1 or 0.
            if (MSDKHub.Instance.IsStartUpVIP)
            {
                pck.TequanValue = 1;
            }
            else
            {
                pck.TequanValue = 0;
            }

            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<InitGameReq>(pck);
            // Game.GameClient and this.GameClient read the same GameConnectionManager client; they
            // differ only in which instance's NullClient comes back when there is none.
            TCPOutPacket initGameCmd = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool, bytes, 0, bytes.Length, (int)TCPGameServerCmds.CMD_INIT_GAME);
            Game.GameClient.SendData(initGameCmd);
            ZalbeRia.Debug.Log("send CMD_INIT_GAME : " + pck.userId + " : " + pck.hid, false, false);

            return true;
        }

        /*
         * Description : 请求开始游戏
         */
        public void StartPlayGame()
        {
            //<!-- 上报未下载的资源列表 begin -->
            SendUndownloadedResList();
            //<!-- 上报未下载的资源列表 end -->

            YueLiEntranceModule.IsPreviewScene = false;            
            // The lines above run before this check, so the undownloaded-resource report is
            // attempted and IsPreviewScene is cleared even when the state is not Connected; only
            // the CMD_PLAY_GAME request itself is skipped.
            if (GameConnectionManager.State != GameConnectionState.Connected) return;
            CSPlayGameReq pck = new CSPlayGameReq();
            pck.roleId = Global.Data.RoleID;
            // clientTime is the Ticks value from TimeManager.GetCorrectDateTime, while the
            // movement methods send TimeManager.GetCorrectLocalTime values instead.
            pck.clientTime = TimeManager.GetCorrectDateTime().Ticks;

            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<CSPlayGameReq>(pck);
            TCPOutPacket playGameDataPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_PLAY_GAME);

            Game.GameClient.SendData(playGameDataPack);
        }

        /// <summary>
        /// 发送机型
        /// </summary>
        /// <param name="nType"> 0 初始化游戏  1 创建角色</param>
        public void SendDeviceReport(int nType)
        {
            TCPOutPacket report = null;

            // nType picks the request type, the command and the argument passed to GetSystermInfo:
            // 0 sends a CSReportInitGame on CMD_SPR_REPORT_INITGAME and 1 a ReportCreateRole on
            // CMD_SPR_REPORT_CREATEROLE, each with the platform user id and role id. Both use
            // GameConnectionManager.GameClient directly, not the GameClient getter with its
            // fallback.
            if (nType == 0)
            {
                CSReportInitGame pck = new CSReportInitGame();
                pck.userId = GameLoginManager.Contex.PlatformUID;
                pck.roleId = Global.Data.RoleID;
                pck.strReport = MSDKHub.GetSystermInfo(nType);
                byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<CSReportInitGame>(pck);
                report = TCPOutPacket.MakeTCPOutPacket(GameConnectionManager.GameClient.OutPacketPool, bytes, 0, bytes.Length, (int)TCPGameServerCmds.CMD_SPR_REPORT_INITGAME);
                
            }
            else if (nType == 1)
            {
                ReportCreateRole pck = new ReportCreateRole();
                pck.userId = GameLoginManager.Contex.PlatformUID;
                pck.roleId = Global.Data.RoleID;
                pck.strReport = MSDKHub.GetSystermInfo(nType);
                byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<ReportCreateRole>(pck);
                report = TCPOutPacket.MakeTCPOutPacket(GameConnectionManager.GameClient.OutPacketPool, bytes, 0, bytes.Length, (int)TCPGameServerCmds.CMD_SPR_REPORT_CREATEROLE);
            }
            GameConnectionManager.GameClient.SendData(report);
        }


        /// <summary>
        /// During role selection (bIsSelectRole true) only a live connection is required, because
        /// play has not started; otherwise the request needs PlayGame and ignores the connection
        /// state.
        /// </summary>
        public void SpriteGetUsingGoodsDataList(long roleID, AskRoleSelect AskPart, int serverId = 0, bool bIsSelectRole = false)
        {
            if (bIsSelectRole && GameConnectionManager.State != GameConnectionState.Connected) return;
            if (bIsSelectRole == false && Global.Data.PlayGame == false) return;

            string cmdData = "";
            // Role id, the AskRoleSelect value as an int and the server id are joined with the ":"
            // separator into a text command, sent with the string overload of MakeTCPOutPacket.
            cmdData = TMTools.GetStringWithSplitStr(":", new object[] { roleID, (int)AskPart, serverId });
            
            if (GameClient != null)
            {
                GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool, cmdData, (int)TCPGameServerCmds.CMD_SPR_GETROLEUSINGGOODSDATALIST));
            }
        }
        /// <summary>
        /// Sends the local clock (MyDateTime.Now ticks) on CMD_SYNC_TIME without any PlayGame or
        /// connection check, then reports the client version. TimeSynchronizationByClient differs
        /// in its Connected check, its command and in not calling SendVersion.
        /// </summary>
        public void TimeSynchronization()
        {
            SyncTimeReq pck = new SyncTimeReq();
            pck.roleId = Global.Data.RoleID;
            pck.ticks = MyDateTime.Now().Ticks;

            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<SyncTimeReq>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SYNC_TIME);

            Game.GameClient.SendData(msgPack);
            ZalbeRia.Debug.Log("发送CMD_SYNC_TIME :" + pck.roleId + " " + pck.ticks, false, false);


            SendVersion();
        }

        public void SendVersion()
        {
            // The module and method are named by strings and looked up at run time, so a rename of
            // AldaRix.GameLogic.OnLineUpdateModule or its SendVersion method has to be mirrored
            // here; the compiler will not catch a mismatch.
            HotfixGameInterface.InvokeModuleMethod("AldaRix.GameLogic.OnLineUpdateModule", "SendVersion");
        }

        /// <summary>
        /// Reports every task still in the downloader's queue, one name per task formed as RawName
        /// plus ".pak", so RawName "scene_3" gives "scene_3.pak". An empty queue still sends the
        /// request with an empty unfinish list. Logging happens only while DebugFileTool.IsOpen.
        /// </summary>
        public void SendUndownloadedResList()
        {
            CSReportMapResource pck = new CSReportMapResource();
            List<TMCDNTaskInfo> list = RemoteResourceManager.Instance.DownloadingTasksReadOnly;

            if (DebugFileTool.IsOpen)
            {
                ZalbeRia.Debug.Log("[GameUpdate] 上报未下载的资源列表 count:" + list.Count, false, false);
            }
                
            for (int i = 0; i < list.Count; i++)
            {
                TMCDNTaskInfo t = list[i];
                string strName = t.resInfo.RawName + ".pak";
                pck.unfinish.Add(strName);

                if (DebugFileTool.IsOpen)
                {
                    ZalbeRia.Debug.Log("[GameUpdate] 上报未下载的资源列表 name:" + strName + " i:" + i, false, false);
                }
            }

            // Serialized with DataHelperEx, as are SpriteSceneAction, SendSpriteDoTask,
            // RequesrCMD_GOODSDATA_IDENTIFY and CheckInputIsOk; the other requests here use
            // DataHelper or their own toBytes.
            var bytes =  DataHelperEx.ObjectToBytes<CSReportMapResource>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(
                Game.GameClient.OutPacketPool, 
                bytes, 
                0, 
                bytes.Length,
                (int)TCPGameServerCmds.CMD_REPORT_MAP_RESOURCES);

            Game.GameClient.SendData(msgPack);
            
        }

        /// <summary>
        /// Sends the local role id together with otherRoleID on CMD_SPR_LOADALREADY.
        /// </summary>
        public void SpriteLoadAlready(long otherRoleID)
        {
            if (Global.Data.PlayGame == false) return;
            LoadAlreadyDataReq pck = new LoadAlreadyDataReq();
            pck.RoleID = Global.Data.RoleID;
            pck.otherRoleID = otherRoleID;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<LoadAlreadyDataReq>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_LOADALREADY);

            Game.GameClient.SendData(msgPack);
        }

        /// <summary>
        /// One packet object reused by every SpriteMoveTo call instead of one per move; each field
        /// the method fills is overwritten on every call before serializing, so values from one
        /// move do not carry into the next.
        /// </summary>
        private CSSpriteMoveData movePack = new CSSpriteMoveData();
        /// <summary>
        /// Sends CMD_SPR_MOVE from one grid cell to another on the current map, with action 1 and
        /// extAction 0 unless given, and an optional path list.
        /// </summary>
        public void SpriteMoveTo(AldaRix.Grid.Point from, AldaRix.Grid.Point to, int action = 1, int extAction = 0, List<int> path = null)
        {
            if (Global.Data.PlayGame == false) return;
            movePack.roleID = Global.Data.RoleID;
            movePack.mapCode = Global.Data.roleData.MapCode;
            movePack.action = action;
            movePack.toX = to.X;
            movePack.toY = to.Y;
            movePack.extAction = extAction;
            movePack.fromX = from.X;
            movePack.fromY = from.Y;

            // When the leader is already moving and LeaderSprite.LastMoveTime is positive, the
            // request carries that stored time, so repeated move requests during one movement
            // share it while it is unchanged; otherwise the current corrected local time is used.
            // SpriteMoveEnd and SpriteAttack apply the same rule.
            if (GameScene.Leader.IsMoving && LeaderSprite.LastMoveTime > 0)
                movePack.startMoveTicks = LeaderSprite.LastMoveTime;
            else
                movePack.startMoveTicks = TimeManager.GetCorrectLocalTime();

          


            movePack.pathString = path;// 不定长所以最后加
            byte[] bytes = movePack.toBytes();
            // Cleared right after serializing so the shared packet does not hold on to the
            // caller's list between calls.
            movePack.pathString = null;

            GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_MOVE));

            // Only CMD_SPR_MOVE and CMD_SPR_ACTTION are passed to TCPPing.RecordSendCmd in this
            // class.
            TCPPing.RecordSendCmd((int)TCPGameServerCmds.CMD_SPR_MOVE);
        }

        private SCMoveEnd moveEndPack = new SCMoveEnd();
        /// <summary>
        /// Sends CMD_SPR_MOVEEND with the final grid cell and facing; the facing is the rotation's
        /// Euler z value truncated to an int, so 89.7 becomes 89, and broadcast goes out as 1 or 0.
        /// </summary>
        public void SpriteMoveEnd(AldaRix.Grid.Point to, Quaternion rotation, bool broadcast)
        {
            if (Global.Data.PlayGame == false) return;
            moveEndPack.RoleID = Global.Data.RoleID;
            moveEndPack.MapCode = Global.Data.roleData.MapCode;
            moveEndPack.ToMapX = to.X;
            moveEndPack.ToMapY = to.Y;
            moveEndPack.ToDiection = (int)rotation.eulerAngles.z;

            if (GameScene.Leader.IsMoving && LeaderSprite.LastMoveTime > 0)
                moveEndPack.clientTicks = LeaderSprite.LastMoveTime;
            else
                moveEndPack.clientTicks = TimeManager.GetCorrectLocalTime();

            moveEndPack.NeedBroadcast = broadcast == true ? 1 : 0;

            byte[] bytes = moveEndPack.toBytes();
            GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool, bytes, 0, bytes.Length, (int)TCPGameServerCmds.CMD_SPR_MOVEEND));
        }

        /// <summary>
        /// Text command of role id and the caller's index, colon-separated, on CMD_SPR_STOPMOVE.
        /// </summary>
        public void SpriteStopMove(int index)
        {
            if (Global.Data.PlayGame == false) return;
            string cmdData = "";
            cmdData = TMTools.GetStringWithSplitStr(":", new object[] { Global.Data.RoleID, index });
            GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool, cmdData, (int)TCPGameServerCmds.CMD_SPR_STOPMOVE));
        }

        /// <summary>
        /// Sends the target cell and yAngle with the role id on CMD_SPR_CHANGEANGLE, serialized by
        /// DataHelper.
        /// </summary>
        public void SpriteChangeAngleCmd(int targetX, int targetY, int yAngle)
        {
            if (Global.Data.PlayGame == false) return;
            ChangeAngleReq pck = new ChangeAngleReq();
            pck.roleId = Global.Data.RoleID;
            pck.x          = targetX;
            pck.y          = targetY;
            pck.yAngle     = yAngle;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<ChangeAngleReq>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_CHANGEANGLE);

            Game.GameClient.SendData(msgPack);
        }

        /// <summary>
        /// Reused like movePack; SpriteSetFlyState overwrites each of its fields per call and sends
        /// the FlyState as an int and isRealFly as 1 or 0.
        /// </summary>
        private SpriteFlyStateData flyStatePack = new SpriteFlyStateData();
        //飞行状态...
        public void SpriteSetFlyState(FlyState state, ZalbeRia.Vector3Int position, bool isRealFly = true)
        {
            //若未开始游戏..
            if (Global.Data.PlayGame == false) return;
            flyStatePack.roleID = Global.Data.RoleID;
            flyStatePack.mapCode = Global.Data.roleData.MapCode;
            //从? 到?
            flyStatePack.posX = position.x;
            flyStatePack.posY = position.y;
            flyStatePack.posZ = position.z;
            //飞行状态类型
            flyStatePack.flyState = (int)state;

            //是否真飞
            flyStatePack.realFly = isRealFly? 1: 0;

            //发送的序列包
            byte[] bytes = flyStatePack.toBytes();
            GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool,
               bytes, 0,
               bytes.Length, (int)TCPGameServerCmds.CMD_SPR_FLY_STATE));
        }

        /// <summary>
        /// Reused by SpriteFly; position and velocity arrive as integer vectors and are copied
        /// component by component, with extraPara 0 unless given.
        /// </summary>
        private SpriteFlyData flyDataPack = new SpriteFlyData();
        public void SpriteFly(ZalbeRia.Vector3Int worldPos, ZalbeRia.Vector3Int velocity, int extraPara = 0)
        {
            //若未开始游戏..
            if (Global.Data.PlayGame == false) return;
            flyDataPack.roleID = Global.Data.RoleID;
            flyDataPack.mapCode = Global.Data.roleData.MapCode;
            //从? 到?
            flyDataPack.posX = worldPos.x;
            flyDataPack.posY = worldPos.y;
            flyDataPack.posZ = worldPos.z;
            //速度
            flyDataPack.velocityX = velocity.x;
            flyDataPack.velocityY = velocity.y;
            flyDataPack.velocityZ = velocity.z;
            flyDataPack.extraPara = extraPara;

            //发送的序列包
            byte[] bytes = flyDataPack.toBytes();
            GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_FLY));
        }

  
        public void PetSpriteLand(ZalbeRia.Vector3 curWorldPos)
        {
            if (Global.Data.PlayGame == false)
            {
                return;
            }

        }

        /// <summary>
        /// Sends only the role id and the task id, as mainTaskID, on CMD_TASK_SIMILATE_FLY.
        /// </summary>
        public void SpriteFlyTask(int taskId)
        {
            if (Global.Data.PlayGame == false) return;

            CSTaskFlySimilate pck = new CSTaskFlySimilate();
            pck.roleID = Global.Data.RoleID;
            pck.mainTaskID = taskId;

            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<CSTaskFlySimilate>(pck);

            //发送的序列包
            GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_TASK_SIMILATE_FLY));
        }


        public void SpriteRemoveBuff(int buffId)
        {
			// A buff id of zero or below is dropped without sending; SpriteAddBianShenBuff applies
			// the same rule.
			if(Global.Data.PlayGame == false || buffId <= 0) return;
            BuffRemoveReq pck = new BuffRemoveReq();
            pck.roleId = Global.Data.RoleID;
            pck.buffId = buffId;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<BuffRemoveReq>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_BUFF_REMOVE);

            Game.GameClient.SendData(msgPack);
        }

        public void SpriteAddBianShenBuff(int buffId)
        {
            if (Global.Data.PlayGame == false || buffId <= 0) return;

            CSSchoolUpAddBuffReq pck = new CSSchoolUpAddBuffReq();
            pck.roleId = Global.Data.RoleID;
            pck.buffID = buffId;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<CSSchoolUpAddBuffReq>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_SCHOOLUP_ADDBUFF_INSCHOOLUPCOPYMAP);

            Game.GameClient.SendData(msgPack);
        }

        /// <summary>
        /// The caller's state is passed through unchanged as runState on CMD_SPR_SAFE_AREA_RUN.
        /// </summary>
        public void SpriteInRunSafeRegion(int state)
        {
            if (Global.Data.PlayGame == false) return;

            CSSafeAreaRunReq pck = new CSSafeAreaRunReq();
            pck.roleId = Global.Data.RoleID;
            pck.runState = state;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<CSSafeAreaRunReq>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_SAFE_AREA_RUN);

            Game.GameClient.SendData(msgPack);
        }


        /// <summary>
        /// Builds a new SpriteActionData per call, stamped with the current corrected local time
        /// and, unlike SpriteMoveTo, never with the leader's LastMoveTime. The direction is cast to
        /// int, truncating toward zero, so 45.9 becomes 45 and -0.5 becomes 0. moveTo falls back to
        /// default(Point) when omitted.
        /// </summary>
        public void SpriteAction(double direction, int action, AldaRix.Grid.Point to, AldaRix.Grid.Point targetPos, int yAngle, AldaRix.Grid.Point moveTo = default(AldaRix.Grid.Point))
        {
            if (Global.Data.PlayGame == false) return;
            SpriteActionData pck = new SpriteActionData();
            pck.roleID = Global.Data.RoleID;
            pck.mapCode = Global.Data.roleData.MapCode;
            pck.direction = (int)direction;
            pck.action = action;
            pck.toX = to.X;
            pck.toY = to.Y;
            pck.targetX = targetPos.X;
            pck.targetY = targetPos.Y;
            pck.yAngle = yAngle;
            pck.moveToX = moveTo.X;
            pck.moveToY = moveTo.Y;
            pck.clientTicks = TimeManager.GetCorrectLocalTime();

            byte[] bytes = pck.toBytes();
            GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_ACTTION));

            TCPPing.RecordSendCmd((int)TCPGameServerCmds.CMD_SPR_ACTTION);
        }



        /// <summary>
        /// Same fields as SpriteAction plus targetID, but with no client timestamp and no TCPPing
        /// record; it is serialized with DataHelperEx, sent on CMD_SPR_START_SCENE_ACTION, and
        /// moveTo has no default here.
        /// </summary>
        public void SpriteSceneAction(double direction, int action, AldaRix.Grid.Point to, AldaRix.Grid.Point targetPos, int yAngle, AldaRix.Grid.Point moveTo, long targetID)
        {
            if (Global.Data.PlayGame == false) return;
            SpriteSceneActionData pck = new SpriteSceneActionData();
            pck.roleID = Global.Data.RoleID;
            pck.mapCode = Global.Data.roleData.MapCode;
            pck.direction = (int)direction;
            pck.action = action;
            pck.toX = to.X;
            pck.toY = to.Y;
            pck.targetX = targetPos.X;
            pck.targetY = targetPos.Y;
            pck.yAngle = yAngle;
            pck.moveToX = moveTo.X;
            pck.moveToY = moveTo.Y;
            pck.targetID = targetID;

            byte[] bytes = DataHelperEx.ObjectToBytes( pck);
            GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_START_SCENE_ACTION));
        }



        /// <summary>
        /// Sends CMD_SPR_ATTACK_MU3 with the own cell, the target id and position, an optional
        /// forward vector and the skill code, then raises EventType.SkillAttack with magicCode
        /// through UIEventCenter straight after the send, without waiting for any reply.
        /// </summary>
        public void SpriteAttack(AldaRix.Grid.Point selfPos, long enemy, ZalbeRia.Vector3Int enemyPos, int magicCode, AldaRix.Grid.Point forward = default(AldaRix.Grid.Point))
        {
            if (Global.Data.PlayGame == false) return;
            SpriteAttackData attackDataPack = new SpriteAttackData();
            attackDataPack.roleID = Global.Data.RoleID;
            attackDataPack.mapCode = Global.Data.roleData.MapCode;
            attackDataPack.roleX = selfPos.X;
            attackDataPack.roleY = selfPos.Y;
            attackDataPack.enemy = enemy;
            attackDataPack.enemyX = enemyPos.x;
            attackDataPack.enemyY = enemyPos.y;
            attackDataPack.enemyZ = enemyPos.z;
            attackDataPack.forwardX = forward.X;
            attackDataPack.forwardY = forward.Y;
            attackDataPack.magicCode = magicCode;

            if (GameScene.Leader.IsMoving && LeaderSprite.LastMoveTime > 0)
                attackDataPack.clientTicks = LeaderSprite.LastMoveTime;
            else
                attackDataPack.clientTicks  = TimeManager.GetCorrectLocalTime();

            byte[] bytes = attackDataPack.toBytes();
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_ATTACK_MU3);

            GameClient.SendData(msgPack);

            UIEventCenter.Instance.Execute(EventType.SkillAttack, new object[] { magicCode });

        }

        /// <summary>
        /// Sends target and skill ids on CMD_SPR_TUJING_ACTION; no position or timestamp is
        /// included.
        /// </summary>
        public void SpriteTuJingAttack(long targetId, int skillId)
        {
            if (Global.Data.PlayGame == false) return;

            SpriteTuJingAction pck = new SpriteTuJingAction();
            pck.roleID = Global.Data.RoleID;
            pck.targetID = targetId;
            pck.skillID = skillId;

            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_TUJING_ACTION);

            GameClient.SendData(msgPack);
        }

        /// <summary>
        /// Variant of TimeSynchronization that is skipped unless the connection state is Connected,
        /// sends the same SyncTimeReq on CMD_SYNC_TIME_BY_CLIENT through
        /// GameConnectionManager.GameClient, and does not report the version.
        /// </summary>
        public void TimeSynchronizationByClient()
        {
            if (GameConnectionManager.State != GameConnectionState.Connected) return;
            SyncTimeReq pck = new SyncTimeReq();
            pck.roleId = Global.Data.RoleID;
            pck.ticks = MyDateTime.Now().Ticks;

            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<SyncTimeReq>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(GameConnectionManager.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SYNC_TIME_BY_CLIENT);

            GameConnectionManager.GameClient.SendData(msgPack);
        }

        /// <summary>
        /// The PlayGame check runs first, then Super.IsLimitLoadMap on the destination; either one
        /// stops the request. BirthPoint -1 and instance 0 are sent when the caller gives none.
        /// </summary>
        public void SpriteMapConversion(int teleportID, int toMapCode, int toMapX, int toMapY, int toDiection, int BirthPoint = -1, int toMapInstID = 0)
        {
            if (Global.Data.PlayGame == false) return;

            //过滤掉不允许加载的地图
            if (Super.IsLimitLoadMap(toMapCode))
                return;

            SCMapChange pck = new SCMapChange();
            pck.RoleID = Global.Data.RoleID;
            pck.TeleportID = teleportID;
            pck.NewMapCode = toMapCode;
            pck.ToNewMapX = toMapX;
            pck.ToNewMapY = toMapY;
            pck.ToNewDiection = toDiection;
            pck.SelectBirthPoint = BirthPoint;
            pck.NewMapInstID = toMapInstID;
            // Set as soon as the request is built and before it is sent; nothing in this class
            // clears it.
            GameScene.LeaderTeleporting = true;
            byte[] bytes = pck.toBytes();
            GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_MAPCHANGE));
        }



        /// <summary>
        /// The hidden-task filter only runs for positive ids; an id of zero or less, or one with no
        /// TaskVO entry, is sent as given together with the NPC id.
        /// </summary>
        public void SpriteNewTask(long npcRoleID, int taskID)
        {
            if (Global.Data.PlayGame == false) return;

            if(taskID>0)
            {
                TaskVO task = FlatBufferVO<TaskVO>.Instance.GetData(taskID);
                if (task != null && task.IsHideTask())
                {
                    //屏蔽任务
                    return;
                }
            }

            CSNewTaskReq pck = new CSNewTaskReq();
            pck.roleID = Global.Data.RoleID;
            pck.npcID = npcRoleID;
            pck.taskID = taskID;

            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<CSNewTaskReq>(pck);
            TCPOutPacket taskDataPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_NEWTASK);

            Game.GameClient.SendData(taskDataPack);
        }

        /// <summary>
        /// Applies the same hidden-task filter as SpriteNewTask, logs tasks of TaskClass 6 at error
        /// level with their IsTransmitTask result, then hands off to SendSpriteDoTask; the log does
        /// not stop the send.
        /// </summary>
        public void SpriteDoTask(int taskID)
        {
            if (Global.Data.PlayGame == false) return;

            if(taskID>0)
            {
                TaskVO task = FlatBufferVO<TaskVO>.Instance.GetData(taskID);
                if (task != null && task.IsHideTask())
                {
                    //屏蔽任务
                    return;
                }

                if (task!=null && task.TaskClass == 6)
                {
                    ZalbeRia.Debug.LogError("-SpriteDoTask send-声望任务-----age100任务-taskID:"+ taskID + " IsTransmitTask:" + task.IsTransmitTask(), false, false);
                }

            }

            SendSpriteDoTask(taskID);
        }

        /// <summary>
        /// Sends only the task id on CMD_TASK_START_DO, without the role id. It repeats the
        /// PlayGame check but skips the hidden-task filter, so callers that come here directly are
        /// not filtered.
        /// </summary>
        public void SendSpriteDoTask(int taskID)
        {
            if (Global.Data.PlayGame == false) return;

            CSTaskStartDo pck = new CSTaskStartDo();
            pck.taskId = taskID;
            byte[] cmdToBytes = DataHelperEx.ObjectToBytes<CSTaskStartDo>(pck);
            GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool, cmdToBytes, 0, cmdToBytes.Length, (int)TCPGameServerCmds.CMD_TASK_START_DO));
        }

        // <!-- 玩家点击NPC增加extId参数-->
        public void SpriteClickOnNPC(int mapCode, long roleID,int extensionID,int taskID)
        {
            // roleID is sent as NpcId and extensionID as ExtId; the map code comes from the
            // caller, not from Global.Data.roleData.
            if (Global.Data.PlayGame == false) return;

            CS_ClickOn pck = new CS_ClickOn();
            pck.RoleId = Global.Data.RoleID;
            pck.MapCode = mapCode;
            pck.NpcId = roleID;
            // <!-- 传入NPC Table的nExId-->
            pck.ExtId = extensionID;
            pck.TaskId = taskID;
            byte[] bytes = pck.toBytes();
            GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool,
                bytes,
                0,
                bytes.Length,
                (int)TCPGameServerCmds.CMD_SPR_CLICKON));
        }


        //与Npc交互(nExId = npcTalk表的ID)
        //option : InteractOption.Selected. InteractOption.Closed.
        public void SpriteInteractNpc(long roleID, int npcExID, int option)
        {
            // roleId is the caller's argument rather than Global.Data.RoleID, and option is logged
            // as its InteractOption name before the send.
            if (Global.Data.PlayGame == false)
                return;

            ZalbeRia.Debug.LogWarning("SpriteInteractNpc  : " + npcExID + " | " + (InteractOption)option, false);
            SyncNpcTalkReq pck = new SyncNpcTalkReq();
            pck.roleId = roleID;
            pck.NpcID = npcExID;
            pck.Option = option;

            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<SyncNpcTalkReq>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_SYNC_NPC_TALK);

            Game.GameClient.SendData(msgPack);
        }

        /// <summary>
        /// Sends nothing itself: it only notifies team members through
        /// WolfSoulForttHotfixGameInterface when npcExID is one of that interface's NPCs, the local
        /// player has a team and leads it, and the team target's group is 121. Both branches test
        /// the same four conditions.
        /// </summary>
        public void OnNpcDialogOpenedOrClose(int npcExID, int option)
        {
            // The forwarded option is the other value: Closed is passed on as Selected, and any
            // other option is passed on as Closed.
            if (option == (int)InteractOption.Closed)
            {
                // 狼魂要塞
                if (WolfSoulForttHotfixGameInterface.IsWolfSoulFortNpc(npcExID) && 
                    TeamHotfixGameInterface.IsHasTeam() && TeamHotfixGameInterface.IsMeLeader() &&
                    TeamTargetListVO.GetGroupByType(TeamHotfixGameInterface.GetCurTeamTarget()) == 121)
                {
                    WolfSoulForttHotfixGameInterface.NotifyTeamMember(npcExID, (int)InteractOption.Selected);
                }
            }
            else
            {
                // 狼魂要塞
                if (WolfSoulForttHotfixGameInterface.IsWolfSoulFortNpc(npcExID) && 
                    TeamHotfixGameInterface.IsHasTeam() && TeamHotfixGameInterface.IsMeLeader() &&
                    TeamTargetListVO.GetGroupByType(TeamHotfixGameInterface.GetCurTeamTarget()) == 121)
                {
                    WolfSoulForttHotfixGameInterface.NotifyTeamMember(npcExID, (int)InteractOption.Closed);
                }
            }
        }

        /// <summary>
        /// The request holds the task id and buff id only, with no role id, while
        /// SpriteTaskRemoveSpeed sends role id and buff id; both log their ids as warnings first.
        /// </summary>
        public void SpriteTaskAddSpeed(int taskID, int buffID)
        {
            if (Global.Data.PlayGame == false) return;

            ZalbeRia.Debug.LogWarning("加速SpriteTaskAddSpeed | " + taskID + " | " + buffID, false);

            CSTaskAddSpeedBuff pck = new CSTaskAddSpeedBuff();
            pck.taskId = taskID;
            pck.buffID = buffID;

            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<CSTaskAddSpeedBuff>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_TASK_ADD_SPEEDBUFF);

            Game.GameClient.SendData(msgPack);
        }


        public void SpriteTaskRemoveSpeed(int buffID)
        {
            if (Global.Data.PlayGame == false) return;

            ZalbeRia.Debug.LogWarning("加速SpriteTaskRemoveSpeed | " + buffID, false);

            CSTaskReduceSpeedBuff pck = new CSTaskReduceSpeedBuff();
            pck.roleID = Global.Data.RoleID;
            pck.buffID = buffID;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<CSTaskReduceSpeedBuff>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_TASK_REDUCE_SPEEDBUFF);

            Game.GameClient.SendData(msgPack);
        }


        /// <summary>
        /// Requests another player's data on CMD_SPR_CLICK_PLAYER with clickType sent as an int;
        /// NetworkNoticeView.Show(0) runs before the send for every click type except
        /// ClickHeadType.Scene.
        /// </summary>
        public void ClickOther(long roleID, ClickHeadType clickType)
        {
            if (Global.Data.PlayGame == false) return;

            ZalbeRia.Debug.LogWarning("请求其他玩家数据 : " + roleID + "clickType:" + clickType, false);

            if (clickType != ClickHeadType.Scene)//场景内触发时不要打开玩家面板。
            {
                NetworkNoticeView.Show(0);
            }

            CS_ClickOtherData data = new CS_ClickOtherData();
            data.RoleID = roleID;
            data.ClickType = (int)clickType;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<CS_ClickOtherData>(data);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_CLICK_PLAYER);

            Game.GameClient.SendData(msgPack);
        }

        /// <summary>
        /// Completes a task at an NPC on CMD_SPR_COMPTASK; useYuanBao and taskParam go out as 0
        /// unless given.
        /// </summary>
        public void SpriteCompleteTask(long npcRoleID, int taskID, int useYuanBao = 0, int taskParam = 0)
        {
            if (Global.Data.PlayGame == false) return;

            CSCompTask pck = new CSCompTask();
            pck.roleID = Global.Data.RoleID;
            // The cast keeps only the low 32 bits of the NPC id in an unchecked context, so an id
            // above int.MaxValue arrives as a different number; for example 4294967297 becomes 1.
            pck.npcID = (int)npcRoleID;
            pck.taskID = taskID;
            pck.useYuanBao = useYuanBao;
            pck.taskParam = taskParam;

            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<CSCompTask>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_COMPTASK);

            Game.GameClient.SendData(msgPack);
        }

        // <!-- 一条龙任务跳转-->
        public void CMD_TASK_SHOW_YITIAOLONG_TASK(int taskID)
        {
            // Only the task id is sent, as ShowTaskId; the role id is not included.
            if (Global.Data.PlayGame == false) return;

            CSShowYiTiaoLongTask pck = new CSShowYiTiaoLongTask();
            pck.ShowTaskId = taskID;

            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<CSShowYiTiaoLongTask>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_TASK_SHOW_YITIAOLONG_TASK);

            Game.GameClient.SendData(msgPack);

        }

        // <!-- 领取一条龙任务-->
        public void CMD_SPR_YITIAOLONG_TASK_TAKE_AWARD()
        {
            // Carries nothing but the role id on CMD_SPR_YITIAOLONG_TASK_TAKE_AWARD.
            if (Global.Data.PlayGame == false) return;

            CSTaskYiTiaoLongTaskAward pck = new CSTaskYiTiaoLongTaskAward();
            pck.roleId = Global.Data.RoleID;

            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<CSTaskYiTiaoLongTaskAward>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_YITIAOLONG_TASK_TAKE_AWARD);

            Game.GameClient.SendData(msgPack);
        }
        /// <summary>
        /// 客户端主动请求支线任务完成列表
        /// </summary>
        /// <param name="npcExtId"></param>
        public void SpriteTaskZhiXianFinishList(int npcExtId)
        {
            // Cleared before the PlayGame check, so the cached branch-line data is dropped even
            // when no request goes out, and it stays null until something else refills it.
            TaskModule.Instance.NpcBranchLineData = null;
            if (Global.Data.PlayGame == false) return;

            CSNpcZhiXianFinishData pck = new CSNpcZhiXianFinishData();
            pck.npcId = npcExtId;
            byte[] cmdToBytes = Server.Tools.DataHelper.ObjectToBytes<CSNpcZhiXianFinishData>(pck);
            GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool, cmdToBytes,
                                  0, cmdToBytes.Length,
                                  (int)TCPGameServerCmds.CMD_TASK_ZHIXIAN_FINISH_LIST));
        }

    

        /// <summary>
        /// Checks run before anything is sent: after the PlayGame check, goods id 1011 is refused
        /// with hint STR_101407 when NewLifeV already reaches NewMaxLifeV, then the active buffs
        /// are compared with the buff the item would add. A clash opens a confirmation box and
        /// returns, and only its confirm button calls UseGoods; with no clash UseGoods runs at
        /// once.
        /// </summary>
        public void SpriteUseGoods(long id, int goodsID, int usenum = 1)
        {
           
            if (Global.Data.PlayGame == false) return;
            if (Global.Data.roleData != null)
            {
                if (goodsID == 1011)
                {
                    if (Global.Data.roleData.NewMaxLifeV <= Global.Data.roleData.NewLifeV)
                    {
                        Super.HintMainText(Global.GetLang("STR_101407"), false, false);
                        return;
                    }
                }
            }

            //检测免疫Buff
            if (Global.Data.roleData != null && Global.Data.roleData.BuffDataList != null)
            {
                List<Server.Data.BuffData> buffList = Global.Data.roleData.BuffDataList;
                for (int j = 0; j < buffList.Count; j++)
                {
                    BuffInfoVO buffInfo = ConfigBuffInfo.GetBuffInfo(buffList[j]);

                    GoodVO goodsVO = FlatBufferVO<GoodVO>.Instance.GetData(goodsID);
                    if(goodsVO != null)
                    {
                        if(goodsVO.ExecMagic.StartsWith("ADD_BUFF"))
                        {
                            // An ExecMagic such as "ADD_BUFF(205,3)" is stripped to "205,3" and
                            // split into id 205 and level 3, while "ADD_BUFF(205)" gives level 1.
                            // Convert.ToInt32 throws a FormatException when a part is not a
                            // number.
                            string[] temp = goodsVO.ExecMagic.Replace("ADD_BUFF(", "").Replace(")", "").Split(',');
                            int reppBuffID = Convert.ToInt32(temp[0]);
                            int reppBuffLevel = temp.Length > 1 ? Convert.ToInt32(temp[1]) :1;
                            BuffInfoVO repPotionBuff = ConfigBuffInfo.GetBuffInfo(reppBuffID, reppBuffLevel);

                            // Going through BuffDataList in order, the first active buff that
                            // either shares the item buff's BuffID or hits its group decides which
                            // message is shown, and later buffs are not checked; for a single
                            // buff, a same-id match is tested before the group match.
                            if (buffInfo.BuffID == repPotionBuff.BuffID)
                            {                              
                                MessageBoxView.ShowMessageBox(string.Format(Global.GetLang("ImmuBuffMessage1"), buffInfo.GetName_language()), Global.GetLang("STR_101243"),
                                     (MessageBoxView view) =>
                                     {
                                         view.CloseWindow();
                                     }, Global.GetLang("STR_101244"),
                                     (MessageBoxView view) =>
                                     {
                                         // The confirm button goes straight to UseGoods, so the
                                         // 1011 check and the buff scan are not repeated once the
                                         // player accepts.
                                         UseGoods(id, goodsID, usenum);
                                         view.CloseWindow();
                                     });
                                return;
                            }
                            else if (buffInfo.ImmuGroup == repPotionBuff.BuffGroup && buffInfo.ImmuGroup!=0)
                            {                                
                                // A group clash needs a nonzero ImmuGroup on the active buff equal
                                // to the item buff's BuffGroup; the message names the item's buff
                                // first, then the active one.
                                MessageBoxView.ShowMessageBox(string.Format(Global.GetLang("ImmuBuffMessage"), repPotionBuff.GetName_language(), buffInfo.GetName_language()), Global.GetLang("STR_101243"),
                                     (MessageBoxView view) =>
                                     {
                                         view.CloseWindow();
                                     }, Global.GetLang("STR_101244"),
                                     (MessageBoxView view) =>
                                     {
                                         UseGoods(id, goodsID, usenum);
                                         view.CloseWindow();
                                     });
                                return;
                            }
                        }
                    }
                }
            }

            UseGoods(id, goodsID, usenum);
        }

        /// <summary>
        /// Has no PlayGame check of its own; it is reached both directly from SpriteUseGoods and
        /// from its confirmation callbacks. Goods of Categoriy 134 go to
        /// YunYingActivityHotfixGameInterface with the item's database id, and no CMD_SPR_USEGOODS
        /// is sent for them.
        /// </summary>
        public void UseGoods(long id, int goodsID, int usenum = 1)
        {
            GoodVO v =FlatBufferVO<GoodVO>.Instance.GetData(goodsID);
            if (v != null)
            {
                if (v.Categoriy == 134) // 生命卡激活
                {
                    YunYingActivityHotfixGameInterface.RequestCMD_SPR_LIFELONG_CARD_ACTIVE(id);
                    return;
                }
            }

            CS_SprUseGoods pck = new CS_SprUseGoods();
            pck.RoleId = Global.Data.RoleID;
            pck.DbId = id;
            pck.GoodsId = goodsID;
            pck.UseNum = usenum;
            byte[] bytes = pck.toBytes();
            GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_USEGOODS));
        }

        /// <summary>
        /// Logs even when play has not started, then sends a colon-separated text command of role
        /// id, map code, instance id and two LocalData flags, IsOnClickTaskView and
        /// TravelMapIsTeamFollowState.
        /// </summary>
        public void SpriteGotToMap(int toMapCode, int toMapInstID)
        {
            ZalbeRia.Debug.Log("SpriteGotToMap mapcode:" + toMapCode + "toMapInstID:"+ toMapInstID, false, false);
            if (Global.Data.PlayGame == false) return;

            string cmdData = "";
            cmdData = TMTools.GetStringWithSplitStr(":", new object[]{
                                Global.Data.RoleID,
                                toMapCode, toMapInstID, LocalData.IsOnClickTaskView, LocalData.TravelMapIsTeamFollowState
                        });
            GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool, cmdData, (int)TCPGameServerCmds.CMD_SPR_GOTOMAP));
        }

        /// <summary>
        /// Sends the role id and fightType on CMD_SPR_AUTOFIGHT.
        /// </summary>
        public void SpriteAutoFight(int fightType, int extTag1)
        {
            if (Global.Data.PlayGame == false) return;

            CSAutoFight pck = new CSAutoFight();
            pck.roleID = Global.Data.RoleID;
            pck.fightType = fightType;

            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<CSAutoFight>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_AUTOFIGHT);

            Game.GameClient.SendData(msgPack);
        }

        /// <summary>
        /// This request and SpriteNotifyGetGoodsPack below each carry only the role id, on
        /// different commands.
        /// </summary>
        public void SpriteGetAroundDropGoods()
        {
            if (Global.Data.PlayGame == false) return;

            PickUPByClickBtn pck = new PickUPByClickBtn();
            pck.roleID = Global.Data.RoleID;

            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<PickUPByClickBtn>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_C2G_PICK_UP_BY_CLICK_BTN);

            Game.GameClient.SendData(msgPack);
        }

        public void SpriteNotifyGetGoodsPack()
        {
            if (Global.Data.PlayGame == false) return;

            NotifyGetGoodSpack pck = new NotifyGetGoodSpack();
            pck.roleID = Global.Data.RoleID;

            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<NotifyGetGoodSpack>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_NOTIFYGETGOODSPACK);

            Game.GameClient.SendData(msgPack);
        }

        /// <summary>
        /// Sends a grid centre and radiusGridNum, as Num, on CMD_SPR_FINDMONSTER, serialized by the
        /// request's toBytes.
        /// </summary>
        public void SpriteFindMonsterPosition(int centerX, int centerY, int radiusGridNum)
        {
            if (Global.Data.PlayGame == false) return;
            SCFindMonster pck = new SCFindMonster();
            pck.RoleID = Global.Data.RoleID;
            pck.X = centerX;
            pck.Y = centerY;
            pck.Num = radiusGridNum;
            byte[] bytes = pck.toBytes();
            GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_FINDMONSTER));

        }

        /// <summary>
        /// The target must be a sprite that ObjectsManager finds; a missing one is dropped
        /// silently, and one whose Action is GActions.Attack is refused with hint STR_101408.
        /// </summary>
        public void SpriteStartCaiji(long monsterID)
        {
            if (Global.Data.PlayGame == false) return;
            GSprite gsprite = ObjectsManager.FindSprite(monsterID);
            if (gsprite == null) return;
            if (gsprite.Action == GActions.Attack)
            {
                Super.HintMainText(Global.GetLang("STR_101408"), false, false);
                return;
            }
            CSCaiJiDataReq pck = new CSCaiJiDataReq();
            pck.roleID = Global.Data.RoleID;
            pck.caiJiRoleID = monsterID;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<CSCaiJiDataReq>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_CAIJI_START);

            Game.GameClient.SendData(msgPack);
        }

        /// <summary>
        /// Sends the same CSCaiJiDataReq shape as SpriteStartCaiji on CMD_SPR_CAIJI_FINISH, without
        /// the sprite lookup or attack check; the error-level log runs before the PlayGame check,
        /// so it appears even when nothing is sent.
        /// </summary>
        public void SpriteFinishCaiji(long monsterID)
        {
            
            ZalbeRia.Debug.LogError("SpriteFinishCaiji !!", false, false);

            if (Global.Data.PlayGame == false) return;

            CSCaiJiDataReq pck = new CSCaiJiDataReq();
            pck.roleID = Global.Data.RoleID;
            pck.caiJiRoleID = monsterID;

            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<CSCaiJiDataReq>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_CAIJI_FINISH);

            Game.GameClient.SendData(msgPack);
        }

        /// <summary>
        /// goodsDbIds is sent as the caller's string unchanged and num is turned into its decimal
        /// text for goodsCount, so num 3 goes out as "3"; bagType defaults to 0.
        /// </summary>
        public void SpriteOneKeyQuickSaleOut(int oType, string goodsDbIds, int bagType = 0, int num=1)
        {
            if (Global.Data.PlayGame == false) return;

            OnekeyQuickSaleOut onekeyQuickSaleOut = new OnekeyQuickSaleOut();
            onekeyQuickSaleOut.roleID = Global.Data.RoleID;
            onekeyQuickSaleOut.oType = oType;
            onekeyQuickSaleOut.goodsDbIds = goodsDbIds;
            onekeyQuickSaleOut.goodsCount = num.ToString();
            onekeyQuickSaleOut.bagType = bagType;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<OnekeyQuickSaleOut>(onekeyQuickSaleOut);
            TCPOutPacket tcpOut = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_ONEKEYQUICKSALEOUT);

            Game.GameClient.SendData(tcpOut);
        }

        /// <summary>
        /// The caller's taskID is sent in the dbID field, the taskID field is fixed at 0, and the
        /// role goes in rid.
        /// </summary>
        public void SpriteAbandonTask(int taskID)
        {
            if (Global.Data.PlayGame == false) return;

            AbandonTaskReq pck = new AbandonTaskReq();
            pck.rid = Global.Data.RoleID;
            pck.dbID = taskID;
            pck.taskID = 0;

            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<AbandonTaskReq>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_ABANDONTASK);

            Game.GameClient.SendData(msgPack);
        }

        /// <summary>
        /// No PlayGame check: the NPC id is sent on CMD_SPR_TAKE_PKPOINT_TASK whenever this is
        /// called.
        /// </summary>
        public void SpriteClearPKPointTask(int npcID)
        {
            CSTakePKPointTask pck = new CSTakePKPointTask();
            pck.NpcID = npcID;
            byte[] cmdToBytes = Server.Tools.DataHelper.ObjectToBytes(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool, cmdToBytes,
                                  0, cmdToBytes.Length,
                                  (int)TCPGameServerCmds.CMD_SPR_TAKE_PKPOINT_TASK);
            Game.GameClient.SendData(msgPack);
        }

        /// <summary>
        /// Map chat (index 1) uses command 157 (CMD_SPR_CHATMAP). Every other index goes to the
        /// world channel on 158.
        /// </summary>
        public void SpriteSendChat(int index, string fromRoleName, string toRoleName, string text, int chatType = 0, Server.Data.ChatMsgState chatState = ChatMsgState.Normal, string strFileID = "", float fLength = 0)
        {
            if (Global.Data.PlayGame == false) return;
                       
            //对进行数据处理.换成全角。因为传输过程服务器对半角的":"算作命令分割标记。
            text = text.Replace(":", "：");
            ChatMsgData temp = new ChatMsgData();
            temp.ChatIndex = index;
            temp.FromRoleName = fromRoleName;
            temp.ToRoleName = toRoleName;
            temp.Content = text;
            temp.ChatType = chatType;
            temp.State = (int)chatState;
            // Sender details are copied from Global.Data.roleData at send time, and SourceLanguage
            // from MultiLangModule.CacheLanguage.
            temp.vipLevel = Global.Data.roleData.VIPLevel;
            temp.Occupation = Global.Data.roleData.OccupationID;
            temp.RoleSex = Global.Data.roleData.RoleSex;
            temp.FromRoleZoneID = Global.Data.roleData.ZoneID;
            temp.strVoiceFileID = strFileID;
            // Voice length is rounded up to a whole number: 2.1 becomes 3 and 0 stays 0, so any
            // clip with a positive length reports at least 1.
            temp.nVoiceLength = ZalbeRia.Mathf.CeilToInt(fLength);
            temp.SourceLanguage = MultiLangModule.CacheLanguage;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes(temp);
            // Both branches send the same serialized bytes; only the command differs.
            if (index == 1)
            {
                GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool, bytes, 0, bytes.Length, (int)TCPGameServerCmds.CMD_SPR_CHATMAP));
            }
            else
            {
                //世界频道
                GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool, bytes, 0, bytes.Length, (int)TCPGameServerCmds.CMD_SPR_CHAT));
            }
        }

        public void SpriteUpdatePKMode(int pkMode)
        {
            if (Global.Data.PlayGame == false) return;

            ChangePKModeReq pck = new ChangePKModeReq();
            pck.roleID = Global.Data.RoleID;
            pck.pkModeId = pkMode;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<ChangePKModeReq>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_CHGPKMODE);

            Game.GameClient.SendData(msgPack);
        }

        /// <summary>
        /// fuType goes out as reliveOption, and birthIndex -1 is sent when the caller gives no
        /// index.
        /// </summary>
        public void SpriteRealive(int fuType, int birthIndex = -1)
        {
            if (Global.Data.PlayGame == false) return;

            CSRealiveData pck = new CSRealiveData();
            pck.RoleID = Global.Data.RoleID;
            pck.reliveOption = fuType;
            pck.birthIndex = birthIndex;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<CSRealiveData>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
               bytes.Length, (int)TCPGameServerCmds.CMD_SPR_REALIVE);

            Game.GameClient.SendData(msgPack);
        }

        /// <summary>
        /// Sends the role id and fubenId, as fuBenId, on CMD_REAL_LOGIN_MAP_COPY.
        /// </summary>
        public void SpriteLoadingOver(int fubenId)
        {
            if (Global.Data.PlayGame == false) return;

            CSRealLoginMapCopyReq pck = new CSRealLoginMapCopyReq();
            pck.roleId = Global.Data.RoleID;
            pck.fuBenId = fubenId;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<CSRealLoginMapCopyReq>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
               bytes.Length, (int)TCPGameServerCmds.CMD_REAL_LOGIN_MAP_COPY);

            Game.GameClient.SendData(msgPack);
        }


        //合成物品
        public void SpriteHeCheng(int id, int luckyGoodsID, long chibangDBid, long jingSHiDBid, int UseBindFirst, int count, int useDiamond, int hechengType)
        {
            // The merge arguments are copied one to one into MergeNewGoodsReq: item id, lucky
            // goods, the two database ids, the bind-first flag, count, diamond use and merge type.
            if (Global.Data.PlayGame == false) return;

            MergeNewGoodsReq pck = new MergeNewGoodsReq();
            pck.roleId = Global.Data.RoleID;
            pck.mergeItemID = id;
            pck.luckyGoodsID = luckyGoodsID;
            pck.WingDBID = chibangDBid;
            pck.crystalDBID = jingSHiDBid;
            pck.useBindItemFirst = UseBindFirst;
            pck.num = count;
            pck.useZuanShi = useDiamond;
            pck.mergeType = hechengType;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<MergeNewGoodsReq>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
               bytes.Length, (int)TCPGameServerCmds.CMD_SPR_GET_MERGENEWGOODS);

            GameClient.SendData(msgPack);
        }

        #region zufang

        /// <summary>
        /// Sends the equipment database id, slot index and the new gem goods id on
        /// CMD_SPR_GEM_INSERT_COMPOSE_EQUIP.
        /// </summary>
        public void RequestXiangQianHeCheng(long equipDbId, int slotIndex, int targetGoodsId)
        {
            if (Global.Data.PlayGame == false) return;

            GemInsertComposeEquipReq pck = new GemInsertComposeEquipReq();
            pck.roleId = Global.Data.RoleID;
            pck.equipDbId = equipDbId;
            pck.slotIndex = slotIndex;
            pck.newGemGoodId = targetGoodsId;


            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<GemInsertComposeEquipReq>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
               bytes.Length, (int)TCPGameServerCmds.CMD_SPR_GEM_INSERT_COMPOSE_EQUIP);

            Game.GameClient.SendData(msgPack);
        }

        #endregion//zufang

        /// <summary>
        /// Sends the item database id, site, goods id and newNum on CMD_SPR_SPLIT_GOODS.
        /// </summary>
        public void SpriteSplitGoods(long id, int site, int goodsID, int newNum)
        {
            if (Global.Data.PlayGame == false) return;

            SpriteSplitGoodsReq pck = new SpriteSplitGoodsReq();
            pck.roleID = Global.Data.RoleID;
            pck.id = id;
            pck.site = site;
            pck.goodsID = goodsID;
            pck.newNum = newNum;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<SpriteSplitGoodsReq>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
               bytes.Length, (int)TCPGameServerCmds.CMD_SPR_SPLIT_GOODS);

            Game.GameClient.SendData(msgPack);
        }


        /// <summary>
        /// No PlayGame check; the database id is logged at error level and sent through a local
        /// copy of the GameClient getter, so the pool and the send use the same client object.
        /// </summary>
        public void RequesrCMD_GOODSDATA_IDENTIFY(long DBID)
        {
            TCPClient client = this.GameClient;
            CSGoodsData_Identify pck = new CSGoodsData_Identify();
            pck.dbid = DBID;
            ZalbeRia.Debug.LogError(string.Format("identify_data.dbid {0}", pck.dbid), false, false);
            byte[] bytes = DataHelperEx.ObjectToBytes<CSGoodsData_Identify>(pck);
            client.SendData(TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, bytes, 0, bytes.Length, (int)TCPGameServerCmds.CMD_GOODSDATA_IDENTIFY));
        }

        /// <summary>
        /// The only method here that also returns when Global.Data itself is null; it then sends a
        /// colon-separated text of role id, database id and newNum on
        /// CMD_SPR_ELEMENT_HEART_SPLITE_GOODS.
        /// </summary>
        public void ChaiFenBackpack(long dbId, int newNum)
        {
            if (Global.Data == null || Global.Data.PlayGame == false)
            {
                return;
            }

            String cmdData = "";
            cmdData = TMTools.GetStringWithSplitStr(":", new object[] { Global.Data.roleData.RoleID, dbId, newNum });
            GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool, cmdData, (int)TCPGameServerCmds.CMD_SPR_ELEMENT_HEART_SPLITE_GOODS));
        }

        /// <summary>
        /// Colon-separated role id, copy id and sequence id on CMD_SPR_NOTIFYENTERFUBEN.
        /// </summary>
        public void SpriteNotifyEnterFuBen(int fuBenID, int fuBenSeqID)
        {
            if (Global.Data.PlayGame == false)
            {
                return;
            }
            String cmdData = "";
            cmdData = TMTools.GetStringWithSplitStr(":", new object[] { Global.Data.RoleID, fuBenID, fuBenSeqID });
            GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool, cmdData, (int)TCPGameServerCmds.CMD_SPR_NOTIFYENTERFUBEN));
        }

        //进入任务副本
        public void SpriteEnterTaskFuBen(int taskID)
        {
            if (Global.Data.PlayGame == false)
            {
                return;
            }

            TaskVO task = FlatBufferVO<TaskVO>.Instance.GetData(taskID);

            if (task != null)
            {
                // For kill and boss-kill tasks, the first target's monster map is looked up; when
                // FuBenVO maps that map code to a nonzero copy id, entry goes through
                // SpriteEnterFuBen with its map limit and cooldown checks and this method returns.
                // Every other case, including a map with no copy, sends CMD_SPR_ENTERTASKFUBEN
                // with the task id.
                if (task.TargetType1 == (int)TaskType.Kill1 || task.TargetType1 == (int)TaskType.Kill_Boss)
                {
                    MonsterVO monster = FlatBufferVO<MonsterVO>.Instance.GetData(task.TargetNPC1);
                    SettingMapVO mapvo = FlatBufferVO<SettingMapVO>.Instance.GetData(monster.MapCode);

                    if (mapvo != null)
                    {
                        int type = mapvo.MapType;

                        int fubenId = FuBenVO.GetFuBenIdByMapCode(monster.MapCode);
                        if (fubenId != 0)
                        {
                            SpriteEnterFuBen(fubenId);
                            return;
                        }
                    }
                }
            }

            EnterTaskFuben pck1 = new EnterTaskFuben();
            pck1.roleID = Global.Data.roleData.RoleID;
            pck1.taskId = taskID;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<EnterTaskFuben>(pck1);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_ENTERTASKFUBEN);

            Game.GameClient.SendData(msgPack);
        }

        /// <summary>
        /// Time of the last accepted SpriteEnterFuBen call from Global.GetCorrectLocalTime, in
        /// milliseconds as the log below reads it; it starts at 0, so the first call's difference
        /// is large and passes the cooldown.
        /// </summary>
        private long EnterFubenTime = 0;
        /// <summary>
        /// Checks run in order: Super.IsLimitLoadMap on the copy's map, before even the PlayGame
        /// check, then PlayGame, then a one-second cooldown; the timestamp only advances when all
        /// three pass.
        /// </summary>
        public void SpriteEnterFuBen(int fuBenID, bool hintBagFull = true)
        {
			//过滤掉不允许加载的地图
			FuBenVO limitFubenVO = FlatBufferVO<FuBenVO>.Instance.GetData(fuBenID);
			if(limitFubenVO != null && Super.IsLimitLoadMap(limitFubenVO.MapCode))
				return;

            if (Global.Data.PlayGame == false)
            {
                return;
            }
            long diffTime = Global.GetCorrectLocalTime() - EnterFubenTime;
            // Refuses when the last entry was 1 to 1000 ms ago: a stored 10000 with now 10500
            // gives 500 and is refused, while now 11001 gives 1001 and passes. A difference of
            // exactly 0 is not refused.
            if (diffTime > 0 && diffTime <= 1000)
            {
                ZalbeRia.Debug.LogError("fuBenID:" + fuBenID + " 进入副本失败 原因:【在1秒的CD内】", false, false);
                return;
            }
            // A negative difference, where the clock reads earlier than the stored time, is only
            // logged; the request still goes ahead and the stored time is replaced by the earlier
            // value.
            if (diffTime < 0)
            {
                ZalbeRia.Debug.LogError("异常! fuBenID:" + fuBenID + " 进入副本 上次进入副本时间:" + EnterFubenTime 
                    + "毫秒 当前服务器时间:" + Global.GetCorrectLocalTime() + " 服务器同学需要检查下服务器时间为啥向后走了?", false, false);
            }

            EnterFubenTime = Global.GetCorrectLocalTime();

            int mapcode = -1;
            FuBenVO fmap = FlatBufferVO<FuBenVO>.Instance.GetData(fuBenID);
            if (fmap != null)
                mapcode = fmap.MapCode;

            // 发送的序列包
            EnterFubenReq pck = new EnterFubenReq();
            pck.roleId = Global.Data.roleData.RoleID;
            pck.fuBenID = fuBenID;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<EnterFubenReq>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_ENTERFUBEN);

            this.GameClient.SendData(msgPack);
        }

        /// <summary>
        /// After the PlayGame check, auto-fight is switched off. Script ids 10, 12, 13, 14, 200 and
        /// 400 are sent at once; for any other id, when BagCangKuManager.LastBagCount(0) is 5 or
        /// less the send is handed to Super.CheckBagFullCanEnterActivity as a callback and goes out
        /// only if that callback runs, otherwise it is sent immediately.
        /// </summary>
        public void SpriteRunNPCScript(int npcID, int scriptID)
        {
            if (Global.Data.PlayGame == false) return;
            if (LocalData.AutoFightData.Fighting == true)
            {
                LocalData.AutoFightData.Fighting = false;
            }

            CSSpriteNpcScriptReq pck = new CSSpriteNpcScriptReq();
            pck.roleId = Global.Data.roleData.RoleID;
            pck.npcID = npcID;
            pck.scriptID = scriptID;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<CSSpriteNpcScriptReq>(pck);
            // The packet is built before the branch and captured by the callback, so a deferred
            // send uses the values from this call.
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_NPCSCRIPT);
            if (scriptID == 10 || scriptID == 12 || scriptID == 13 || scriptID == 14 || scriptID == 200 || scriptID == 400)
            {
                //则不弹窗哦
                GameClient.SendData(msgPack);
            }
            else
            {
                if (BagCangKuManager.LastBagCount(0) <= 5)
                {
                    Super.CheckBagFullCanEnterActivity(() => {
                        GameClient.SendData(msgPack);
                    });
                }
                else
                {
                    GameClient.SendData(msgPack);
                }
            }
        }

        /// <summary>
        /// Sends only the role id on CMD_SPR_GETFUBENBEGININFO.
        /// </summary>
        public void SpriteGetFuBenBeginInfo()
        {
            if (Global.Data.PlayGame == false)
            {
                return;
            }

            GetFubenBeginInfoReq pck = new GetFubenBeginInfoReq();
            pck.roleId = Global.Data.roleData.RoleID;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<GetFubenBeginInfoReq>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_GETFUBENBEGININFO);

            Game.GameClient.SendData(msgPack);


        }

        /// <summary>
        /// state goes out as bOver, 0 when omitted.
        /// </summary>
        public void SpriteGetCopyTargetState(int state = 0)
        {
            if (Global.Data.PlayGame == false)
            {
                return;
            }

            FubenObjInfoReq pck = new FubenObjInfoReq();
            pck.roleId = Global.Data.roleData.RoleID;
            pck.bOver = state;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<FubenObjInfoReq>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_FUBEN_OBJ_INFO);

            Game.GameClient.SendData(msgPack);
        }

        //副本扫荡
        public void SpriteSaoDangFuBen(int mapCode, int fuBenID, int huiShou, int sweepTimes = 1)
        {
          
            // huiShou becomes ExchangeMojing and sweepTimes defaults to 1; the request type is
            // taken from Share.Protocol rather than from the namespaces imported at the top.
            if (Global.Data.PlayGame == false)
            {
                return;
            }
            Share.Protocol.RequestFuBenSweepResultData pck = new Share.Protocol.RequestFuBenSweepResultData();
            pck.roleID = Global.Data.roleData.RoleID;
            pck.MapId = mapCode;

            pck.FuMapID = fuBenID;
            pck.ExchangeMojing = huiShou;
            pck.SweepTimes = sweepTimes;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<Share.Protocol.RequestFuBenSweepResultData>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_FUBENCLEANOUT);

            Game.GameClient.SendData(msgPack);

        }

        //发送查询副本信息...
        public void SpriteQueryFubenInfo()
        {
            if (Global.Data.PlayGame == false)
            {
                return;
            }
            FubenInfoReq pck = new FubenInfoReq();
            pck.roleId = Global.Data.RoleID;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<FubenInfoReq>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_FUBENINFO);

            Game.GameClient.SendData(msgPack);
        }

        /// <summary>
        /// Colon-separated text whose only value is the role id, sent on
        /// CMD_SPR_GET_WANMOTA_DETAIL.
        /// </summary>
        public void SpriteQureyWanmotaInfo()
        {
            if (Global.Data.PlayGame == false)
            {
                return;
            }
            string cmdData = "";
            cmdData = TMTools.GetStringWithSplitStr(":", new object[] { Global.Data.roleData.RoleID });
            GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool, cmdData, (int)TCPGameServerCmds.CMD_SPR_GET_WANMOTA_DETAIL));
        }

        /// <summary>
        /// nFlag is sent unchanged as flag on CMD_SPR_SETAUTOASSIGNPROPERTYPOINT.
        /// </summary>
        public void SpriteSetAutoAssignPropertyPointCmd(int nFlag)
        {
            if (Global.Data.PlayGame == false) return;

            SetAutoAssignPropertyPointReq pck1 = new SetAutoAssignPropertyPointReq();
            pck1.roleID = Global.Data.RoleID;
            pck1.flag = nFlag;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<SetAutoAssignPropertyPointReq>(pck1);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_SETAUTOASSIGNPROPERTYPOINT);

            Game.GameClient.SendData(msgPack);
        }

        /// <summary>
        /// Carries only the role id on CMD_SPR_EXECUTERECLEANPROPADDPOINT.
        /// </summary>
        public void SpriteClearPoint()
        {
            if (Global.Data.PlayGame == false)
            {
                return;
            }

            ExecuteCleanPropAddPointReq pck1 = new ExecuteCleanPropAddPointReq();
            pck1.roleID = Global.Data.RoleID;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes(pck1);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_EXECUTERECLEANPROPADDPOINT);
            Game.GameClient.SendData(msgPack);
        }

        /// <summary>
        /// 推荐点...
        /// </summary>
        public void SpriteRecommendPoint(int nStrengthPoint, int nIntelligencePoint, int nDexterityPoint, int nConstitutionPoint)
        {
            // The four point counts go out as given, serialized by the request's own toBytes.
            if (Global.Data.PlayGame == false)
            {
                return;
            }

            CSPropAddPoint pck = new CSPropAddPoint();
            pck.RoleID = Global.Data.RoleID;
            pck.Strength = nStrengthPoint;
            pck.Intelligence = nIntelligencePoint;
            pck.Dexterity = nDexterityPoint;
            pck.Constitution = nConstitutionPoint;
            byte[] bytes = pck.toBytes();
            GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_EXECUTERECOMMENDPROPADDPOINT));
        }

        /// <summary>
        /// The system id is sent with the role id on CMD_FUNCTION_PREVIEW.
        /// </summary>
        public void GetJieSuoAward(int SystemID)
        {
            if (Global.Data.PlayGame == false)
            {
                return;
            }

            CSGetSystemOpenState pck1 = new CSGetSystemOpenState();
            pck1.RoleID = Global.Data.RoleID;
            pck1.SystemID = SystemID;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<CSGetSystemOpenState>(pck1);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_FUNCTION_PREVIEW);

            Game.GameClient.SendData(msgPack);
        }

        /// <summary>
        /// No PlayGame check, so text can be sent for the legality check before play starts; the
        /// input goes out as given, serialized with DataHelperEx.
        /// </summary>
        public void CheckInputIsOk(string inputText)
        {
            #region CSTextLegalCheck
            CSTextLegalCheck cs = new CSTextLegalCheck();
            cs.text = inputText;//填充数据

            byte[] checkbyte = DataHelperEx.ObjectToBytes(cs);//转换

            GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool, checkbyte, 0, checkbyte.Length, (int)TCPGameServerCmds.CMD_TEXT_LEGAL_CHECK));

            #endregion
        }

        /// <summary>
        /// Sends another role's id and zone id, the zone as otherServerID, on
        /// CMD_SPR_QUERY_SOME_COMBAT.
        /// </summary>
        public void RequestOtherCompareCombat(long otherId, int zoneId)
        {
            if (Global.Data.PlayGame == false)
            {
                return;
            }
            CSQuerySomeCombat pck = new CSQuerySomeCombat();
            pck.otherRoleID = otherId;
            pck.otherServerID = zoneId;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<CSQuerySomeCombat>(pck);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_QUERY_SOME_COMBAT);

            Game.GameClient.SendData(msgPack);
        }
        /// <summary>
        /// Adds the item id and amount to the base charge block and picks the command by amount: a
        /// spendRMB of 0 or less, the default included, uses command 1961, and any positive amount
        /// such as 30 uses 1960. Both are raw numbers rather than TCPGameServerCmds members.
        /// </summary>
        public void SendTencentChargeInfo(int spendRMB = 0, string zhigouId = "")
        {
            CSTencentCharge pck = GetBaseTencentChargeInfo();
            pck.itemId = zhigouId;
            pck.paymoney = spendRMB;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<CSTencentCharge>(pck);

            if (spendRMB <= 0)
            {
                GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool,
                    bytes, 0,
                    bytes.Length, 1961));
            }
            else
            {
                GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool,
                    bytes, 0,
                    bytes.Length, 1960));
            }
        }

        /// <summary>
        /// 更新充值必要信息
        /// </summary>
        public void UpdateTencentChargeInfo()
        {
            // Sends only the base charge block, with no item or amount, on raw command 1963.
            CSTencentCharge pck = GetBaseTencentChargeInfo();
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<CSTencentCharge>(pck);
            GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, 1963));
        }

        /// <summary>
        /// Built fresh on each call from SDKInterface.Instance.Result, the platform and area ids
        /// from PlatSDKMgr, the session values and the current role id as text and role name;
        /// openkey and accessToken both take the SDK token. InitPlayGame, SendTencentChargeInfo and
        /// UpdateTencentChargeInfo all start from this block.
        /// </summary>
        public CSTencentCharge GetBaseTencentChargeInfo()
        {
            SDKLoginResult sdkPlatform = SDKInterface.Instance.Result;
            CSTencentCharge pck = new CSTencentCharge();
            pck.offerid = MidasConstParams.offerID;
            pck.openid = sdkPlatform.openID;
            pck.openkey = sdkPlatform.token;
            pck.pf = sdkPlatform.pf;
            pck.pfkey =sdkPlatform.pfKey;
            pck.ptid = PlatSDKMgr.MSDKPlatId();
            pck.areaid = PlatSDKMgr.MSDKAreaId();
            pck.sessionId = MidasConstParams.sessionId;
            pck.sessionType = MidasConstParams.sessionType;
            pck.accessToken = sdkPlatform.token;
            pck.roleid = Global.Data.RoleID.ToString();
            pck.roleName = Global.Data.RoleName;
            return pck;
        }
        
        // CMD_SPR_GUIDE_TASK_NOTIFY = 15410指路任务操作
        public void Request_CMD_SPR_GUIDE_TASK_NOTIFY(int taskId, int operate)
        {
            if (Global.Data.PlayGame == false)
            {
                return;
            }
            
            CSTeamGuideTaskOperate pck = new CSTeamGuideTaskOperate();
            pck.taskid = taskId;                // 任务Id
            pck.operate = operate;              // 操作 1接任务 2提交任务
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<CSTeamGuideTaskOperate>(pck);
            GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool,
                                                                bytes, 0,
                                                                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_GUIDE_TASK_NOTIFY));
        }
		//CMD_SPR_ZHANQU_GETGLORYRECORD = 30785,// 请求荣耀战榜
        public void Request_CMD_SPR_ZHANQU_GETGLORYRECORD(long roleID)
        {
            // The role id comes from the caller rather than Global.Data, so the record of any role
            // id can be requested.
            if (!Global.Data.PlayGame)
            {
                return;
            }

            ZhanQuPK_Request request = new ZhanQuPK_Request();
            request.RoleID = roleID;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<ZhanQuPK_Request>(request);
            GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_ZHANQU_GETGLORYRECORD));
        }
        
        // CMD_SPR_TELEPORTS_NPC=2136 传送点
        public void Request_CMD_SPR_TELEPORTS_NPC(int formNpc, int toNpc, int targetX, int targetY, int dir)
        {
            // No PlayGame check; the start and end NPC ids, target cell and facing are copied as
            // given.
            CS_NpcTeleportData cs_NpcTeleportData = new CS_NpcTeleportData();
            cs_NpcTeleportData.FormNpcID = formNpc;         // 起点npcID
            cs_NpcTeleportData.ToNpcID = toNpc;             // 终点npcID
			cs_NpcTeleportData.ToX = targetX;				// 传送坐标X
			cs_NpcTeleportData.ToY = targetY;				// 传送坐标Y
            cs_NpcTeleportData.Dir = dir;                   // 朝向

            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<CS_NpcTeleportData>(cs_NpcTeleportData);
            GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_SPR_TELEPORTS_NPC));
        }
		/// <summary>
		/// Serializes the role id itself as a bare long, with no request object and no PlayGame
		/// check.
		/// </summary>
		public void Request_CMD_SPR_CLOSE_GETAWARD( )
		{
			byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<long>(Global.Data.RoleID);
			GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool,
				bytes, 0,
				bytes.Length, (int)TCPGameServerCmds.CMD_SPR_CLOSE_GETAWARD));
		}

        /// <summary>
        /// Asks for another role's open id on CMD_NOTICE_OPENID, logging the id as a warning first.
        /// </summary>
        public void GetOpenId(long roleID)
        {
            if (Global.Data.PlayGame == false) return;

            ZalbeRia.Debug.LogWarning("DEVDEV 请求其他玩家OpenID : " + roleID, false);

            CS_NoticeOpenid data = new CS_NoticeOpenid();
            data.RoleId = roleID;
            byte[] bytes = Server.Tools.DataHelper.ObjectToBytes<CS_NoticeOpenid>(data);
            TCPOutPacket msgPack = TCPOutPacket.MakeTCPOutPacket(Game.GameClient.OutPacketPool,
                bytes, 0,
                bytes.Length, (int)TCPGameServerCmds.CMD_NOTICE_OPENID);

            Game.GameClient.SendData(msgPack);
        }
        
    }
}
