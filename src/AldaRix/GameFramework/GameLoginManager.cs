/*
 * Drives a static, phase-tracked login to the login server. LoginToServer picks a route: direct
 * test server, HTTP DNS resolve, KuaFu token or platform HTTP verification. Each route fills
 * Contex with UID, name, timestamp, adult flag and token, then opens a TCP connection that sends
 * CMD_LOGIN_ON2, preceded by CMD_USER_VERIFY when password login is on. Replies are dispatched by
 * command ID, and a successful LoginOn2 hands over to GameConnectionManager.LoginToServer. Every
 * step checks or advances mLoginPhase, and every failure resets it to None so a new login can
 * start.
 */
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using ZalbeRia;
using AldaRix.Network;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using Server.Tools;
using Server.Data;
using AldaRix.SDKManagement;

namespace AldaRix.GameFramework {
    public static class GameLoginManager
    {
        /// <summary>
        /// LoginToServer only starts from None; failures, OnGameLoginFailed and Logout put it back
        /// to None.
        /// </summary>
        public static LoginPhase mLoginPhase = LoginPhase.None;
        public static LoginPhase LoginStage { get { return mLoginPhase; } }

        /// <summary>
        /// Contex holds the normal login details; when KuaFuContex.IsValid() its address, port and
        /// server ID take precedence in the properties below.
        /// </summary>
        public static LoginContext Contex = new LoginContext();
        public static KuaFuLoginContext KuaFuContex = new KuaFuLoginContext();

        /// <summary>
        /// Each of these four getters returns the KuaFu value whenever KuaFuContex.IsValid(),
        /// otherwise the normal context's value, so callers never choose the context themselves.
        /// </summary>
        public static string ServerIP
        {
            get
            {
                if (KuaFuContex.IsValid())
                {
                    return KuaFuContex.ServerIP;
                }
                else
                {
                    return Contex.ServerIP;
                }
            }
        }

        public static string ServerIPv6
        {
            get
            {
                if (KuaFuContex.IsValid())
                {
                    return KuaFuContex.ServerIPv6;
                }
                else
                {
                    return Contex.ServerIPv6;
                }
            }
        }
        public static int ServerPort
        {
            get
            {
                if (KuaFuContex.IsValid())
                {
                    return KuaFuContex.ServerPort;
                }
                else
                {
                    return Contex.ServerPort;
                }
            }
        }
        public static int ServerID
        {
            get
            {
                if (KuaFuContex.IsValid())
                {
                    return KuaFuContex.ServerID;
                }
                else
                {
                    return Contex.ServerID;
                }
            }
        }

        /// <summary>
        /// Stored by LoginToServer; each final outcome invokes the matching callback and clears it,
        /// so a later event cannot report the same login twice.
        /// </summary>
        public static Action<NetworkErrorEventArgs> mOnLoginStageError;
        public static Action mOnLoginSuccess;
        public static Action mOnCheckIsAdult;

