//GameConnectionManager.cs

using System;
using AldaRix.GameLogic;
using ZalbeRia;
using Server.Tools;
using AldaRix.Network;
using AldaRix.SDKManagement;
using Server.Data;
using ProtoBuf;

namespace AldaRix.GameFramework
{
    /// <summary>
    /// Static controller for the single game-server connection: it tracks connection state and game
    /// stage, routes every socket event, runs the reconnect retries and drives two heartbeat
    /// timers. Each step first offers its event to the matching "Layer" delegate. If that delegate
    /// returns true, the default handling is skipped entirely.
    /// </summary>
    public class GameConnectionManager
    {
        /// <summary>
        /// True only when a client object exists and reports itself connected. This is independent
        /// of mState, so the two can disagree briefly while a close or connect is in progress.
        /// </summary>
        public static bool SocketConnected { get { return GameClient != null && GameClient.Connected; } }
        public static GameConnectionState State { get { return mState; } }
        public static GameStage Stage { get { return mGameStage; } }
        /// <summary>
        /// Milliseconds between the last in-game heartbeat send and its CMD_SPR_CHECK reply. It
        /// stays 0 until the first reply arrives.
        /// </summary>
        public static int ConnectionRTT { get { return mConnRTT; } }
        /// <summary>
        /// Receives every socket event that HandleGameServerSocketEvents does not consume itself,
        /// including normal game protocol traffic.
        /// </summary>
        public static SocketConnectEventHandler ProtocolHandler;
        /// <summary>
        /// Invoked for socket errors outside the login and reconnect paths, and for heartbeat
        /// timeouts in both the PreGame and InGame stages.
        /// </summary>
        public static Action<NetworkErrorEventArgs> ConnectionErrorHandler;
        /// <summary>
        /// Invoked once the automatic reconnect attempts are used up, after the connection has
        /// already been closed.
        /// </summary>
        public static Action<NetworkErrorEventArgs> ReconnectErrorHandler;
        /// <summary>
        /// Receives the RoleData from CMD_INIT_GAME after an in-game reconnect. It receives null
        /// when a reconnect completes during the PreGame stage.
        /// </summary>
        public static Action<RoleData> ReconnectSuccessHandler;

        /// <summary>
        /// Created by LoginToServer and closed and cleared by CloseConnection. Most paths expect at
        /// most one client to exist at a time.
        /// </summary>
        public static TCPClient GameClient = null;
        static GameConnectionState mState = GameConnectionState.Disconnected;
        static GameStage mGameStage = GameStage.PreLogin;
        static int mConnRTT = 0;

        //auto reconnect control
        static int mNextReconnectTime = 0;
        /// <summary>
        /// Retries left for the current reconnect episode. ReconnectServer resets it to 2 unless it
        /// is called from a failed attempt, and OnReconnectFailed decrements it, so an episode gets
        /// one attempt plus two retries.
        /// </summary>
        static int mAutoReconnectTry = 2;
        /// <summary>
        /// One-shot timer that delays a reconnect login until the cooldown ends. CloseConnection
        /// disposes it, which cancels any pending attempt.
        /// </summary>
        static DispatcherTimer mDelayReconnectTimer;

        //pre-game time-out control
        static int mPreGameHeartbeatTimeout = 0;
        /// <summary>
        /// True means the last pre-game probe was answered or none was sent, so the next tick sends
        /// a new probe and starts a new timeout window.
        /// </summary>
        static bool mPreGameHeartbeatReceived = true;
        static DispatcherTimer mPreGameTimeoutTimer = null;

        //in-game time-out control
        static long mLastSendHeartbeatTicks = 0;
        /// <summary>
        /// Sequence number sent as frameCount. It increases with each in-game probe.
        /// </summary>
        static int mInGameHeartbeatCount = 0;
        /// <summary>
        /// Time.milliseconds when the outstanding in-game probe was sent. The value 0 means no
        /// probe is waiting, which disables the timeout check.
        /// </summary>
        static int mInGameHeartbeatTime = 0;
        static bool mInGameHeartbeatReceived = true;
        static DispatcherTimer mInGameTimeoutTimer = null;

