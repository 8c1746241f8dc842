/*
 * Bridges the game client and a platform login SDK. It turns the SDK's login, wake-up, share,
 * group, install-invite and push-token callbacks into login-context updates, UI events and
 * return-to-login flows, and it sends SDK-side data to the game server. The shared singleton holds
 * the switch flags that Init reads from config, the login and wake-up flags, the privilege payload
 * and the group status, and later calls read all of these. Init should run before any switch
 * property is read, because until then every flag is false; InitCallBack registers the handlers
 * the SDK calls later. Static helpers build analytics events, device strings, icon paths and a
 * signed parameter string from the current SDK login result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using PELLAREX;
using ZalbeRia;
using ZalbeRia.MSDK;
using AldaRix.GameFramework;
using AldaRix.Network;
using AldaRix.GameLogic;
using Framework;
using Framework.Hotfix;
using Server.Data;
using Server.Tools;
using AldaRix.Audio;

namespace AldaRix.SDKManagement
{
    public class MSDKHub
    {
        /// <summary>
        /// Scratch buffer of 1024 bytes that every TssData poll reuses. Only the first len bytes
        /// the SDK reports are copied into each outgoing packet.
        /// </summary>
        private byte[] mTssPollBuffer = new byte[1024];
        /// <summary>
        /// Millisecond time before which PollTssInGame does nothing. It starts at 0, so the first
        /// poll after connecting goes out at once.
        /// </summary>
        private int mNextTssReportTime;

        /// <summary>
        /// Set when a select-account wake-up arrives before the login UI has opened for the first
        /// time. The flag records the request instead of showing the different-account box at once.
        /// </summary>
        public bool mIsWakeUpDiffAccount = false;
        /// <summary>
        /// While true, a select-account wake-up only sets IsWakeUpDiffAccount; once false, the same
        /// wake-up opens PopDiffAccountMessageBox. Nothing in this class clears it.
        /// </summary>
        public bool FirstOpenLoginUI = true;
        /// <summary>
        /// Becomes true after a successful SDK login result. This class never sets it back to
        /// false, although the public setter allows it.
        /// </summary>
        public bool mIsSDKLoginCallback = false;

        /// <summary>
        /// Payload that SendTencentPrivilegeData sends to the server. InitTencentPrivilegeData and
        /// the QQVIPLevel setter fill it, and InternalHandleSDKLogout clears it.
        /// </summary>
        public TencentPrivilegeData tencentPrivilegeData = new TencentPrivilegeData();
        /// <summary>
        /// Raw flags. HW_OnOff1 and HW_OnOff2 read them and return false while IOS_CHECK is set.
        /// </summary>
        public bool mHW_OnOff1;
        public bool mHW_OnOff2;
        /// <summary>
        /// Raw switch values that Init loads from config, where any value above zero means open.
        /// Read them through PlatformSwitchIsOpen, P1_SwitchIsOpen and StartUpVIPSwitchIsOpen,
        /// which add the IOS_CHECK and external-inclusion gates.
        /// </summary>
        public bool mPlatformSwitchIsOpen;
        public bool mP1_SwitchIsOpen;
        public bool mStartUpVIPSwitchIsOpen;

        /// <summary>
        /// Group status for the role's alliance. HandleGroupDataReturn updates it, and IsBindGroup,
        /// IsJoinGroup and GroupID expose it read-only.
        /// </summary>
        public bool mIsBindGroup = false;
        public bool mIsJoinGroup = false;
        public string mGroupID;

        /// <summary>
        /// Static so that IsMonthCardOpen can read it without the instance; Init sets it from
        /// config.
        /// </summary>
        public static bool mMonsterCardSwitchIsOpen;

        /// <summary>
        /// Starts at -1, meaning no activity ID is stored.
        /// </summary>
        public int OnAwakeActivityID = -1;

        /// <summary>
        /// Shared scratch arrays for every ReportEvent overload. Each call overwrites the leading
        /// slots and passes a count with them, and slots past that count keep values from earlier
        /// calls. Sixteen slots hold up to 13 custom pairs plus openId, channelid and roleId.
        /// </summary>
        private static string[] ReportKeys = new string[16];
        private static string[] ReportValues = new string[16];

        private static MSDKHub mInstance = null;
        public static MSDKHub Instance
        {
            get
            {
                // Created on the first read; every later read returns the same object.
                if (mInstance == null)
                    mInstance = new MSDKHub();
                return mInstance;
            }
        }

        /// <summary>
        /// IsPreEnv checks for the marker file once and caches the answer. Creating or deleting the
        /// file later in the same process does not change the result.
        /// </summary>
        private static bool mIsPreEnvInited = false;
        private static bool mIsPreEnv = false;
        public static bool IsPreEnv
        {
            get
            {
                if (mIsPreEnvInited == false)
                {
                    mIsPreEnv = File.Exists(ZalbeRia.Application.persistentDataPath + "PreUpdate");
                    mIsPreEnvInited = true;
                }

                return mIsPreEnv;
            }
        }

        /// <summary>
        /// Routes TssData packets from the server to OnTssDataCallback. Call it for each play zone
        /// that should receive them.
        /// </summary>
        public static void RegisterNetworkCallback(GamePlayZone playZone)
        {
            playZone.RegisterGameCommandCallback((int)GameCommandID.TssData, OnTssDataCallback);
        }

        /// <summary>
        /// Builds the device and login summary for the role login request. It reads 22 fields from
        /// the current SDK login result, SystemInfo and Screen, joins them with '|' and writes the
        /// result to req.device. The fields are positional, so adding, removing or reordering one
        /// shifts every later field for whoever splits the string.
        /// </summary>
        public static void AppendTlogLoginInfo(RoleLoginOnReq req, int serverId)
        {
            SDKLoginResult loginResult = ZalbeRia.SDKInterface.Instance.Result;
            // When serverId is 7701, that number is written in the channel slot instead of the
            // login channel ID. The CPU slot is built as X_Y_Z from CPUArch, GetCPUMaxFreq and
            // GetCpuCoreNum.
            string[] tlog = new string[] {
                ZalbeRia.SDKInterface.Instance.GetAppID(),
                PlatSDKMgr.MSDKPlatId(),
                "other",
                SystemInfo.DeviceName,
                SystemInfo.NetworkConnectionType.ToString(),
                (serverId == 7701? 7701 : loginResult.channelID).ToString(),
                Application.AppVersion,
                ZalbeRia.SDKInterface.Instance.Result.token,
                serverId.ToString(),
                loginResult.regChannelDis,
                SystemInfo.GetDeviceIndentifier(),
                ZalbeRia.SDKInterface.Instance.GetOAID(),
                            Screen.width.ToString(),
                            Screen.height.ToString(),
                            SystemInfo.GetDpi().ToString(),
                SystemInfo.RAMSize.ToString(),
                SystemInfo.GetRenderDrvName(),
                SystemInfo.GetRenderDrvVersion(),
                string.Format("{0}_{1}_{2}", SystemInfo.CPUArch(), SystemInfo.GetCPUMaxFreq(), SystemInfo.GetCpuCoreNum()),
                SystemInfo.GetOSInfo(),
                ZalbeRia.SDKInterface.Instance.GetDistributeConfigChannelID(),
                ZalbeRia.SDKInterface.Instance.GallenexGetServiceId()
            };

            StringBuilder sb = new StringBuilder();

            // A separator goes only between fields, so a, b, c gives "a|b|c" with no trailing bar.
            // An empty field still keeps its slot, as in "a||c".
            for (int i = 0; i < tlog.Length; i++)
            {
                sb.Append(tlog[i]);
                if (i < (tlog.Length - 1))
                    sb.Append("|");
            }

            ZalbeRia.Debug.Log("Append TLog Info " + sb, true, false);
            req.device = sb.ToString();
        }

        // 0 : 设备关键信息获取, 1 : 跳转的设备信息地址
        public static string GetSystermInfo(int nType)
        {
            // Type 0 inserts PlatSDKMgr._bReConnect as the fourth field. Any other value, not only
            // 1, gives the shorter form without it. Both forms end with the literal text IDFA, not
            // an identifier value.
            if (nType == 0)
            {
                return (ZalbeRia.SystemInfo.DeviceName + "|" + ZalbeRia.SystemInfo.GetDeviceIndentifier() +
                    "|" + ZalbeRia.SystemInfo.GetOSInfo() + "|" + PlatSDKMgr._bReConnect + "|" + "IDFA");
            }
            else
                return ZalbeRia.SystemInfo.DeviceName + "|" + ZalbeRia.SystemInfo.GetDeviceIndentifier() +
                    "|" + ZalbeRia.SystemInfo.GetOSInfo() + "|" + "IDFA";
        }

        /// <summary>
        /// Passes the AntiData bytes of a TencentTssData_s2c payload to the SDK. Any other payload
        /// type is ignored.
        /// </summary>
        public static void OnTssDataCallback(SocketConnectEventArgs e)
        {
            TencentTssData_s2c data = e.objectData as TencentTssData_s2c;

            if (data != null)
            {
                ZalbeRia.SDKInterface.Instance.TssRecordServerData(data.AntiData);
            }
        }

        /// <summary>
        /// Once a login result exists (retCode not -1), openId and channelid are sent, plus roleId
        /// when a role is known (RoleID not -1). Before that, the event goes out by name alone.
        /// Example: a logged-in player with role 5 sends keys openId, channelid and roleId with a
        /// count of 3.
        /// </summary>
        public static void ReportEvent(string name)
        {
            if (ZalbeRia.SDKInterface.Instance.Result.retCode != -1)
            {
                int length = 2;

                ReportKeys[0] = "openId";
                ReportValues[0] = ZalbeRia.SDKInterface.Instance.Result.openID;
                ReportKeys[1] = "channelid";
                ReportValues[1] = ZalbeRia.SDKInterface.Instance.Result.channelID.ToString();

                if (Global.Data.RoleID != -1)
                {
                    ReportKeys[2] = "roleId";
                    ReportValues[2] = Global.Data.RoleID.ToString();
                    length = 3;
                }

                ZalbeRia.SDKInterface.Instance.ReportEvent(name, ReportKeys, ReportValues, length);
            }
            else
            {
                ZalbeRia.SDKInterface.Instance.ReportEvent(name);
            }
        }

        /// <summary>
        /// Same identity rule, but the caller's pair takes slot 0. A logged-in call with a role
        /// therefore sends four pairs, while before login the single pair is passed straight
        /// through.
        /// </summary>
        public static void ReportEvent(string name, string key, string value)
        {
            if (ZalbeRia.SDKInterface.Instance.Result.retCode != -1)
            {
                int length = 3;

                ReportKeys[0] = key;
                ReportValues[0] = value;
                ReportKeys[1] = "openId";
                ReportValues[1] = ZalbeRia.SDKInterface.Instance.Result.openID;
                ReportKeys[2] = "channelid";
                ReportValues[2] = ZalbeRia.SDKInterface.Instance.Result.channelID.ToString();

                if (Global.Data.RoleID != -1)
                {
                    ReportKeys[3] = "roleId";
                    ReportValues[3] = Global.Data.RoleID.ToString();
                    length = 4;
                }

                ZalbeRia.SDKInterface.Instance.ReportEvent(name, ReportKeys, ReportValues, length);
            }
            else
            {
                ZalbeRia.SDKInterface.Instance.ReportEvent(name, key, value);
            }
        }

        /// <summary>
        /// Copies at most 13 custom pairs and then appends the identity pairs after them. Example:
        /// 20 pairs in keeps 13, and adding openId, channelid and roleId gives 16, which exactly
        /// fills the arrays; pairs after the 13th are dropped without notice. Unlike the other
        /// overloads, this one uses the array form even before login, with only the custom pairs.
        /// </summary>
        public static void ReportEvent(string name, List<KeyValuePair<string, string>> customData)
        {
            int length = customData.Count;
            if (length > 13)
            {
                length = 13;
            }

            for (int i = 0; i < length; i++)
            {
                ReportKeys[i] = customData[i].Key;
                ReportValues[i] = customData[i].Value;
            }

            if (ZalbeRia.SDKInterface.Instance.Result.retCode != -1)
            {
                // Each pair is written at the current count before the count grows, so the
                // identity keys land right after the custom pairs with no gap.
                ReportKeys[length] = "openId";
                ReportValues[length] = ZalbeRia.SDKInterface.Instance.Result.openID;
                length += 1;
                ReportKeys[length] = "channelid";
                ReportValues[length] = ZalbeRia.SDKInterface.Instance.Result.channelID.ToString();
                length += 1;

                if (Global.Data.RoleID != -1)
                {
                    ReportKeys[length] = "roleId";
                    ReportValues[length] = Global.Data.RoleID.ToString();
                    length += 1;
                }
            }

            ZalbeRia.SDKInterface.Instance.ReportEvent(name, ReportKeys, ReportValues, length);
        }

        /// <summary>
        /// Sends SDK-collected TssData to the server at most once every 5000 ms, and only while the
        /// game connection is Connected. Example: at 12000 ms with a next time of 10000, it polls,
        /// moves the next time to 17000 and skips every call before then. The time advances even
        /// when the SDK returns no data, so an empty poll still waits the full interval.
        /// </summary>
        public void PollTssInGame()
        {
            if (ZalbeRia.Time.milliseconds > mNextTssReportTime && GameConnectionManager.State == GameConnectionState.Connected)
            {
                mNextTssReportTime = ZalbeRia.Time.milliseconds + 5000;

                int len = ZalbeRia.SDKInterface.Instance.TssPollData(mTssPollBuffer);
                if (len > 0)
                {
                    TCPClient client = GameConnectionManager.GameClient;
                    TencentTssData_c2s gameInfoRet = new TencentTssData_c2s();
                    // Copies into a new array of exactly len bytes. The shared buffer is reused by
                    // the next poll, and its bytes past len belong to nothing in this packet.
                    gameInfoRet.AntiData = new byte[len];
                    Array.Copy(mTssPollBuffer, gameInfoRet.AntiData, len);
                    gameInfoRet.RoleID = Global.Data.RoleID;

                    byte[] buffer = DataHelperEx.ObjectToBytes<TencentTssData_c2s>(gameInfoRet);
                    client.SendData(TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, buffer, 0, buffer.Length, (int)GameCommandID.TssData));
                }
            }
        }

        /// <summary>
        /// Raw flag masked off while IOS_CHECK is set; HW_OnOff2 below follows the same rule.
        /// </summary>
        public bool HW_OnOff1
        {
            get
            {
                return mHW_OnOff1 && !SDKInterface.IOS_CHECK;
            }
        }
        public bool HW_OnOff2
        {
            get
            {
                return mHW_OnOff2 && !SDKInterface.IOS_CHECK;
            }
        }

        /// <summary>
        /// Reads four switches from SpecialPara; any value above zero opens a switch, and zero or
        /// below leaves it closed. Until this runs, every switch property and IsMonthCardOpen
        /// return false.
        /// </summary>
        public void Init()
        {
            mPlatformSwitchIsOpen = UnifiedConfig.SpecialPara.GetIntData("PlatformSwitchIsOpen") > 0;
            mStartUpVIPSwitchIsOpen = UnifiedConfig.SpecialPara.GetIntData("LaunchVIPSwitchIsOpen") > 0;
            mP1_SwitchIsOpen = UnifiedConfig.SpecialPara.GetIntData("P1_SwitchIsOpen") > 0;

            mMonsterCardSwitchIsOpen = UnifiedConfig.SpecialPara.GetIntData("MonthCardSwitchIsOpen") > 0;

            Debug.LogError("_platformSwitchIsOpen:" + mPlatformSwitchIsOpen, true);
            Debug.LogError("_launchVIPSwitchIsOpen:" + mStartUpVIPSwitchIsOpen, true);
            Debug.LogError("_P1_SwitchIsOpen:" + mP1_SwitchIsOpen, true);

            Debug.LogError("mMonsterCardSwitchIsOpen:" + mMonsterCardSwitchIsOpen, true);
        }

        /// <summary>
        /// Hands this instance's handlers to the SDK, which calls them on later events. It has to
        /// run before SDK login, sharing or account deletion for those results to reach this class.
        /// </summary>
        public void InitCallBack()
        {
            SDKInterface.Instance.SetGallenexPersistentCallback(HandleGallenexSDKLoginReturn);

            // Both install-invite entry points share one handler, so HandleOpenInstallCallBack
            // sees results from either.
            SDKInterface.Instance.OpenInstallInviteInit(HandleOpenInstallCallBack);
            SDKInterface.Instance.OpenInstallInviteInitIos(HandleOpenInstallCallBack);

            //注册分享回调
            SDKInterface.Instance.SetShareCallback(HandleSDKShareReturn);
            //获取通知id
            SDKInterface.Instance.GetCDPToken(HandleCDPTokenCallBack);//IOS现在也调，因为IOS的push需要使用。
            SDKInterface.Instance.SetIOSDeleteAccountCallback(HandleIOSSDKDeleteAccountReturn);

        }

        // 返回值处理
        public void HandleGallenexSDKLoginReturn(SDKGallenexLoginResult result)
        {
            // On success, copies the SDK user fields into the login context, and sid is stored as
            // both client token and server login token. The UI event fires for every result,
            // including failures, so listeners must check retCode themselves.
            Debug.Log("MU3Login3 C# HandleGallenexSDKLoginReturn | Gallenex retCode=" + result.retCode, false);
            if (result.retCode == 0)
            {
                GameLoginManager.Contex.UserID = result.user_id;
                GameLoginManager.Contex.ClientToken = result.sid;
                GameLoginManager.Contex.ServerLoginToken = result.sid;//覆盖登录令牌
                GameLoginManager.Contex.PlatName = result.plat_name;
                GameLoginManager.Contex.GameId = result.game_id;

                Debug.Log("MU3Login3 C# HandleGallenexSDKLoginReturn | Gallenex user_id=" + result.user_id, false);
                // sid is logged only as a mask; an empty sid logs as empty text.
                Debug.Log("MU3Login3 C# HandleGallenexSDKLoginReturn | Gallenex sid=" + (string.IsNullOrEmpty(result.sid) ? "" : "***"), false);
                Debug.Log("MU3Login3 C# HandleGallenexSDKLoginReturn | Gallenex plat_name=" + result.plat_name, false);
                Debug.Log("MU3Login3 C# HandleGallenexSDKLoginReturn | Gallenex game_id=" + result.game_id, false);
            }

            UIEventCenter.Instance.Execute(EventType.SDKGallenexLoginCallBack, result);
        }

        public bool IsWakeUpDiffAccount
        {
            get { return mIsWakeUpDiffAccount; }
            set { mIsWakeUpDiffAccount = value; }
        }

        public bool IsSDKLoginCallback
        {
            get { return mIsSDKLoginCallback; }
            set { mIsSDKLoginCallback = value; }
        }

        /// <summary>
        /// SDKWakeUpReturnEvent goes out first, for every result. On success, extraJson must decode
        /// to a table whose "params" entry is itself a JSON string that decodes to a table; if
        /// either step fails, the method returns without raising SDKAwakeUpCallback. On failure,
        /// select-account defers or prompts, need-login sends the user back based on where they are
        /// now, and any other code does nothing more.
        /// </summary>
        public void InternalHandleSDKWakeUpReturn(SDKBaseResult result)
        {
            Debug.Log("MU3Awake3 C# HandleSDKWakeUpReturn | " + result.retCode, true);

            UIEventCenter.Instance.Execute(EventType.SDKWakeUpReturnEvent, result);
            if (result.retCode == 0)
            {
                Hashtable hash = MUJson.jsonDecode(result.extraJson) as Hashtable;
                if (hash == null)
                {
                    return;
                }
                string jsonStr = hash["params"] as string;
                Hashtable paramsHash = MUJson.jsonDecode(jsonStr) as Hashtable;
                if (paramsHash == null)
                {
                    return;
                }

                UIEventCenter.Instance.Execute(EventType.SDKAwakeUpCallback);
                OnAwakeProcessZhaoJi();
            }
            else
            {
                switch ((EMSDKLoginError)result.retCode)
                {
                    // Before the login UI's first opening, only the flag is set; after it, a
                    // message box asks whether to switch accounts.
                    case EMSDKLoginError.LOGIN_NEED_SELECT_ACCOUNT:
                        Debug.Log("MU3Awake4 | " + FirstOpenLoginUI, true);
                        if (FirstOpenLoginUI)
                        {
                            IsWakeUpDiffAccount = true;
                        }
                        else
                        {
                            PopDiffAccountMessageBox();
                        }
                        break;
                    case EMSDKLoginError.LOGIN_NEED_LOGIN:
                        // If the login window is open, the method only raises SDKAwakeUpCallback
                        // again. In game or pre-game, it returns to login with the matching
                        // reason. Any other stage does nothing.
                        if (UIViewManager.Instance.IsWindowOpen(UIViewID.Login))
                        {
                            Debug.Log("Handle ReLogin in login scene", false);
                            UIEventCenter.Instance.Execute(EventType.SDKAwakeUpCallback);
                        }
                        else if (GameConnectionManager.Stage == GameStage.InGame)
                        {
                            Debug.Log("Handle ReLogin in game", false);
                            JoystickModule.ReturnLogin(BackLoginEvent.GameToSDKLogin, false);
                        }
                        else if (GameConnectionManager.Stage == GameStage.PreGame)
                        {
                            Debug.Log("Handle ReLogin in pre game", false);
                            JoystickModule.ReturnLogin(BackLoginEvent.RoleManagerBackToLogin, false);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// On success, the method marks the SDK login, reports it with the registration channel,
        /// fills the login context, selects the channel services and starts the QQ VIP level,
        /// platform friend and SuperR requests. On failure, it maps the code to a reaction.
        /// SDKLoginCallBack is raised last, after all of this state is set, so listeners see the
        /// updated context.
        /// </summary>
        public void InternalHandleSDKLoginReturn(SDKLoginResult result)
        {
            Debug.Log("MU3Login3 C# HandleSDKLoginReturn | " + result.retCode, true);
            if (result.retCode == 0)
            {
                mIsSDKLoginCallback = true;
                ReportEvent("SDKLoginSuccess", "regChannel", result.regChannelDis);

                GameLoginManager.Contex.UserID = result.openID;
                GameLoginManager.Contex.SDKChannel = result.channel;
                GameLoginManager.Contex.SDKToken = result.token;
                GameLoginManager.Contex.SDKPf = result.pf;
                GameLoginManager.Contex.SDKPfKey = result.pfKey;
                GameLoginManager.Contex.SDKExtraJson = result.extraJson;

                PlatformConfigs.SetLoginChannelServices(result.channelID);

                // openID appears in the log only as its MD5 hash.
                Debug.Log("HandleSDKLoginReturn SUCCESS | " + MD5Helper.get_md5_string(result.openID), true);
                QQVIPLevelRequester.GetData();
                PlatFriendService.Instance.QueryPlatformFriends();

                SuperR.Instance.GetData();
            }
            else
            {
                switch ((EMSDKLoginError)result.retCode)
                {
                    case EMSDKLoginError.LOGIN_NEED_LOGIN:
                        JoystickModule.ReturnLogin(BackLoginEvent.GameToSDKLogin, false);
                        break;
                    case EMSDKLoginError.LOGIN_CACHED_DATA_EXPIRED:
                        PopLoseEfficacyMessageBox();
                        break;
                    case EMSDKLoginError.CANCEL:
                    case EMSDKLoginError.DINED_BY_APP:
                        ProcessCancelEmpower();
                        break;
                    case EMSDKLoginError.NEED_REALNAME:
                        PC_NEED_REALNAME(result.retCode);
                        break;
                    default:
                        // Unlisted codes return to SDK login unless the login window is already
                        // showing.
                        if (UIViewManager.Instance.IsWindowOpen(UIViewID.Login) == false)
                            JoystickModule.ReturnLogin(BackLoginEvent.GameToSDKLogin, false);
                        //手Q退出登入后会回调处来，必须重现拉起登入界面 PC端
                        break;
                }
                Debug.LogError("mhart | result.retCode |" + result.retCode + " | Application.isEditor|" + Application.cachedIsEditor, false);
                // Outside the editor, every failed login records the privacy acknowledgment as
                // false.
                if (!Application.cachedIsEditor)
                {
                    LoginHotfixGameInterface.RecordPrivacyAcknowledged(false);
                }
            }

            UIEventCenter.Instance.Execute(EventType.SDKLoginCallBack, result);

        }

        public void PC_NEED_REALNAME(int retCode)
        {
            // On PC, only the NEED_REALNAME code acts: it closes the PC login view if it is open
            // and shows a box whose button opens a web page in the SDK web view and closes the
            // box. On PC, any other code does nothing. On other platforms, any code returns to SDK
            // login unless the login window is open.
            if (ZalbeRia.Application.platformID == EPlatformID.PC)
            {
                if (retCode == (int)EMSDKLoginError.NEED_REALNAME)
                {
                    if (UIViewManager.Instance.IsWindowOpen(UIViewID.PCLoginView))
                    {
                        UIViewManager.Instance.CloseWindow(UIViewID.PCLoginView);
                    }
                    MessageBoxView.ShowMessageBox(Global.GetLang("PC_NameID_Tips"), Global.GetLang("STR_101803"),
                        delegate (MessageBoxView msb)
                        {
                            SDKInterface.Instance.OpenWebView("https://jiazhang.qq.com/zk/home.html", 1, false, true, "", false);
                            msb.CloseWindow();
                        }
                        , -1, null, true, MessageBoxType.None);
                }
            }
            else
            {
                if (UIViewManager.Instance.IsWindowOpen(UIViewID.Login) == false)
                    JoystickModule.ReturnLogin(BackLoginEvent.GameToSDKLogin, false);
            }
        }

        /// <summary>
        /// Forwards the QR code result to the UI unchanged.
        /// </summary>
        public void InternalHandleSDKQrCode(SDKQrCodeResult result)
        {
            Debug.Log("MU3Login3 C# HandleSDKQrCode " + result.retCode + " | " + result.channelID + " | " + result.qrCodeUrl, true);
            UIEventCenter.Instance.Execute(EventType.SDKQrCodeCallBack, result);
        }

        public void ProcessCancelEmpower()
        {
            // Shows a hint only for a QQ or Weixin login with IOS_CHECK off; in every other case a
            // cancel is silent.
            if (!SDKInterface.IOS_CHECK)
            {
                if (SDKInterface.Instance.CurLoginPlatform == ESDKPlatform.QQ)
                {
                    Super.HintMainText("CancelEmpower2");
                }
                else if (SDKInterface.Instance.CurLoginPlatform == ESDKPlatform.Weixin)
                {
                    Super.HintMainText("CancelEmpower");
                }
            }
        }

        /// <summary>
        /// Clears only privilege and platform friend data; group status and switch flags keep their
        /// values.
        /// </summary>
        public void InternalHandleSDKLogout()
        {
            tencentPrivilegeData.Clear();
            PlatFriendService.Instance.ClearData();
        }

        public void PopLoseEfficacyMessageBox()
        {
            // Handles an expired cached login. With IOS_CHECK set, it returns to SDK login at
            // once. Otherwise, a one-button box returns to login, raises SDKLoginReAccredit with
            // the last login result's channel (2 when there is none), closes itself, and returns
            // to login again when IsInJinWan.
            if (SDKInterface.IOS_CHECK)
            {
                JoystickModule.ReturnLogin(BackLoginEvent.GameToSDKLogin, false);
            }
            else
            {
                MessageBoxView.ShowMessageBox(
                    Global.GetLang("Login_LoseEfficacy"),
                    Global.GetLang("STR_102099"),
                    delegate (MessageBoxView messageBoxView)
                    {
                        JoystickModule.ReturnLogin(BackLoginEvent.GameToSDKLogin, false);
                        int channelId = 2;
                        SDKLoginResult result = ZalbeRia.SDKInterface.Instance.GetLoginRet();
                        if (result != null)
                        {
                            channelId = result.channelID;
                        }
                        UIEventCenter.Instance.Execute(EventType.SDKLoginReAccredit, channelId);

                        messageBoxView.CloseWindow();
                        if (AntiAddictionModule.IsInJinWan)
                        {
                            JoystickModule.ReturnLogin(BackLoginEvent.GameToSDKLogin, false);
                        }
                    }
                    , -1, null, true, MessageBoxType.NetWork);
            }
        }

        public void PopDiffAccountMessageBox()
        {
            // With IOS_CHECK set, the account is switched directly. Otherwise a two-button box
            // appears. Cancel clears the wake-up result's extraJson, so IsStartUpVIP and
            // IsStarUpVIP_WeXin no longer see that launch data. Confirm returns to login and
            // switches user but keeps the wake-up result as it was.
            if (SDKInterface.IOS_CHECK)
            {
                SDKInterface.Instance.SwitchUser(true);
            }
            else
            {
                MessageBoxView.ShowMessageBox(
                Global.GetLang("Login_ExceptionAccount"),
                Global.GetLang("STR_101243"),
                delegate (MessageBoxView messageBoxView)
                {
                    messageBoxView.CloseWindow();
                    if (AntiAddictionModule.IsInJinWan)
                    {
                        JoystickModule.ReturnLogin(BackLoginEvent.GameToSDKLogin, false);
                    }

                    SDKBaseResult wakeUpResult = ZalbeRia.SDKInterface.Instance.WakeUpResult;
                    if (wakeUpResult != null)
                    {
                        Debug.LogError("登录帐号不一致，是否切换帐号 取消切换 切换前的值wakeUpResult.extraJson:" + (wakeUpResult.extraJson == null ? "NULL" : wakeUpResult.extraJson), true);
                        wakeUpResult.extraJson = null;
                    }
                },
                Global.GetLang("STR_101244"),
                delegate (MessageBoxView messageBoxView)
                {
                    messageBoxView.CloseWindow();
                    Debug.LogError("0登录帐号不一致，是否切换帐号 确定切换", true);
                    // The six fields are copied out before ReturnLogin and SwitchUser and written
                    // back afterwards, so the same object ends with its pre-switch values whatever
                    // those calls change on it. An object newly placed in WakeUpResult in the
                    // meantime is not touched. The defaults are never written, because nothing is
                    // restored when wakeUpResult is null.
                    string oldextraJson = null;
                    int oldretCode = -1;
                    string oldretMsg = null;
                    int oldthirdCode = 0;
                    string oldthirdMsg = null;
                    int oldmethodEnum = 0;
                    SDKBaseResult wakeUpResult = ZalbeRia.SDKInterface.Instance.WakeUpResult;
                    if (wakeUpResult != null)
                    {
                        oldextraJson = wakeUpResult.extraJson;
                        oldretCode = wakeUpResult.retCode;
                        oldretMsg = wakeUpResult.retMsg;
                        oldthirdCode = wakeUpResult.thirdCode;
                        oldthirdMsg = wakeUpResult.thirdMsg;
                        oldmethodEnum = wakeUpResult.methodEnum;

                        Debug.LogError("1登录帐号不一致，是否切换帐号 确定切换 切换前的值wakeUpResult.extraJson:" + (wakeUpResult.extraJson == null ? "NULL" : wakeUpResult.extraJson), true);
                    }
                    JoystickModule.ReturnLogin(BackLoginEvent.GameToSDKLogin, false);
                    SDKInterface.Instance.SwitchUser(true);
                    if (wakeUpResult != null)
                    {
                        Debug.LogError("2登录帐号不一致，是否切换帐号 确定切换 oldextraJson:" + (String.IsNullOrEmpty(oldextraJson) ? "NULL" : oldextraJson), true);
                        wakeUpResult.extraJson = oldextraJson;
                        wakeUpResult.retCode = oldretCode;
                        wakeUpResult.retMsg = oldretMsg;
                        wakeUpResult.thirdCode = oldthirdCode;
                        wakeUpResult.thirdMsg = oldthirdMsg;
                        wakeUpResult.methodEnum = oldmethodEnum;
                    }
                }
                , true, -1, null, MessageBoxType.NetWork);
            }

        }

        public void HandleSDKWebViewReturn(SDKWebViewResult result)
        {
            Debug.Log("tomk2 InternalHandleSDKWebViewReturn : " + result.msgType + "|" + result.embedProgress, true);
            // msgType 100 restores sound through MuteVolume(false); every other type is only
            // logged.
            if (result.msgType == 100)
            {
                TMAudioManager.Instance.MuteVolume(false);
            }
        }

        public bool PlatformSwitchIsOpen
        {
            // Open only when the config flag is on, IOS_CHECK is off and the login channel is not
            // an external-inclusion channel; P1_SwitchIsOpen applies the same three gates.
            get { return mPlatformSwitchIsOpen && !SDKInterface.IOS_CHECK && !IsExrernalInclusion(); }
        }
        public bool P1_SwitchIsOpen
        {
            get { return mP1_SwitchIsOpen && !SDKInterface.IOS_CHECK && !IsExrernalInclusion(); }
        }

        public bool IsExrernalInclusion()
        {
            // True when an SDK login result exists and the configured channel ID, parsed with
            // SafeConvertToInt32, has a ChannelPackageVO entry. Without a login result, it is
            // false whatever the channel.
            if (ZalbeRia.SDKInterface.Instance.Result != null)
            {
                ChannelPackageVO _channelVO = ChannelPackageVO.GetChannelPackageVO(Global.SafeConvertToInt32(ZalbeRia.SDKInterface.Instance.GetConfigChannelID()));
                if (_channelVO != null)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        public bool StartUpVIPSwitchIsOpen
        {
            get
            {
                // Needs both the platform flag and the startup-VIP flag and applies the same gates
                // as PlatformSwitchIsOpen, though it reads the raw platform field directly.
                if (IsExrernalInclusion())
                {
                    return false;
                }
                else if (SDKInterface.IOS_CHECK)
                {
                    return false;
                }
                else
                {
                    return mPlatformSwitchIsOpen && mStartUpVIPSwitchIsOpen;
                }
            }
        }

        public bool IsStartUpVIP
        {
            get
            {
                // The server flag on role data wins when it is above zero. Otherwise the answer
                // comes from the wake-up launch JSON, parsed the same two-level way as in
                // InternalHandleSDKWakeUpReturn, and any missing or undecodable step gives false.
                // The platform is taken from SDKInterface.Platform, not from the login channel ID.
                if (!PlatformSwitchIsOpen || !StartUpVIPSwitchIsOpen)
                {
                    return false;
                }
                else
                {
                    if (Global.Data.roleData != null
                        && Global.Data.roleData.IsStartUpVIP > 0)
                        return true;

                    SDKBaseResult wakeUpResult = ZalbeRia.SDKInterface.Instance.WakeUpResult;
                    string extraJson = wakeUpResult != null ? wakeUpResult.extraJson : null;
                    if (String.IsNullOrEmpty(extraJson))
                        return false;

                    Hashtable hash = MUJson.jsonDecode(extraJson) as Hashtable;
                    if (hash == null)
                        return false;

                    string jsonStr = hash["params"] as string;
                    Hashtable paramsHash = MUJson.jsonDecode(jsonStr) as Hashtable;
                    if (paramsHash == null)
                        return false;

                    switch (ZalbeRia.SDKInterface.Instance.Platform)
                    {
                        case ESDKPlatform.Weixin:
                            // game_data is read from the outer table and the other three keys from
                            // params. Any one of them equal to "WX_GameCenter" (exact and
                            // case-sensitive) is enough; for example, params
                            // {"messageExt":"WX_GameCenter"} gives true.
                            string game_data = hash["game_data"] as string;
                            string _wxappextendobject_extInfo = paramsHash["_wxappextendobject_extInfo"] as string;
                            string _wxobject_message_ext = paramsHash["_wxobject_message_ext"] as string;
                            string messageExt = paramsHash["messageExt"] as string;

                            if ((!String.IsNullOrEmpty(_wxappextendobject_extInfo) && _wxappextendobject_extInfo.Equals("WX_GameCenter"))
                                || (!String.IsNullOrEmpty(_wxobject_message_ext) && _wxobject_message_ext.Equals("WX_GameCenter"))
                                || (!String.IsNullOrEmpty(messageExt) && messageExt.Equals("WX_GameCenter"))
                                || (!String.IsNullOrEmpty(game_data) && game_data.Equals("WX_GameCenter")))
                            {
                                Debug.LogError("WeiXinGameCenter..", true, false);
                                return true;
                            }
                            break;
                        case ESDKPlatform.QQ:
                            // For QQ, the result is true only when params.launchfrom is exactly
                            // "sq_gamecenter".
                            string launchfrom = paramsHash["launchfrom"] as string;
                            if (!String.IsNullOrEmpty(launchfrom) && launchfrom.Equals("sq_gamecenter"))
                            {
                                Debug.LogError("QQGameCenter..", true, false);
                                return true;
                            }
                            break;
                        default:
                            return false;
                    }


                    return false;
                }
            }
        }
        /// <summary>
        /// Same gates and parsing as IsStartUpVIP, but it checks the Weixin markers whatever the
        /// login platform is. A QQ login whose wake-up data carries a Weixin marker therefore also
        /// returns true.
        /// </summary>
        public bool IsStarUpVIP_WeXin
        {
            get
            {
                if (!PlatformSwitchIsOpen || !StartUpVIPSwitchIsOpen)
                {
                    return false;
                }
                else
                {
                    if (Global.Data.roleData != null
                        && Global.Data.roleData.IsStartUpVIP > 0)
                        return true;

                    SDKBaseResult wakeUpResult = ZalbeRia.SDKInterface.Instance.WakeUpResult;
                    string extraJson = wakeUpResult != null ? wakeUpResult.extraJson : null;
                    if (String.IsNullOrEmpty(extraJson))
                        return false;

                    Hashtable hash = MUJson.jsonDecode(extraJson) as Hashtable;
                    if (hash == null)
                        return false;

                    string jsonStr = hash["params"] as string;
                    Hashtable paramsHash = MUJson.jsonDecode(jsonStr) as Hashtable;
                    if (paramsHash == null)
                        return false;

                    string game_data = hash["game_data"] as string;
                    string _wxappextendobject_extInfo = paramsHash["_wxappextendobject_extInfo"] as string;
                    string _wxobject_message_ext = paramsHash["_wxobject_message_ext"] as string;
                    string messageExt = paramsHash["messageExt"] as string;

                    if ((!String.IsNullOrEmpty(_wxappextendobject_extInfo) && _wxappextendobject_extInfo.Equals("WX_GameCenter"))
                        || (!String.IsNullOrEmpty(_wxobject_message_ext) && _wxobject_message_ext.Equals("WX_GameCenter"))
                        || (!String.IsNullOrEmpty(messageExt) && messageExt.Equals("WX_GameCenter"))
                        || (!String.IsNullOrEmpty(game_data) && game_data.Equals("WX_GameCenter")))
                    {
                        Debug.LogError("WeiXinGameCenter..", true, false);
                        return true;
                    }

                    return false;
                }
            }
        }


        public static string GetStartUpVIPIconPath(int channelID = 0)
        {
            // A channelID of 0 means the current login channel. The value is cast to ESDKPlatform,
            // so only Weixin and QQ get a path and every other channel gets null; the paths match
            // GetChannelIconPath.
            if (channelID == 0)
            {
                channelID = ZalbeRia.SDKInterface.Instance.Result.channelID;
            }
            switch ((ESDKPlatform)channelID)
            {
                case ESDKPlatform.Weixin:
                    return "/Game/UI/Atlas/Uncompress/Common/Frames/WeiXinTeQuan_png";
                case ESDKPlatform.QQ:
                    return "/Game/UI/Atlas/Uncompress/Common/Frames/QQTeQuan_png";
            }

            return null;
        }

        public static string GetStartUpVIPIconGrayPath()
        {
            // Gray variants of the startup-VIP icons, always for the current login channel; other
            // channels get null.
            switch ((ESDKPlatform)ZalbeRia.SDKInterface.Instance.Result.channelID)
            {
                case ESDKPlatform.Weixin:
                    return "/Game/UI/Atlas/Uncompress/Common/Frames/WeiXinTeQuanH_png";
                case ESDKPlatform.QQ:
                    return "/Game/UI/Atlas/Uncompress/Common/Frames/TeQuan_IconQQH_png";
            }

            return null;
        }

        public static string GetChannelIconPath()
        {
            switch ((ESDKPlatform)ZalbeRia.SDKInterface.Instance.Result.channelID)
            {
                case ESDKPlatform.Weixin:
                    return "/Game/UI/Atlas/Uncompress/Common/Frames/WeiXinTeQuan_png";
                case ESDKPlatform.QQ:
                    return "/Game/UI/Atlas/Uncompress/Common/Frames/QQTeQuan_png";
            }

            return null;
        }

        public static string GetMainUITeQuanIconPath()
        {
            // Reads the icon path from config, and returns null for channels other than Weixin and
            // QQ.
            switch ((ESDKPlatform)ZalbeRia.SDKInterface.Instance.Result.channelID)
            {
                case ESDKPlatform.Weixin:
                    return UnifiedConfig.SpecialPara.GetStringData("PlatformMainUI_WeiXinIcon");
                case ESDKPlatform.QQ:
                    return UnifiedConfig.SpecialPara.GetStringData("PlatformMainUI_QQIcon");
            }

            return null;
        }

        public static string GetPlatfromFriendIconPath()
        {
            // Same channel mapping as the other icon helpers; any channel other than Weixin or QQ
            // gets null.
            switch ((ESDKPlatform)ZalbeRia.SDKInterface.Instance.Result.channelID)
            {
                case ESDKPlatform.Weixin:
                    return "/Game/UI/Atlas/0_20/SelectServer/Frames/Icon_TongWanwx2_png";
                case ESDKPlatform.QQ:
                    return "/Game/UI/Atlas/0_20/SelectServer/Frames/Icon_TongWanQQ2_png";
            }
            return null;
        }

        public static void SetStartUpVIPIcon(TMButton mTeQuanBtn, int isStartUpVIP, int sdkLoginPlatfrom = 0)
        {
            // A null button is ignored. The button is shown only when StartUpVIPSwitchIsOpen holds
            // and isStartUpVIP is above zero. The click handler is set only when the button is
            // shown, so a hidden button keeps whatever handler it had before.
            if (mTeQuanBtn == null)
                return;

            bool isVisible = MSDKHub.Instance.StartUpVIPSwitchIsOpen && isStartUpVIP > 0;
            mTeQuanBtn.SetVisibility(isVisible, false, true);
            if (isVisible)
            {
                if (sdkLoginPlatfrom == 0)
                {
                    // A platform of 0 is resolved here, before the lambda captures it, so the
                    // click uses the channel as of this call rather than as of the click.
                    sdkLoginPlatfrom = ZalbeRia.SDKInterface.Instance.Result.channelID;
                }
                mTeQuanBtn.OnClick = () =>
                {
                    Debug.LogError("onclick..", true, false);
                    OnClickTeQuanBtn(sdkLoginPlatfrom);
                };
            }
        }


        public static void SetStartUpVIPIcon2(TMButton mTeQuanWeXinBtn, TMButton mTeQuanQQBtn, int isStartUpVIP, int sdkLoginPlatfrom = 0)
        {
            // Both buttons are hidden first, so at most one ends up visible. Neither button may be
            // null, since this method has no null check.
            mTeQuanWeXinBtn.SetVisibility(false, false, true);
            mTeQuanQQBtn.SetVisibility(false, false, true);

            bool isVisible = MSDKHub.Instance.StartUpVIPSwitchIsOpen && isStartUpVIP > 0;
            if (isVisible)
            {
                if (sdkLoginPlatfrom == 0)
                {
                    sdkLoginPlatfrom = ZalbeRia.SDKInterface.Instance.Result.channelID;
                }
                TMButton targetBtn = null;
                // Platforms are matched against EPlatformType here; a value that matches neither
                // entry leaves both buttons hidden.
                if (sdkLoginPlatfrom == (int)EPlatformType.WeiXin)
                {
                    targetBtn = mTeQuanWeXinBtn;
                }
                else if (sdkLoginPlatfrom == (int)EPlatformType.QQ)
                {
                    targetBtn = mTeQuanQQBtn;
                }
                if (targetBtn != null)
                {
                    targetBtn.SetVisibility(true, false, true);
                    targetBtn.OnClick = () =>
                    {
                        OnClickTeQuanBtn(sdkLoginPlatfrom);
                    };
                }
            }
        }

        public static void OnClickTeQuanBtn(int sdkLoginPlatfrom)
        {
            // Weixin shows a hint. For QQ, the editor shows the configured link text in a hint,
            // and a device opens that link in the SDK web view. Other values do nothing.
            if (sdkLoginPlatfrom == (int)EPlatformType.WeiXin)
            {
                Super.HintMainText("PlatfromStartUp3");
            }
            else if (sdkLoginPlatfrom == (int)EPlatformType.QQ)
            {
                if (ZalbeRia.Application.isEditor)
                {
                    Super.HintMainText(Global.GetLang("STR_111078") + UnifiedConfig.SpecialPara.GetStringData("PlatfromStartUpQQCenter"));
                }
                else
                {
                    ZalbeRia.SDKInterface.Instance.OpenWebView(UnifiedConfig.SpecialPara.GetStringData("PlatfromStartUpQQCenter"), 1, false, true, "", false);
                }
            }
        }

        public int QQVIPLevel
        {
            get { return tencentPrivilegeData.QQVIPLevel; }
            // Every set sends the full privilege payload to the server, even when the value has
            // not changed.
            set
            {
                tencentPrivilegeData.QQVIPLevel = value;
                SendTencentPrivilegeData();
            }
        }

        public void InitTencentPrivilegeData()
        {
            // The role ID is -1 when there is no role data. IsStartUpVIP is evaluated once here,
            // so later changes to wake-up or role data reach the server only on the next send.
            tencentPrivilegeData.strUserID = GameLoginManager.Contex.PlatformUID;
            tencentPrivilegeData.nRoleID = Global.Data.roleData != null ? Global.Data.roleData.RoleID : -1;
            tencentPrivilegeData.nIOSAndroid = Global.SafeConvertToInt32(PlatSDKMgr.MSDKPlatId());
            tencentPrivilegeData.nQWType = ZalbeRia.SDKInterface.Instance.GetLoginChannel();
            tencentPrivilegeData.IsStartUpVIP = IsStartUpVIP ? 1 : 0;
            Debug.LogError("登录同步给服务器当前玩家是否启动特权:" + tencentPrivilegeData.IsStartUpVIP, true);
            SendTencentPrivilegeData();
        }

        public void SendTencentPrivilegeData()
        {
            // Prefers the payload's own toBytes and falls back to the generic serializer when that
            // gives null or no bytes. It sends over GameInstance.Game.GameClient, while the
            // TssData poll uses GameConnectionManager.GameClient.
            byte[] buffer = tencentPrivilegeData.toBytes();
            Debug.LogError("SendTencentPrivilegeData.IsStartUpVIP:" + tencentPrivilegeData.IsStartUpVIP, false);
            if (buffer == null || buffer.Length == 0)
            {
                buffer = DataHelperEx.ObjectToBytes<Server.Data.TencentPrivilegeData>(tencentPrivilegeData);
            }
            TCPClient client = GameInstance.Game.GameClient;
            TCPOutPacket packet = TCPOutPacket.MakeTCPOutPacket(client.OutPacketPool, buffer, 0, buffer.Length, (int)GameCommandID.TencentPrivilegeData);
            client.SendData(packet);
        }


        public void HandleOpenInstallCallBack(string result)
        {
            Debug.Log("MSDKHub HandleOpenInstallCallBack openinstall result=" + result, false);
            // Messages have the form tag_arg1_arg2, split on '_'. Example: "InviteFriend_A_B"
            // passes A and B to SaveInviteData_Static, while "InviteFriend_A_B_C" still passes
            // only A and B. Messages with too few parts and unknown tags are ignored. The targets
            // are invoked by name through the hotfix layer, so renaming them means changing these
            // strings too.
            if (string.IsNullOrEmpty(result))
                return;
            string[] results = result.Split('_');
            if (results[0].Equals("InviteFriend"))
            {
                Debug.Log("InviteFriend begin" + results.Length, false);
                if (results.Length < 3)
                    return;

                HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.PlatformFriendInviteModule", "SaveInviteData_Static", new object[] { results[1], results[2] });
            }
            else if (results[0].Equals("ISZhanYouZH"))
            {
                if (results.Length < 2)
                    return;

                HotfixManager.Instance.InvokeStatic("AldaRix.GameLogic.HuiLiuModule", "Request_CMD_RETURNSYSTEM_RECORD_KEY_HAIWAI2", new object[] { results[1] });
            }
        }

        public void HandleCDPTokenCallBack(string result)
        {
            Debug.Log("MSDKHub HandleCDPTokenCallBack result=" + result, false);
            // An empty token is ignored; otherwise it is stored as the push token and reported as
            // an analysis event.
            if (!string.IsNullOrEmpty(result))
            {
                PushManager.PushToken = result;
                SDKInterface.Instance.GallenexGameAnalysisEvent("track_tpns_token", "track_tpns_token", "", "", PushManager.PushToken);
            }
        }

        public void HandleSDKShareReturn(SDKBaseResult result)
        {
            // Forwards the share result to the UI unchanged.
            Debug.LogError("call HandleSDKShareReturn" + result.retCode, true);
            UIEventCenter.Instance.Execute(EventType.SDKShareCallBack, result);
        }

        public void HandleIOSSDKDeleteAccountReturn(int errorCode)
        {
            Debug.LogError("call HandleIOSSDKDeleteAccountReturn" + errorCode, true);
            // On success, the user returns to SDK login; on any other code, only an error hint is
            // shown.
            if (errorCode == (int)EIOSDeleteAccountResult.DELETEACCOUNT_SUCESS)
            {
                JoystickModule.ReturnLogin(BackLoginEvent.GameToSDKLogin, false);
            }
            else
            {
                Super.HintMainText("DeleteAccountError");
            }
        }

        public string SignParam(string ServerID)
        {
            // Builds the five login and role fields as key=value pairs, sorted by ordinal key and
            // each followed by '&', with values inserted as they are. The sort order is garea,
            // gopenid, gpartition, gplatId, groleId; for example,
            // "garea=1&gopenid=abc&gpartition=5&gplatId=2&groleId=100&". The trailing '&' is kept
            // because SignFunc appends its token right after it.
            Dictionary<string, string> dicSign = new Dictionary<string, string>();
            dicSign.Add("garea", ZalbeRia.SDKInterface.Instance.Result.channelID.ToString());
            dicSign.Add("gplatId", Global.SafeConvertToInt32(PlatSDKMgr.MSDKPlatId()).ToString());
            dicSign.Add("gpartition", ServerID);
            dicSign.Add("groleId", Global.Data.RoleID.ToString());
            dicSign.Add("gopenid", ZalbeRia.SDKInterface.Instance.Result.openID);


            //将字典按照Key的Ascii码 升序排序 
            var dicSort = dicSign.OrderBy(pair => pair.Key, StringComparer.Ordinal);
            //按照 “参数名称 + “=” +参数值+ “&"的模式用所有的url参数和"&"连接起来的字符串
            string sortedParams = "";
            foreach (var pair in dicSort)
            {
                sortedParams += (pair.Key + "=" + pair.Value + "&");
            }
            return sortedParams;
        }

        public string SignFunc(string ServerID)
        {
            // Signs by appending "stoken=" and the configured Share_token to the sorted string and
            // taking the MD5 of the whole. Changing a key name, the sort rule or the trailing '&'
            // changes every signature.
            string stokenPrivate = UnifiedConfig.SpecialPara.GetStringData("Share_token");
            //约定md5加密，加上游戏方派发的密钥，格式如下：urlParams = sortedParams + "stoken=" + token
            string sortedParams = SignParam(ServerID);
            Debug.LogError("mhart | StoreModule | str |" + sortedParams, true);
            Debug.LogError("mhart | StoreModule | str |" + sortedParams + "stoken=***", true);
            Debug.LogError("mhart | StoreModule  | get_md5_string |" + MD5Helper.get_md5_string(sortedParams + "stoken=" + stokenPrivate), true);
            return MD5Helper.get_md5_string(sortedParams + "stoken=" + stokenPrivate);
        }

        public void DisableBugly()
        {
        }

        public bool IsBindGroup
        {
            get { return mIsBindGroup; }
        }
        public bool IsJoinGroup
        {
            get { return mIsJoinGroup; }
        }

        public string GroupID
        {
            get { return mGroupID; }
        }

        public void HandleGroupDataReturn(SDKGroupDataResult ret)
        {
            Debug.Log("MU3C# HandleGroupDataReturn " + ret.retCode + " | " + (ESDKMethodName)ret.methodNameID + " | " + ret.status + " | " + ret.groupID + " | " + ret.thirdCode + " | " + ret.retMsg, true);
            try
            {
                // Dispatches on which SDK group call produced the result. Creating, joining or
                // reminding triggers GetGroupState, whose result can trigger GetGroupRelation;
                // each step updates the bind and join flags and raises a UI event for the group
                // views.
                if (ret == null)
                    return;
                if (ret.methodNameID == (int)ESDKMethodName.GetGroupState)
                {
                    //群信息回调
                    mGroupID = ret.groupID;
                    // Only status 1 counts as bound. Relation is queried only for a bound group
                    // when the role has alliance data.
                    mIsBindGroup = ret.status == 1;

                    if (mIsBindGroup && (Global.Data.roleData != null && Global.Data.roleData.ZMData != null))
                        SDKInterface.Instance.GetGroupRelation(Global.Data.roleData.ZMData.BHID, ret.groupID);

                    UIEventCenter.Instance.Execute(EventType.GetZhanMengGroupState);
                }
                else if (ret.methodNameID == (int)ESDKMethodName.GetGroupRelation)
                {
                    // QQ counts three statuses as joined, and Weixin counts one. On any other
                    // platform, mIsJoinGroup keeps its previous value.
                    if (SDKInterface.Instance.Platform == ESDKPlatform.QQ)
                    {
                        mIsJoinGroup = ret.status == (int)ESDKJoinGroupResult.ESDKJoinGroupResultCheckAndAdd || ret.status == (int)ESDKJoinGroupResult.ESDKJoinGroupResultDirectAdd
                            || ret.status == (int)ESDKJoinGroupResult.ESDKJoinGroupResulCheckSuccess;
                    }
                    else if (SDKInterface.Instance.Platform == ESDKPlatform.Weixin)
                    {
                        mIsJoinGroup = ret.status == (int)ESDKJoinGroupResult.ESDKJoinGroupResulSuccess;
                    }
                    UIEventCenter.Instance.Execute(EventType.GetZhanMengGroupState);
                }
                else if (ret.methodNameID == (int)ESDKMethodName.CreateGroup)
                {
                    //创建群后刷新群数据
                    if (ret.retCode == 0)
                    {
                        mIsBindGroup = true;
                        mIsJoinGroup = true;
                    }
                    else
                    {
                        // Code 9999 picks a platform-specific hint; every other failure code shows
                        // nothing.
                        if (ret.retCode == 9999)
                        {
                            if (SDKInterface.Instance.Platform == ESDKPlatform.Weixin)
                            {
                                if (ret.thirdCode == -10008)
                                {
                                    Super.HintMainText("Alliance_Weixin1");
                                }
                                else {
                                    Super.HintMainText("Alliance_Weixin2");
                                }
                            }
                            else if (SDKInterface.Instance.Platform == ESDKPlatform.QQ)
                            {
                                Super.HintMainText("Alliance_QQ2");
                            }

                        }
                    }
                    // Group state is requested again after every create result, success or not,
                    // when the role has alliance data.
                    if (Global.Data.roleData != null && Global.Data.roleData.ZMData != null)
                        SDKInterface.Instance.GetGroupState(Global.Data.roleData.ZMData.BHID.ToString(), Global.Data.roleData.ZoneID.ToString());
                    UIEventCenter.Instance.Execute(EventType.ZhanMengCreateGroup);
                }
                else if (ret.methodNameID == (int)ESDKMethodName.RemindToBindGroup)
                {
                    if (Global.Data.roleData != null && Global.Data.roleData.ZMData != null)
                        SDKInterface.Instance.GetGroupState(Global.Data.roleData.ZMData.BHID.ToString(), Global.Data.roleData.ZoneID.ToString());
                }
                else if (ret.methodNameID == (int)ESDKMethodName.JoinGroup)
                {
                    // Only a successful join sets both flags and raises ZhanMengJoinGroup, but the
                    // state refresh below runs either way.
                    if (ret.retCode == 0)
                    {
                        mIsBindGroup = true;
                        mIsJoinGroup = true;
                        UIEventCenter.Instance.Execute(EventType.ZhanMengJoinGroup);
                    }
                    if (Global.Data.roleData != null && Global.Data.roleData.ZMData != null)
                        SDKInterface.Instance.GetGroupState(Global.Data.roleData.ZMData.BHID.ToString(), Global.Data.roleData.ZoneID.ToString());

                }
                else if (ret.methodNameID == (int)ESDKMethodName.SendMessageToGroup)
                {
                    if (ret.retCode == 0)
                    {
                        UIEventCenter.Instance.Execute(EventType.SendMessageToGroup);
                    }
                }
            }
            catch (Exception exp)
            {
                // Exceptions are logged and not rethrown, so a malformed result stops only this
                // handler.
                Debug.LogException(exp);
            }
        }

        public void OnAwakeProcessZhaoJi()
        {
            string jsonStr = "";

            if (String.IsNullOrEmpty(jsonStr))
                return;

            string[] jsonArray = jsonStr.Split('|');
            if (jsonArray != null && jsonStr.Length == 2)
            {
                int activityId = -1;

                DateTime olddt = DateTime.Parse(jsonArray[1]);
                DateTime curdt = Global.GetCorrectDateTime();
                if ((curdt - olddt).Minutes >= 10)
                {
                    //大于10分钟，表明之前上报的记录已经过期
                    return;
                }
                activityId = ConvertExt.SafeConvertToInt32(jsonArray[0]);
                if (!Global.Data.PlayGame)
                {
                    OnAwakeActivityID = activityId;
                }
                else
                {
                    ActivityVO activityVO = ActivityVO.GetActivityVOByActivityID((ActivityId)activityId);
                    if (activityVO != null)
                    {
                        UIViewManager.Instance.OpenWindow(UIViewID.ActivityTip, true, activityVO);
                    }
                }
            }
        }

        public static bool IsMonthCardOpen()
        {
            // Reads the static flag Init loads from config, so it is false before Init and always
            // false while IOS_CHECK is set.
            return MSDKHub.mMonsterCardSwitchIsOpen && !SDKInterface.IOS_CHECK;
        }

    }
}