        /// <summary>
        /// Precondition: the phase must be None, otherwise the call only logs and returns without
        /// touching the stored callbacks.
        /// </summary>
        public static void LoginToServer(Action successHandler, Action<NetworkErrorEventArgs> errorHandler, Action checkAdultHandler)
        {
            if (mLoginPhase != LoginPhase.None)
            {
                Debug.LogError("LoginManager Login stage should be None, call Logout first. " + mLoginPhase);
                return;
            }

            MSDKHub.ReportEvent("StartLoginToServer");
            ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom106");

            mOnLoginSuccess = successHandler;
            mOnLoginStageError = errorHandler;
            mOnCheckIsAdult = checkAdultHandler;

            // This can only turn NeedHttpDns off: it is ANDed with whether the DisableHttpDns
            // config value is 0.
            Contex.NeedHttpDns &= UnifiedConfig.SpecialPara.GetIntData("DisableHttpDns") == 0;

            //租用服可能会被强制挪服, 走httpDNS会无法自动访问
            Contex.NeedHttpDns = false;

            //当使用直连登录服, 模拟返回平台验证的结果
            if (Global.CurrentDirectConnectServerInfo != null)
            {
                // The direct-connect route skips platform verification and fills the login fields
                // locally before connecting with Contex's own addresses.
                SimulateTMPlatVerify();
                Debug.LogError("CurrentIsDirectConnectServer");
                mLoginPhase = LoginPhase.ConnectServer1;
                //连接登录服务器
                mLegacyLoginClient = NetworkManager.ConnectServer(Contex.ServerIP, Contex.ServerIPv6, ServerPort, HandleLegacyLoginServerEvents);
            }
            else if (Contex.NeedHttpDns)
            {
                // The result arrives in OnHttpDNSResolved, which only proceeds while the phase is
                // still HttpDNSResolve.
                mLoginPhase = LoginPhase.HttpDNSResolve;
                SDKInterface.Instance.ResolveUrlAsync(ServerIP, OnHttpDNSResolved);
            }
            else if (KuaFuContex.IsValid())
            {
                // KuaFu route: the login fields come from KuaFuLoginModule instead of the HTTP
                // verify, so the login server is contacted at once using the KuaFu address.
                KuaFuLoginModule.Instance.GetLoginOn2Token(
                    out Contex.PlatformUID,
                    out Contex.PlatformUName,
                    out Contex.UnixSeconds,
                    out Contex.ServerLoginToken,
                    out Contex.IsAdult);

                mLoginPhase = LoginPhase.ConnectServer1;
                //连接登录服务器
                mLegacyLoginClient = NetworkManager.ConnectServer(KuaFuContex.ServerIP, KuaFuContex.ServerIPv6, ServerPort, HandleLegacyLoginServerEvents);
            }
            else
            {
                // Default route: the HTTP verify reply in OnPlatformUIDVerifyRespond is what opens
                // the TCP connection.
                mLoginPhase = LoginPhase.PlatformVerify;
                StartPlatformUIDVerify();
            }
        }

        public static void Logout()
        {
            // Nothing is pending in None, so a repeated Logout does nothing and does not call
            // BackToPreLoginStage again.
            if (mLoginPhase == LoginPhase.None) 
                return;

            mLoginPhase = LoginPhase.None;
            mOnLoginStageError = null;
            mOnLoginSuccess = null;
            mOnCheckIsAdult = null;

            // Both verify fields must be null again, or the next StartPlatformUIDVerify aborts
            // with "Undefined Inner State".
            if (mPlatformUIDVerifyCoroutine != null)
            {
                mPlatformUIDVerifyCoroutine.Dispose();
                mPlatformUIDVerifyCoroutine = null;
            }

            if (mPlatformUIDVerifyTask != null)
            {
                mPlatformUIDVerifyTask.Stop();
                mPlatformUIDVerifyTask = null;
            }

            if (mLegacyLoginClient != null)
            {
                ClearLegacyLoginConnection();
            }

            GameConnectionManager.BackToPreLoginStage();
        }

        /// <summary>
        /// Marks the login GameLogined and reports success once. It then drops all three callbacks,
        /// so a second success or a later error reports nothing.
        /// </summary>
        public static void OnGameLoginSuccess()
        {
            Debug.Log("GameLoginManager OnGameLoginSuccess ");
            mLoginPhase = LoginPhase.GameLogined;

            mOnLoginSuccess?.Invoke();

            mOnLoginStageError = null;
            mOnLoginSuccess = null;
            mOnCheckIsAdult = null;
        }

        /// <summary>
        /// Resets the phase so LoginToServer may be called again, and reports the error at most
        /// once.
        /// </summary>
        public static void OnGameLoginFailed(NetworkErrorEventArgs e)
        {
            Debug.Log("GameLoginManager OnGameLoginFailed " + e);
            mLoginPhase = LoginPhase.None;

            mOnLoginStageError?.Invoke(e);
            mOnLoginStageError = null;
        }