        //gamelayer
        public static Func<bool> BackToPreLoginStageLayer;
        /// <summary>
        /// Override hooks: returning true replaces the default behaviour of the matching method,
        /// and returning false lets the default code run after the hook.
        /// </summary>
        public static Func<bool> LoginToServerLayer;
        public static Func<bool> StartPreGameHeartbeatLayer;
        public static Func<bool> StartInGameHeartbeatLayer;
        public static Func<bool> OnGameServerConnectedLayer;
        public static Func<NetworkErrorEventArgs, bool> OnReconnectFailedLayer;
        public static Func<SocketConnectEventArgs, bool> HandleGameServerSocketEventsLayer;
        public static Func<SocketConnectEventArgs, bool> Handle_CMD_LOGIN_ONLayer;
        public static Func<SocketConnectEventArgs, bool> HandleReconnect_CMD_INIT_GAMELayer;
        public static Func<SocketConnectEventArgs, bool> HandlePreGame_CMD_SYNC_EMPTYLayer;
        public static Func<SocketConnectEventArgs, bool> HandleInGame_CMD_SPR_CHECKLayer;

        public static int PRE_INTER_SECOND        = 2;      //心跳包发送间隔2秒
        /// <summary>
        /// Milliseconds a pre-game probe may stay unanswered before a timeout is reported.
        /// </summary>
        public static int PRE_PING_TIME_OUT       = 10000;  // Ping超时时间10秒
        public static int INGAME_INTER_SECOND     = 2;
        /// <summary>
        /// Milliseconds since the last in-game probe send before a timeout is reported.
        /// </summary>
        public static int INGAME_PING_TIME_OUT    = 10000;

        /// <summary>
        /// Delay in milliseconds before each automatic retry scheduled by OnReconnectFailed.
        /// </summary>
        public static int RECONNECT_DELAY_TIME    = 2000;   // 延迟2秒后重连服务器
        
        /// <summary>
        /// Moves from the pre-game heartbeat (CMD_SYNC_EMPTY) to the in-game heartbeat
        /// (CMD_SPR_CHECK). The stage is set first because the dispatcher routes heartbeat replies
        /// by stage.
        /// </summary>
        public static void EnterInGameStage()
        {
            mGameStage = GameStage.InGame;

            // 进入正式游戏场景
            if (mPreGameTimeoutTimer != null)
            {
                mPreGameTimeoutTimer.Dispose();
                mPreGameTimeoutTimer = null;
            }

            StartInGameHeartbeatCheck();
        }

        /// <summary>
        /// Setting PreLogin before closing also makes later ReconnectServer calls refuse to run
        /// until a new login succeeds.
        /// </summary>
        public static void BackToPreLoginStage()
        {
            if (BackToPreLoginStageLayer != null && BackToPreLoginStageLayer()) return;

            mGameStage = GameStage.PreLogin;
            CloseConnection();
        }

        /// <summary>
        /// Returns early when the state is already Disconnected, so repeated calls are harmless.
        /// The state is set before the timers are disposed, so any tick still running sees a
        /// non-Connected state and returns.
        /// </summary>
        public static void CloseConnection() 
        {
            if (mState == GameConnectionState.Disconnected) return;

            Debug.Log("ConnectManager CloseConnection " + mState + " | " + SocketConnected);
            mState = GameConnectionState.Disconnected;

            // 根据当前状态，停止相关设置
            if (mPreGameTimeoutTimer != null)
            {
                mPreGameTimeoutTimer.Dispose();
                mPreGameTimeoutTimer = null;
            }

            if (mInGameTimeoutTimer != null)
            {
                mInGameTimeoutTimer.Dispose();
                mInGameTimeoutTimer = null;
            }

            // Cooldown before the next login, for example at Time.milliseconds 1000 this gives
            // 6000. If the socket is still connected, the logout branch shortens it to 3000.
            mNextReconnectTime = Time.milliseconds + 5000;        // 5秒冷却后主动登陆（目前冷却时间是为了数据请求）

            if (GameClient != null)
            {
                if(GameClient.Connected)
                {
                    // A logout command with payload "0" is sent before closing, so the server
                    // learns the session ended.
                    GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool,"0", (int)TCPGameServerCmds.CMD_LOGIN_OUT));
                    mNextReconnectTime = Time.milliseconds + 2000;  // 2秒冷却后主动登陆（目前冷却时间是为了服务器清理该角色相关数据）
                }
                GameClient.Close();
                // Detaching the handler stops the closed client from feeding late events into this
                // class after the state has been reset.
                GameClient.SocketEventHandler = null;
                GameClient = null;
            }