        public static void OnHttpDNSResolved(string ipv4, string ipv6)
        {
            Debug.Log("GameLoginManager OnHttpDNSResolved ipv4 | ipv6 | " + mLoginPhase);

            // A result arriving after Logout, or after the phase has moved on, is dropped here.
            if (mLoginPhase != LoginPhase.HttpDNSResolve)
                return;

            // Only an empty IPv4 result counts as failure; an empty IPv6 is stored as it is.
            if (string.IsNullOrEmpty(ipv4))
            {
                mLoginPhase = LoginPhase.None;

                mOnLoginStageError?.Invoke(new NetworkErrorEventArgs()
                {
                    ErrorType = NetErrorType.Platform,
                    ErrorMsg = "UrlResolveFailed"
                });
                mOnLoginStageError = null;
                return;
            }

            // The resolved addresses overwrite those of whichever context is active, so later
            // ServerIP and ServerIPv6 reads return them.
            if (KuaFuContex.IsValid())
            {
                KuaFuContex.ServerIP = ipv4;
                KuaFuContex.ServerIPv6 = ipv6;

                KuaFuLoginModule.Instance.GetLoginOn2Token(
                    out Contex.PlatformUID,
                    out Contex.PlatformUName,
                    out Contex.UnixSeconds,
                    out Contex.ServerLoginToken,
                    out Contex.IsAdult);

                mLoginPhase = LoginPhase.ConnectServer1;
                //连接登录服务器
                mLegacyLoginClient = NetworkManager.ConnectServer(KuaFuContex.ServerIP, KuaFuContex.ServerIPv6, ServerPort, HandleLegacyLoginServerEvents);
            }
            else
            {
                Contex.ServerIP = ipv4;
                Contex.ServerIPv6 = ipv6;

                mLoginPhase = LoginPhase.PlatformVerify;
                StartPlatformUIDVerify();
            }
        }

        //对于测试直连服务器,模拟返回服务器平台登录验证的参数
        public static void SimulateTMPlatVerify()
        {
            // UserID is used as both platform UID and name, and the adult flag is fixed at 1 on
            // this path.
            Contex.PlatformUID = Contex.UserID;
            Contex.PlatformUName = Contex.UserID;
            Contex.UnixSeconds = DataHelper.UnixSecondsNow().ToString();
            Contex.IsAdult = 1;
            // With UserID "u1", UnixSeconds "100" and ClientToken "t", the text is
            // "u1"+"u1"+"100"+"1"+"t" = "u1u11001t", and its lowercase MD5 becomes
            // ServerLoginToken.
            string info_static = Contex.PlatformUID + Contex.PlatformUName + Contex.UnixSeconds + Contex.IsAdult + Contex.ClientToken;
            Contex.ServerLoginToken = MD5Helper.get_md5_string(info_static).ToLower();
        }

        #region Platform Verify

        /// <summary>
        /// The HTTP request and the coroutine that pumps it; both are non-null only while a verify
        /// is in flight.
        /// </summary>
        public static HttpTask mPlatformUIDVerifyTask;
        public static SimpleYieldCommand mPlatformUIDVerifyCoroutine;
        /// <summary>
        /// Number of retries after empty or unreadable replies; reset to 0 on success, on giving up
        /// and on exception.
        /// </summary>
        public static int mVerifyNum = 0;

        public static void StartPlatformUIDVerify()
        {
            // A leftover task or coroutine means the state is inconsistent, so the login fails
            // instead of starting a second request.
            if (mPlatformUIDVerifyTask != null || mPlatformUIDVerifyCoroutine != null)
            {
                Debug.Log("LoginManager StartPlatformUIDVerify inner state undefined, could possible lead to infinity recursive, stop login process "
                    + (mPlatformUIDVerifyTask != null) + " | " + (mPlatformUIDVerifyCoroutine != null));

                mLoginPhase = LoginPhase.None;

                mOnLoginStageError?.Invoke(new NetworkErrorEventArgs()
                {
                    ErrorType = NetErrorType.Platform,
                    ErrorMsg = "Undefined Inner State"
                });
                mOnLoginStageError = null;
                return;
            }

            //构造平台验证消息
            string postJsonData = "{\"uid\":\"" + Contex.UserID + "\",\"strAppId\":\"" + Contex.GameId + "\",\"strPlatName\":\"" + Contex.PlatName + "\",\"sid\":\"" + Contex.ClientToken + "\"}";

            //构造http POST完整url
            string postUrl = PlatformConfigs.GetUserVerifyUrl + "sidinfo.php";

            //构造上传到验证服务器的信息格式
            Hashtable verifyPostContainer = new Hashtable();
            // strMD5 is the lowercase MD5 of a fixed salt, then the JSON, then the lTime value, in
            // that order; changing either value or the order changes the signature.
            verifyPostContainer["strSID"] = postJsonData;
            verifyPostContainer["lTime"] = TimeManager.GetTimeStamp();
            verifyPostContainer["strMD5"] = MD5Helper.get_md5_string("YOUR_VERIFY_SALT" + postJsonData + verifyPostContainer["lTime"]).ToLower();
            string postOriginalText = MUJson.jsonEncode(verifyPostContainer);

            // The reply bytes are handed to OnPlatformUIDVerifyRespond.
            mPlatformUIDVerifyTask = new HttpTask(postUrl, postOriginalText, OnPlatformUIDVerifyRespond, 3000, 3);

            // Each evaluation pumps the task once, and reports completion once the task is gone or
            // no longer processing.
            mPlatformUIDVerifyCoroutine = new SimpleYieldCommand(() =>
            {
                if (mPlatformUIDVerifyTask != null)
                    mPlatformUIDVerifyTask.Update();

                return mPlatformUIDVerifyTask == null || !mPlatformUIDVerifyTask.IsProcessing;
            }, null);
        }