            if (mDelayReconnectTimer != null)
            {
                mDelayReconnectTimer.Dispose();
                mDelayReconnectTimer = null;
            }
        }

        /// <summary>
        /// Starts a reconnect episode, or continues one after a failed attempt. It is rejected
        /// while an attempt is already in flight or before login has succeeded. The optional delay
        /// in milliseconds overrides the cooldown that CloseConnection sets.
        /// </summary>
        public static void ReconnectServer(int delay = 0) {
            
            // Raised before the state checks, so the UI event fires even when the reconnect
            // request is rejected.
            UIEventCenter.Instance.Execute(EventType.OffLineOnReconnect);
            if (mState == GameConnectionState.Reconnecting) 
            {
                Debug.LogError("ConnectionManager is not in a proper state to reconnect server " + mState);
                return;
            }

            // pre-login stage can not reconnect to server
            if (mGameStage == GameStage.PreLogin)
            {
                Debug.LogError("ConnectionManager is not at a proper stage to reconnect server " + mGameStage);
                return;
            }

            if (mState != GameConnectionState.ReconnectFailed) //failed callback keep the remainning reconnect time
                mAutoReconnectTry = 2;
            Debug.Log("ConnectManager ReconnectServer " + mState + " | " + mAutoReconnectTry);
            // CloseConnection runs here even from ReconnectFailed, because only Disconnected makes
            // it return early. It resets mNextReconnectTime, and the state is then forced to
            // Reconnecting.
            CloseConnection();
            mState = GameConnectionState.Reconnecting;

            // A positive delay replaces the cooldown, for example 2000 from OnReconnectFailed at
            // time 10000 gives 12000.
            if (delay > 0)
                mNextReconnectTime = Time.milliseconds + delay;

            // With a next time of 12000 and a current time of 10000, the else branch sets the
            // interval to (12000 - 10000) * 0.001 = 2 seconds.
            if (Time.milliseconds >= mNextReconnectTime)
            {
                LoginToServer();
            }
            else
            {
                if (mDelayReconnectTimer != null)
                    mDelayReconnectTimer.Dispose();
                mDelayReconnectTimer = new DispatcherTimer("WaitForReconnect");
                // The tick logs in once and then disposes the timer, so the timer acts as a
                // one-shot delay.
                mDelayReconnectTimer.Tick = (s,e)=> 
                {
                    LoginToServer(); 
                    mDelayReconnectTimer.Dispose();
                    mDelayReconnectTimer = null;
                };
                mDelayReconnectTimer.IntervalSeconds = (mNextReconnectTime - Time.milliseconds) * 0.001f;
                mDelayReconnectTimer.Start();
            }
        }

        /// <summary>
        /// Accepts only the Disconnected and Reconnecting states. Keeping Reconnecting, rather than
        /// switching to Connecting, is what marks the login request as a reconnect and routes later
        /// errors to OnReconnectFailed.
        /// </summary>
        public static void LoginToServer()
        {
            if (LoginToServerLayer != null && LoginToServerLayer()) return;

            if (mState != GameConnectionState.Disconnected && mState != GameConnectionState.Reconnecting)
            {
                Debug.LogError("ConnectionManager LoginToServer at wrong connect state " + mState);
                return;
            }

            Debug.Log("ConnectManager LoginToServer " + GameLoginManager.ServerIP + " | " + GameLoginManager.ServerIPv6 + " | " + Time.milliseconds);
            if (GameClient != null)
            {
                Debug.LogError("LoginToServer with prev GameClient existed, this would cause unexpected behavior.");
            }
            if (mState != GameConnectionState.Reconnecting)
                mState = GameConnectionState.Connecting;

			//登录游戏服务器  加断线检测
			ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom111");
            // Socket events from the new client, such as the connect result, errors and server
            // commands, all arrive in HandleGameServerSocketEvents.
            GameClient = NetworkManager.ConnectServer(GameLoginManager.ServerIP, GameLoginManager.ServerIPv6, GameLoginManager.ServerPort, HandleGameServerSocketEvents);
        }

        /// <summary>
        /// The order of checks matters: errors first, then connect success, then CMD_LOGIN_ON in
        /// any state, then CMD_INIT_GAME only while reconnecting, then heartbeat replies matched to
        /// the current stage. Everything else goes to ProtocolHandler.
        /// </summary>
        private static void HandleGameServerSocketEvents(object sender, SocketConnectEventArgs e)
        {
            if (HandleGameServerSocketEventsLayer != null && HandleGameServerSocketEventsLayer(e)) return;

            if (e.IsError)
            {
                Debug.Log("ConnectManager HandleSocketError " + (ESocketEvent)e.NetSocketType + " | " + e.ErrorMsg);
                // 新错误汇报接口
                NetworkErrorEventArgs error = new NetworkErrorEventArgs()
                {
                    ErrorType = NetErrorType.Socket,
                    SocketErrorEvent = (ESocketEvent)e.NetSocketType,
                    ErrorMsg = e.ErrorMsg,
                };

                // Error routing: PreLogin reports a login failure, an attempt in flight counts as
                // a failed reconnect, and other live states close and notify. Errors in the
                // Disconnected state are ignored.
                if (mGameStage == GameStage.PreLogin)
                {
                    CloseConnection();
                    GameLoginManager.OnGameLoginFailed(error);
                }
                else if (mState == GameConnectionState.Reconnecting) //is reconnecting
                {
                    OnReconnectFailed(error);
                }
                else if (mState != GameConnectionState.Disconnected) // in game?
                {
                    CloseConnection();
                    if (ConnectionErrorHandler != null)
                        ConnectionErrorHandler(error);
                    else Debug.LogError("ConnectManager Unhandled Connection Error at " + mGameStage + " | " + error);
                }
            }
            else if (e.NetSocketType == (int)ESocketEvent.ConnectSuccess)
            {
                OnGameServerConnected();
            }
            else if (e.CmdID == (int)TCPGameServerCmds.CMD_LOGIN_ON)        // 服务器回应
            {
                Handle_CMD_LOGIN_ON(e);
            }
            else if (mState == GameConnectionState.Reconnecting && e.CmdID == (int)TCPGameServerCmds.CMD_INIT_GAME)//服务器第二次回应
            {
                HandleReconnect_CMD_INIT_GAME(e);
            }
            else if (mGameStage == GameStage.PreGame && e.CmdID == (int)TCPGameServerCmds.CMD_SYNC_EMPTY)
            {
                HandlePreGame_CMD_SYNC_EMPTY(e);
            }
            else if (mGameStage == GameStage.InGame && e.CmdID == (int)TCPGameServerCmds.CMD_SPR_CHECK)
            {
                HandleInGame_CMD_SPR_CHECK(e);
            }
            else
            {
                if (ProtocolHandler != null)
                    ProtocolHandler(sender, e);
                else Debug.LogError("ConnectManager Unhandled Protocol at " + mGameStage + " | " + (TCPGameServerCmds)e.CmdID);
            }
        }

        /// <summary>
        /// Runs on connect success and sends the role login request. Its reply is handled by
        /// Handle_CMD_LOGIN_ON.
        /// </summary>
        private static void OnGameServerConnected()
        {
			//进入到登陆流程
			ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom112");
            if (OnGameServerConnectedLayer != null && OnGameServerConnectedLayer()) return;

            Debug.Log("ConnectManager GameServerConnected Send CMD_LOGIN_ON cmd " + GameLoginManager.Contex.PlatformUID);
			//发送发送角色登陆
            RoleLoginOnReq req = new RoleLoginOnReq();

            req.userID = GameLoginManager.Contex.PlatformUID;
            req.userName = GameLoginManager.Contex.PlatformUName;

            // 修正寻址异常协议(检测该登陆流程是否断掉重连的)
            req.userToken = GameLoginManager.Contex.ServerLoginToken;
            req.roleRandToken = 0;
            req.verSign = 20140624;
            req.userIsAdult = GameLoginManager.Contex.IsAdult;
            // Tells the server whether this login resumes an interrupted session. It is 1 only
            // while a reconnect attempt is in flight.
            req.ReConnect = (byte)(mState == GameConnectionState.Reconnecting ? 1 : 0);
            req.xingyue = 0;
            req.BigR = IServerListService.Instance.IsBigR ? 1 : 0;
            req.CAID = SDKInterface.Instance.GetCAID();
            // Called before serialization, so anything it sets on req is included in the sent
            // packet.
            KuaFuLoginModule.Instance.GetKuaFuLoginOnInfo(req);

            MSDKHub.AppendTlogLoginInfo(req, GameLoginManager.Contex.ServerID);

            // The request is serialized with DataHelper and sent as CMD_LOGIN_ON.
            byte[] cmdData = DataHelper.ObjectToBytes<RoleLoginOnReq>(req);
            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameInstance.Game.GameClient.OutPacketPool, cmdData, 0, cmdData.Length, (int)TCPGameServerCmds.CMD_LOGIN_ON);
            GameInstance.Game.GameClient.SendData(packet);
        }
	
        /// <summary>
        /// Decodes the login reply. A non-negative result is success, and the follow-up depends on
        /// the stage the login was made from.
        /// </summary>
        private static void Handle_CMD_LOGIN_ON(SocketConnectEventArgs e)
        {
			//返回从服务器返回的登陆请求的结果
			ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom113");
            if (Handle_CMD_LOGIN_ONLayer != null && Handle_CMD_LOGIN_ONLayer(e)) return;

            RoleLoginOnRsp rsp = DataHelper.BytesToObject<RoleLoginOnRsp>(e.bytesData, 0, e.bytesData.Length);
            int result = rsp.result;
            Debug.Log("ConnectManager Handle CMD_LOGIN_ON randToken:" + result + " mGameStage:" + mGameStage);

            if (result >= 0)
            {
                // The first successful login moves PreLogin to PreGame, marks the connection
                // Connected and starts the pre-game heartbeat.
                if (mGameStage == GameStage.PreLogin)
                {
					ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("login");
                    mGameStage = GameStage.PreGame;
                    mState = GameConnectionState.Connected;
                    StartPreGameHeartbeatCheck();  // 收到自己角色的CMD_LOGIN_ON代表进入游戏开始心跳检查
                    GameLoginManager.OnGameLoginSuccess();  // Notice Login Success
                }
                else if (mGameStage == GameStage.InGame)
                {
                    // During an in-game reconnect the state stays Reconnecting here. Success is
                    // only confirmed when HandleReconnect_CMD_INIT_GAME receives a valid role.
                    GameInstance.Game.InitPlayGame();
                }
                else if (mGameStage == GameStage.PreGame)
                {
                    // A reconnect made during PreGame completes here, with no role data to pass
                    // on.
                    mState = GameConnectionState.Connected;
                    StartPreGameHeartbeatCheck();
                    if (ReconnectSuccessHandler != null)
                        ReconnectSuccessHandler(null);
                    else Debug.LogError("ConnectManager Unhandled ReconnectSuccess at PreGame Stage");
                }
            }
            else // result < 0
            {
                NetworkErrorEventArgs error = new NetworkErrorEventArgs()
                {
                    ErrorType = NetErrorType.Protocol,
                    ErrorCmdID = (int)TCPGameServerCmds.CMD_LOGIN_ON,
                    ErrorCode = result,
                };
                // Failure routing matches the socket-error path: a login failure in PreLogin, a
                // retry while reconnecting, and otherwise a close.
                if (mGameStage == GameStage.PreLogin)
                {
                    CloseConnection();
                    GameLoginManager.OnGameLoginFailed(error);
                }
                else if (mState == GameConnectionState.Reconnecting)
                {
                    OnReconnectFailed(error);
                }
                else
                {
                    CloseConnection();
                    Debug.LogError("ConnectManager receive LOGIN_ON in an unhandled situation " + mGameStage + " | " + mState);
                }
            }
        }

        /// <summary>
        /// Reached only while the state is Reconnecting. A role ID above 0 completes the reconnect.
        /// A role ID of 0, which includes null data, or any other non-positive value except -1010,
        /// counts as a failed attempt.
        /// </summary>
        private static void HandleReconnect_CMD_INIT_GAME(SocketConnectEventArgs e)
        {
            if (HandleReconnect_CMD_INIT_GAMELayer != null && HandleReconnect_CMD_INIT_GAMELayer(e)) return;

            RoleData roleData = DataHelper.BytesToObject<RoleData>(e.bytesData, 0, e.bytesData.Length);
            long roleID = roleData == null ? 0 : roleData.RoleID;
            Debug.Log("ConnectManager Handle InitGame. roleID " + roleID);

            if (mGameStage == GameStage.InGame && mState == GameConnectionState.Reconnecting)
            {
                if (roleID > 0) //reconnect success
                {
                    mState = GameConnectionState.Connected;
                    StartInGameHeartbeatCheck();
                    if (ReconnectSuccessHandler != null)
                        ReconnectSuccessHandler(roleData);
                    else Debug.LogError("ConnectManager Unhandled ReconnectSuccess at " + mGameStage);
                }
                else if (-1010 == roleID)
                {
                    MessageBoxView.ShowMessageBox(Global.GetLang("STR_111019"), Global.GetLang("Store_Sure"),
                        (MessageBoxView s) =>
                        {
                            s.CloseWindow();
                            JoystickModule.ReturnLogin(BackLoginEvent.GameToLogin, false);
                        });
                }
                else //reconnect failed
                {
                    // The role ID is narrowed to int for ErrorCode, and the full roleData is
                    // attached for the error handler.
                    OnReconnectFailed(new NetworkErrorEventArgs()
                    {
                        ErrorType = NetErrorType.Protocol,
                        ErrorCode = (int)roleID,
                        ErrorCmdID = (int)TCPGameServerCmds.CMD_INIT_GAME,
                        ErrorData = roleData,
                    });
                }
            }
            else
            {
                Debug.LogError("ConnectManager receive INIT_GAME in an unhandled situation " + mGameStage + " | " + mState);
            }
        }

        private static void HandlePreGame_CMD_SYNC_EMPTY(SocketConnectEventArgs e)
        {
            if (HandlePreGame_CMD_SYNC_EMPTYLayer != null && HandlePreGame_CMD_SYNC_EMPTYLayer(e)) return;

            // A CMD_SYNC_EMPTY reply answers the outstanding pre-game probe.
            ResetPreGameHeartBeatData();
        }

        /// <summary>
        /// Marks the probe answered and clears the deadline, so the next tick sends a new probe
        /// instead of checking for a timeout.
        /// </summary>
        public static void ResetPreGameHeartBeatData()
        {
            mPreGameHeartbeatReceived = true;
            mPreGameHeartbeatTimeout = 0;
        }

        /// <summary>
        /// Computes the round-trip time, for example a send at 50000 and a reply at 50120 give a
        /// ConnectionRTT of 120 ms.
        /// </summary>
        private static void HandleInGame_CMD_SPR_CHECK(SocketConnectEventArgs e)
        {
            if (HandleInGame_CMD_SPR_CHECKLayer != null && HandleInGame_CMD_SPR_CHECKLayer(e)) return;

            mInGameHeartbeatReceived = true;
            mConnRTT = Time.milliseconds - mInGameHeartbeatTime;
            // Setting this to 0 means no probe is outstanding, which turns off the timeout branch
            // until the next send.
            mInGameHeartbeatTime = 0;
        }

        /// <summary>
        /// With tries left, it decrements the count and retries after RECONNECT_DELAY_TIME.
        /// Starting from 2 the counts go 2, 1, 0, so the third failure closes the connection and
        /// calls ReconnectErrorHandler.
        /// </summary>
        private static void OnReconnectFailed(NetworkErrorEventArgs error)
        {
            if (OnReconnectFailedLayer != null && OnReconnectFailedLayer(error)) return;

            Debug.LogError("ConnectManager ReconnectFailed. remain auto reconnect time " + mAutoReconnectTry + " | " + error);
            if (mAutoReconnectTry > 0)
            {
                --mAutoReconnectTry;
                // Must be set before calling ReconnectServer: Reconnecting would be rejected
                // there, and any other state would reset the retry count to 2.
                mState = GameConnectionState.ReconnectFailed;
                ReconnectServer(RECONNECT_DELAY_TIME);
            }
            else
            {
                CloseConnection();
                if (ReconnectErrorHandler != null)
                    ReconnectErrorHandler(error);
                else Debug.LogError("ConnectManager Unhandled ReconnectError at " + mGameStage + " | " + error);
            }
        }

        /// <summary>
        /// Replaces any existing pre-game timer and marks the heartbeat as received, so the first
        /// tick sends a probe without checking for a timeout.
        /// </summary>
        private static void StartPreGameHeartbeatCheck()
        {
            if (StartPreGameHeartbeatLayer != null && StartPreGameHeartbeatLayer()) return;

            if (mPreGameTimeoutTimer != null) mPreGameTimeoutTimer.Dispose();
            mPreGameHeartbeatReceived = true;
            mPreGameHeartbeatTimeout = 0;

            mPreGameTimeoutTimer = new DispatcherTimer("PreGameHeatbeatCheck");
            mPreGameTimeoutTimer.IntervalSeconds = PRE_INTER_SECOND;
            mPreGameTimeoutTimer.Start();
            mPreGameTimeoutTimer.Tick = StartPreGameHeartbeatCheck_Tick;
        }

        /// <summary>
        /// Does nothing unless the state is Connected. An answered probe triggers a new probe with
        /// a deadline of now plus PRE_PING_TIME_OUT. An unanswered probe is resent each tick
        /// without moving the deadline, until the deadline is passed. For example, a probe at 20000
        /// sets the deadline to 30000, and the first tick after 30000 reports a timeout.
        /// </summary>
        private static void StartPreGameHeartbeatCheck_Tick(object sender, System.EventArgs args)
        {
            if (mState != GameConnectionState.Connected) return;

            if (mPreGameHeartbeatReceived)
			{
                mPreGameHeartbeatTimeout = Time.milliseconds + PRE_PING_TIME_OUT;
                mPreGameHeartbeatReceived = false;
                // The probe payload is the platform user ID followed by ":0".
                string strResult = new System.Text.StringBuilder(GameLoginManager.Contex.PlatformUID).Append(":").Append(0).ToString();
                GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool, strResult, (int)TCPGameServerCmds.CMD_SYNC_EMPTY));
            }
            else if (mPreGameHeartbeatTimeout > 0 && Time.milliseconds > mPreGameHeartbeatTimeout)
            {
                //设置超时
                Debug.LogError("ConnectManager heart beat time out in PreGame stage");
                // The timer keeps running, so this report repeats on each later tick while the
                // state stays Connected.
                ConnectionErrorHandler(new NetworkErrorEventArgs() { ErrorType=NetErrorType.Timeout });
            }
            else
            {
                string strResult = new System.Text.StringBuilder(GameLoginManager.Contex.PlatformUID).Append(":").Append(0).ToString();
                GameClient.SendData(TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool, strResult, (int)TCPGameServerCmds.CMD_SYNC_EMPTY));
            }
        }

        /// <summary>
        /// Replaces any existing in-game timer. With the heartbeat marked received and the time at
        /// 0, the first tick sends a probe straight away.
        /// </summary>
        private static void StartInGameHeartbeatCheck()
        {
            if (StartInGameHeartbeatLayer != null && StartInGameHeartbeatLayer()) return;

            if (mInGameTimeoutTimer != null) mInGameTimeoutTimer.Dispose();
            mInGameHeartbeatReceived = true;
            mInGameHeartbeatTime = 0;

            mInGameTimeoutTimer = new DispatcherTimer("InGameHeatbeatCheck");
            mInGameTimeoutTimer.IntervalSeconds = INGAME_INTER_SECOND;
            mInGameTimeoutTimer.Start();
            mInGameTimeoutTimer.Tick = StartInGameHeartbeatCheck_Tick;
        }

        /// <summary>
        /// Unlike the pre-game check, an unanswered probe is not resent; the tick only tests for a
        /// timeout. For example, a probe sent at 40000 times out on the first tick after 50000.
        /// </summary>
        private static void StartInGameHeartbeatCheck_Tick(object sender, System.EventArgs args)
        {
            if (mState != GameConnectionState.Connected) return;

            if (mInGameHeartbeatReceived)
            {
                mInGameHeartbeatReceived = false;

                //client send heartbeat packet
                long ticks = System.DateTime.Now.Ticks;
                CheckMsgReq req = new CheckMsgReq();
                req.roleId = Global.Data.RoleID;
                req.frameCount = mInGameHeartbeatCount++;
                // Dividing by 10000 converts DateTime ticks of 100 ns into milliseconds.
                req.cltMills = ticks / 10000; //1 lTick = 100 nano second = 100 / (10^9) second = 0.0001 ms
                byte[] cmdData = DataHelper.ObjectToBytes<CheckMsgReq>(req);
                TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(GameClient.OutPacketPool, cmdData, 0, cmdData.Length, (int)TCPGameServerCmds.CMD_SPR_CHECK);
                GameClient.SendData(packet);

                // Records the send time, which ConnectionRTT and the timeout check both measure
                // from.
                mInGameHeartbeatTime = Time.milliseconds;
                mLastSendHeartbeatTicks = ticks;
            }
            else if (mInGameHeartbeatTime > 0 && Time.milliseconds - mInGameHeartbeatTime > INGAME_PING_TIME_OUT)
            {
                Debug.LogError("ConnectManager heart beat time out in InGame stage");
                ConnectionErrorHandler(new NetworkErrorEventArgs() {ErrorType=NetErrorType.Timeout});
            }
        }
    }

    /// <summary>
    /// Protobuf contract: the ProtoMember numbers identify fields on the wire, so changing or
    /// reusing them breaks compatibility with anything that exchanges this data.
    /// </summary>
    [ProtoContract]
    public class ServerVerifySIDData
    {
        [ProtoMember(1)]
        public string strPlatformUserID = "";
        [ProtoMember(2)]
        public string strAccountName = "";
        [ProtoMember(3)]
        public long lTime = 0;
        [ProtoMember(4)]
        public string strCM = "1";
        [ProtoMember(5)]
        public string strToken = "";
        [ProtoMember(6)]
        public string QQ = "";           //for common
        [ProtoMember(7)]
        public string payType = "test";  //for common
        [ProtoMember(8)]
        public string UserState = "0"; //防沉迷用户状态
    }

	/// <summary>
	/// Plain data holder for login results and the chosen server endpoint. It has no behaviour.
	/// </summary>
	public class GallenexLoginContext{
		public int retCode;
		public string user_id;
		public string sid;
		public string plat_name;
		public string game_id;
		public string user_name;
		public string login_channel;
		public string userPlatformId;	//登陆平台id 用于customsid加密
		public int function_type;
		public string ServerIP = "";
		public string ServerIPv6 = "";
		public int ServerID;
		
		public int ServerPort;
		
		public string UnixSeconds;
	}

    /// <summary>
    /// Plain data holder for account, platform, SDK and server details used during login. The
    /// string defaults avoid null for the fields that have them.
    /// </summary>
    public class LoginContext
	{
		public string UserID = "";
		public string Password = "";
		
		public string ServerIP = "";
		public string ServerIPv6 = "";
		public string PlatformUName;
		public string PlatformUID;
		public string ClientToken;
		public string ServerLoginToken;
		
		public int ServerPort;
		public int ServerID;
        public int IsAdult;
        public int LoginOnToken;
        public string UnixSeconds;

        public string SDKChannel = "";
        public string SDKToken = "";
        public string SDKPf = "";
        public string SDKPfKey = "";
        public string RoleId = "";
        public string PlatName;
        public string GameId;
        public string SDKExtraJson = "";
        public bool   NeedHttpDns;
        public int payRetInfo;
        public int region = 1;
        public int ClientInfo = 0;
        public string expandParams;
    }

    /// <summary>
    /// Holds an alternate server endpoint. IsValid checks only ServerIP, and Init leaves ServerIPv6
    /// unchanged.
    /// </summary>
    public class KuaFuLoginContext
    {
        public string ServerIP = "";
        public string ServerIPv6 = "";
        public int ServerPort;
        public int ServerID;

        public bool IsValid()
        {
            return !string.IsNullOrEmpty(ServerIP);
        }

        public void Init(string serverIP, int serverPort, int serverID)
        {
            ServerIP = serverIP;
            ServerPort = serverPort;
            ServerID = serverID;
        }

        public void Clear()
        {
            // Null and -1 act as the cleared markers, and IsValid reports false afterwards because
            // IsNullOrEmpty treats null as empty.
            ServerIP = null;
            ServerPort = -1;
            ServerID = -1;
        }
    }
}