        public static void OnPlatformUIDVerifyRespond(byte[] returnBytes)
        {
            ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom107");
            Debug.Log("LoginManager OnPlatformUIDVerifyRespond " + (returnBytes != null));

            // Cleared first because the retry below calls StartPlatformUIDVerify, which aborts
            // while either field is still set.
            mPlatformUIDVerifyCoroutine = null;
            mPlatformUIDVerifyTask = null;

            try
            {
                ServerVerifySIDData tmServerData = null;

                // Null or empty bytes, or bytes that do not convert to an object, fall through to
                // the retry logic below.
                if (returnBytes != null && returnBytes.Length > 0)
                {
                    tmServerData = DataHelper.BytesToObject<ServerVerifySIDData>(returnBytes, 0, returnBytes.Length);
                    if (tmServerData != null)
                    {
                        mVerifyNum = 0;

                        Debug.Log("GameLoginManager platform verify result " + tmServerData.strPlatformUserID);

                        // Without current server info the maintenance check is skipped and the
                        // login continues.
                        TMServerLeafInfo serverInfo = IServerListService.Instance.GetCurServerInfo();
                        if (serverInfo != null)
                        {
                            Debug.Log("GameLoginManager responseData.UserState | " + tmServerData.UserState + " | serverInfo.HasFlag(ServerFlagMask.Unavaliable) | " + serverInfo.HasFlag(ServerFlagMask.Unavaliable) + " | serverInfo.flag | " + serverInfo.flag);
                            // A UserState of "0" on a server flagged Unavaliable stops the login
                            // with a Platform error, ErrorCode -5.
                            if (tmServerData.UserState == "0" && serverInfo.HasFlag(ServerFlagMask.Unavaliable))
                            {
                                Debug.Log("GameLoginManager platform verify Non-white-list And show under maintenance");
                                mLoginPhase = LoginPhase.None;
                                mOnLoginStageError?.Invoke(new NetworkErrorEventArgs() { ErrorType = NetErrorType.Platform, ErrorCode = -5 });
                                return;
                            }
                        }

                        Contex.PlatformUID = tmServerData.strPlatformUserID;
                        Contex.PlatformUName = tmServerData.strAccountName;
                        Contex.UnixSeconds = tmServerData.lTime + "";
                        // The token is trimmed before being stored, and strCM becomes the adult
                        // flag through SafeConvertToInt32.
                        Contex.ServerLoginToken = tmServerData.strToken.Trim();
                        Contex.IsAdult = Global.SafeConvertToInt32(tmServerData.strCM);

                        ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom108"); //平台分配roleid成功率，判断玩家是否在一个安逸的环境下注册

                        mLoginPhase = LoginPhase.ConnectServer1;
                        mLegacyLoginClient = NetworkManager.ConnectServer(Contex.ServerIP, Contex.ServerIPv6, ServerPort, HandleLegacyLoginServerEvents);

                        return;
                    }
                }

                // Trace: the first bad reply sees mVerifyNum 0 and retries with it at 1. After the
                // fourth bad reply it is 3, so the login fails. That gives at most four requests
                // in all.
                if(mVerifyNum<3)
                {
                    ++mVerifyNum;
                    Debug.LogError("devlog | 多次申请登陆验证 |" + mVerifyNum);
                    // Each retry waits one second and then builds a completely new request.
                    UIHelper.DelayInvoke(1f,(s,e)=>
                    { 
                        StartPlatformUIDVerify();
                    });
                }
                else
                {
                    mVerifyNum = 0;
                    mLoginPhase = LoginPhase.None;
                    mOnLoginStageError?.Invoke(new NetworkErrorEventArgs()
                    {
                        ErrorType = NetErrorType.Platform,
                        ErrorMsg = "SIDVerifyEmpty"
                    });
                    mOnLoginStageError = null;
                }
            }
            catch (Exception e)
            {
                // Any exception while parsing or connecting fails the login and resets the retry
                // count.
                ZalbeRia.Debug.LogException(e);

                mLoginPhase = LoginPhase.None;
                mOnLoginStageError?.Invoke(new NetworkErrorEventArgs()
                {
                    ErrorType = NetErrorType.Platform,
                    ErrorMsg = "SIDVerifyException"
                });
                mOnLoginStageError = null;
                mVerifyNum = 0;
            }
        }

        #endregion

        /// <summary>
        /// Maps login-server command IDs to handlers; any other command ID is only logged by
        /// HandleLegacyLoginServerEvents.
        /// </summary>
        public static Dictionary<int, SocketConnectEventHandler> mLegacyLoginCmdHandlers = new Dictionary<int, SocketConnectEventHandler>()
        {
            {(int)TCPGameServerCmds.CMD_LOGIN_ON2, Handle_CMD_LOGIN_ON2},
            {(int)TCPGameServerCmds.CMD_USER_VERIFY, Handle_CMD_USER_VERIFY},
            {(int)TCPGameServerCmds.CMD_STOC_H5_SAVE_FCM_VERIFY_INFO, Handle_CMD_STOC_H5_SAVE_FCM_VERIFY_INFO},
        };

        /// <summary>
        /// Set by every route that connects and nulled by ClearLegacyLoginConnection.
        /// </summary>
        public static TCPClient mLegacyLoginClient;

        public static void HandleLegacyLoginServerEvents(object sender, SocketConnectEventArgs e)
        {
            // Any socket error ends the login: connection torn down, phase None, error reported
            // with the socket event type.
            if (e.IsError)
            {
                Debug.Log("GameLoginManager HandleLegacyLoginSocketError " + (ESocketEvent)e.NetSocketType + " | " + e.ErrorMsg);
                mLoginPhase = LoginPhase.None;

                ClearLegacyLoginConnection();

                mOnLoginStageError?.Invoke(new NetworkErrorEventArgs()
                {
                    ErrorType = NetErrorType.Socket,
                    SocketErrorEvent = (ESocketEvent)e.NetSocketType,
                });
                mOnLoginStageError = null;
            }
            else
            {
                // A successful connect arrives as a socket event, not a command, so it is handled
                // before the command lookup.
                if (e.NetSocketType == (int)ESocketEvent.ConnectSuccess)
                {
                    OnLegacyLoginServerConnected();
                    return;
                }

                if (mLegacyLoginCmdHandlers.TryGetValue(e.CmdID, out var handler))
                    handler.Invoke(sender, e);
                else
                    Debug.LogError("Unhandled Login Cmd " + e.CmdID);
            }
        }

        public static void OnLegacyLoginServerConnected()
        {
            Debug.Log("GameLoginManager LegacyLoginServerConnected " + Global.NetVersionData.isPasswordLogin);

            // The phase becomes WaitLoginOn2 in both branches; with password login, LoginOn2 waits
            // for the CMD_USER_VERIFY reply.
            mLoginPhase = LoginPhase.WaitLoginOn2;
            if (!Global.NetVersionData.isPasswordLogin)
            {
                StartLoginOn2();
            }
            else
            {
                // Username, password and server ID are written to PlayerPrefs before the verify
                // request is sent.
                PlayerPrefs.SetString("userName", Contex.UserID);
                PlayerPrefs.SetString("password", Contex.Password);
                PlayerPrefs.SetInt("NewLastServerInfoID", Contex.ServerID);

                CSUserVerify sendData = new CSUserVerify();
                // Uses the same fixed value 20140624 that prefixes the LoginOn2 command text.
                sendData.verSign = 20140624;
                sendData.uid = Contex.PlatformUID;
                sendData.password = Contex.Password;

                Debug.Log("Send CMD_USER_VERIFY " + sendData.verSign + " :  cmdData.uid : cmdData.password ");
                byte[] bytesData = DataHelper.ObjectToBytes<CSUserVerify>(sendData);

                TCPOutPacket tcpOutPacket = new TCPOutPacket()
                {
                    PacketCmdID = (int)TCPGameServerCmds.CMD_USER_VERIFY
                };
                tcpOutPacket.FinalWriteData(bytesData);

                mLegacyLoginClient.SendData(tcpOutPacket);
            }
        }

        public static void Handle_CMD_USER_VERIFY(object sender, SocketConnectEventArgs e)
        {
            SCUserVerify verifyData = DataHelper.BytesToObject<SCUserVerify>(e.bytesData, 0, e.bytesData.Length);
            Debug.Log("GameLoginManager Handle CMD_USER_VERIFY ");

            int userId = 0;
            // A UserID that does not parse leaves userId at 0, which passes the check; only a
            // negative number counts as failure and is reported as ErrorCode.
            Int32.TryParse(verifyData.UserID, out userId);
            if (userId >= 0)
            {
                Contex.PlatformUID = verifyData.UserID;
                Contex.PlatformUName = verifyData.UserName;
                Contex.ServerLoginToken = verifyData.UserToken.Trim();
                Contex.ServerID = verifyData.GameServerID;
                Contex.IsAdult = verifyData.UserIsAdult;

                // An IsAdult of -1 hands control to the adult check callback instead of
                // continuing. StartLoginOn2 then runs when CMD_STOC_H5_SAVE_FCM_VERIFY_INFO
                // arrives.
                if (Contex.IsAdult == -1)
                {
                    mOnCheckIsAdult.Invoke();
                }
                else
                {
                    StartLoginOn2();
                }
            }
            else
            {
                mLoginPhase = LoginPhase.None;

                ClearLegacyLoginConnection();

                mOnLoginStageError?.Invoke(new NetworkErrorEventArgs()
                {
                    ErrorType = NetErrorType.Protocol,
                    ErrorCmdID = (int)TCPGameServerCmds.CMD_USER_VERIFY,
                    ErrorCode = userId,
                });
                mOnLoginStageError = null;
            }
        }

        public static void Handle_CMD_STOC_H5_SAVE_FCM_VERIFY_INFO(object sender, SocketConnectEventArgs e)
        {
            Debug.Log("GameLoginManager TCPGameServerCmds.CMD_STOC_H5_SAVE_FCM_VERIFY_INFO");
            // Resumes the login paused at the adult check; the packet's payload is not read.
            StartLoginOn2();
        }

        public static void StartLoginOn2()
        {
            // Example: UID "1001", name "alice|x", seconds "100", adult 1, token "ab" and server 5
            // give "20140624:1001:alice:100:1:ab:5".
            string strcmd = new StringBuilder(20140624.ToString())
                .Append(':')
                .Append(Contex.PlatformUID)
                .Append(':')
                .Append(Contex.PlatformUName.Split('|')[0])
                .Append(':')
                .Append(Contex.UnixSeconds)
                .Append(':')
                .Append(Contex.IsAdult)
                .Append(':')
                .Append(Contex.ServerLoginToken)
                .Append(':')
                .Append(ServerID)
                .ToString();

            Debug.Log("GameLoginManager Send CMD_LOGIN_ON2  uid | " + Contex.PlatformUID);

            ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom109");

            //编码类
            UTF8Encoding convertObj = new UTF8Encoding(false);
            byte[] bytesData = convertObj.GetBytes(strcmd);

            TCPOutPacket tcpOutPacket = new TCPOutPacket()
            {
                PacketCmdID = (int)TCPGameServerCmds.CMD_LOGIN_ON2
            };
            tcpOutPacket.FinalWriteData(bytesData);

            mLegacyLoginClient.SendData(tcpOutPacket);
        }

        public static void Handle_CMD_LOGIN_ON2(object sender, SocketConnectEventArgs e)
        {
            ZalbeRia.MSDK.GallenexAdjustReportMgr.AdjustNormalReport("custom110");
            Debug.Log("GameLoginManager Handle_CMD_LOGIN_ON2 " + e.fields[0]);
            // The login connection is closed on either outcome; the connection to the game server
            // is left to GameConnectionManager.
            ClearLegacyLoginConnection();

            int resultId = 0;
            // The first field is the result; a non-numeric value parses to 0 and is taken as
            // success.
            Int32.TryParse(e.fields[0], out resultId);

            if (resultId >= 0)
            {
                Debug.Log("GameLoginManager LoginOn2 success, go to UserLoginVerified phase ");
                mLoginPhase = LoginPhase.UserLoginVerified;

                // On success field 0 also serves as the UID, and fields 1 and 2 are name and
                // token. An optional field 3 replaces IsAdult, and an unparseable value there
                // gives 0.
                Contex.PlatformUID = e.fields[0].Trim();
                Contex.PlatformUName = e.fields[1].Trim();
                Contex.ServerLoginToken = e.fields[2].Trim();
                if (e.fields.Length > 3)
                    Int32.TryParse(e.fields[3], out Contex.IsAdult);

                GameConnectionManager.LoginToServer();

                return;
            }

            Debug.Log("GameLoginManager LoginOn2 failed, back to None phase " + resultId);
            mLoginPhase = LoginPhase.None;

            int waitTime = 0;
            // Only for this code is field 1 parsed as a wait time and passed on as DelayEnterTime;
            // every other failure passes 0.
            if (resultId == -11009) //微端禁止登陆
            {
                int.TryParse(e.fields[1], out waitTime);
            }

            mOnLoginStageError?.Invoke(new NetworkErrorEventArgs()
            {
                ErrorType = NetErrorType.Protocol,
                ErrorCmdID = (int)TCPGameServerCmds.CMD_LOGIN_ON2,
                ErrorCode = resultId,
                DelayEnterTime = waitTime,
            });
            mOnLoginStageError = null;
        }

        public static void ClearLegacyLoginConnection()
        {
            // Dereferences mLegacyLoginClient directly, so it expects a live connection. Detaching
            // the handler keeps later events from this socket out of
            // HandleLegacyLoginServerEvents.
            mLegacyLoginClient.Close();
            mLegacyLoginClient.SocketEventHandler = null;
            mLegacyLoginClient = null;
        }
    }
}
