// Stands in for the engine's managed API: the sign-in, billing, push and voice SDK seen by the
// game. Instance is the platform SDK adapter; with no platform SDK behind it nobody is signed in
// and nothing is paid.
using System;
using ZalbeRia.MSDK;

namespace ZalbeRia
{
    public abstract class SDKInterface
    {
        private static SDKInterface mInstance;

        public static SDKInterface Instance
        {
            get
            {
                if (mInstance == null)
                    mInstance = new GallenexSDKManager();
                return mInstance;
            }
        }

        /// <summary>
        /// Set while the build is under store review; off here.
        /// </summary>
        public static bool IOS_CHECK = false;

        /// <summary>
        /// The platform signed in with; None while nobody is.
        /// </summary>
        public ESDKPlatform Platform { get; protected set; }
        public SimulatorChanleType LoginSectionID { get; protected set; } = SimulatorChanleType.None;

        public abstract SDKLoginResult Result { get; }
        public abstract SDKBaseResult WakeUpResult { get; }
        public abstract ESDKPlatform CurLoginPlatform { get; }
        public abstract SDKGroupDataResult SDKGroupResult { get; }
        public abstract SDKFriendResult FriendResult { get; }
        public abstract SDKGallenexLoginResult OLResult { get; }
        public abstract SDKGallenexPayResult OPResult { get; }
        public abstract SDKGallenexGPCResult GPCResult { get; }
        public abstract void SetGallenexPersistentCallback(System.Action<SDKGallenexLoginResult> gallenexLoginCallBack);
        public abstract void SetGallenexPushCallback(System.Action<SDKGallenexLoginResult> gallenexPushCallBack);
        public abstract string GallenexIpv4ToV6(string ivp4Addr);
        public abstract void SetGallenexGPCCallback(System.Action<SDKGallenexGPCResult> gallenexGpcCallBack);
        public abstract void SetGallenexPAYCallback(System.Action<SDKGallenexPayResult> gallenexPayCallBack);
        public abstract void SetGallenexPayServiceInstance(IGallenexPayService serviceInstance);
        public abstract void GallenexLogin();
        public abstract void GallenexLogout();
        public abstract void Logout();
        public abstract void GallenexSwichAccount();
        public abstract void GallenexAppError();
        public abstract void GallenexGoogleGiftCard();
        public abstract void AdjustEvent(string type);
        public abstract void GallenexFirebaseEvent(System.Action<string> resultCallBack, string expandParam);
        public abstract void GallenexShowCsWeb();
        public abstract void GallenexDeleteAccount();
        public abstract void GallenexShowBanner();
        public abstract void GallenexShowNotice();
        public abstract void GallenexGamePush(string pushallow, string nightAllow, string gamepushallow="1", string customAllow="1");
        public abstract void GallenexSpecifyWebPage(string webUrl);
        public abstract string GallenexGetServiceId();
        public abstract void GallenexGameAnalysisEvent(string actId, string actName, string roleLevel, string roleVipLevel, string token);
        public abstract void GallenexSDKPush(string uid);
        public abstract void GallenexChangePartner(System.Action<int> resultCallBack);
        public abstract void GallenexToGooglePlay(System.Action<string> resultCallBack);
        public abstract void GooglePromotionCode(System.Action<string> resultCallBack);
        public abstract void GoogleRewardReceived(System.Action<string> resultCallBack, string expandParam);
        public abstract void GallenexGetServiceId(System.Action<string> resultCallBack);
        public abstract void MocaaGetPolicyUrl(System.Action<string> resultCallBack);
        public abstract void MocaaGetRefundProducts(System.Action<string> resultCallBack);
        public abstract void MocaaRefundPurchaseProUI(System.Action<string> resultCallBack, string expandParam);
        public abstract void MocaaReleaseRefundBlock(System.Action<string> resultCallBack);
        public abstract void GallenexShowOverlayCommunity(System.Action<string> resultCallBack, string expandParam);
        public abstract void SetBuglyEnabled(bool enabled);
        public abstract void GallenexGamePushNew(System.Action<string> resultCallBack, string expandParam);
        public abstract void GallenexSDKPushNew(System.Action<string> resultCallBack, string expandParam);
        public abstract void MocaaUnconsumedProducts(System.Action<string> resultCallBack);
        public abstract void GallenexGooglePromotionCode();
        public abstract void GallenexRewardReceived(string productIds, string serverIds, string roleIds, string gLibaomaUrl);
        public abstract void GallenexGoCenter(System.Action<string> resultCallBack);
        public abstract void GallenexGoCenter_IOS();
        public abstract bool ShareSwitchIsOpen { get; }
        public abstract bool HW_IOS_Open1 { get; }
        public abstract bool HW_IOS_Open2 { get; }
        public abstract bool HW_IOS_Open3 { get; }
        public abstract void OpenInstallInviteInitIos(System.Action<string> resultCallBack);
        public abstract void SetIOSDeleteAccountCallback(System.Action<int> callback);
        public abstract void SetShareCallback(System.Action<string> callback);
        public abstract void GiftCodeExchangeNew(System.Action<string> resultCallBack, string expandParam);
        public abstract void SetGameInfo(int type, string serverName, string serverID, string roleName, string roleID, string roleLv, string roleVipLv);
        public abstract void Ios_CreateGameRoleName(bool newRole, string gameRoleName, string gameRoleId, string serverID, string serverName, string roleLv, string roleVipLv);
        public abstract void ReCheckLogin();
        public abstract void GallenexCurrencyPay(BaseGallenexPayRequest request);
        public abstract void EnterServiceQuestion(System.Action<string> resultCallBack);
        public abstract void EnterServiceQuestion_IOS();
        public abstract string GetDistributeConfigChannelID();
        public abstract void SetShareCallback(System.Action<SDKBaseResult> shareCallBack);
        public abstract string GetEncodeUrl(string url);
        public abstract void SetCouldCollectSensitiveInfo(bool couldCollect);
        public abstract void LoginNew(string channel, string permissions, string subChannel, string extraJson);
        public abstract bool IsMobileSimulator { get; }
        public abstract void AddLocalNotification(string Content, string Title, string Day, string Hour, string Min);
        public abstract void AddQQFriend(string OpenID);
        public abstract void BuyGameCurrency(BasePayRequest request);
        public abstract void BuyGameGoods(GoodsPayRequest request);
        public abstract void CallPandora(string type, string content, string extraJson = "");
        public abstract void CallPandoraOnMidasPay(string content, string actionInfoId, string result, string resultCode, string resultMessage);
        public abstract bool CheckPlatformAppInstalled(ESDKPlatform platform);
        public abstract void ClearLocalNotifications();
        public abstract void RegisterPush();
        public abstract void UnRegisterPush();
        public abstract bool IsSupportCrossPlatLogin { get; set; }
        public abstract void CreateGroup(string unionID, string unionName = "", string roleName = "", string zoneID = "", string roleID = "", string extraJson = "");
        public abstract string GetAppID();
        public abstract void GetGroupRelation(long BHID, string groupID, string extraJson = "");
        public abstract void GetGroupState(string unionID, string zoneID = "", string extraJson = "");
        public abstract int GetLoginChannel();
        public abstract SDKLoginResult GetLoginRet();
        public abstract void GetPromotionInfo(BasePayRequest request);
        public abstract void InitPayService(BasePayRequest request, string idc, string idcInfo, string env);
        public abstract void JoinGroup(string unionID, string zoneID = "", string roleID = "", string groupID = "", string extraJson = "");
        public abstract void LoadNoticeData(string noticeGroup, string language = "zh-CN", int region = 0, string partition = "0", string extra = "");
        public abstract void Login(ESDKPlatform platform, bool QRCode = false);
        public abstract void OpenSlugURL();
        public abstract void OpenWebView(string url, int screenType = 1, bool isFullScreen = false, bool isUseURLEncode = true, string extraJson = "", bool isBrowser = false);
        public abstract void PandoraLogOut();
        public abstract bool QueryAllServerInfos(int sectionID);
        public abstract bool QuerySingleServerInfo(int sectionID, int serverID);
        public abstract void QueryUserInfo();
        public abstract void RemindToBindGroup(string unionID, string zoneID, string roleID, string roleName, string leaderOpenID, string leaderRoleID, string extraJson = "");
        public abstract void ReportEvent(string name);
        public abstract void ReportEvent(string name, string key, string value, string extraJson = "");
        public abstract void ReportEvent(string name, string[] keys, string[] values, int length, string extraJson = "");
        public abstract void ResolveUrlAsync(string url, Action<string, string> handler);
        public abstract void SendGroupMessage(MSDKGroupMessage groupMessage, string unionID);
        public abstract void SetGroupDataCallback(Action<SDKGroupDataResult> callback);
        public abstract void SetNoticeCallback(Action<TNoticeResult> callback);
        public abstract void SetPandoraInfo(long roleID, int partition);
        public abstract void SetPayLogEnable(bool enabled);
        public abstract void SetPayServiceInstance(IPayService serviceInstance);
        public abstract void SetPersistentCallback(Action<SDKLoginResult> loginCallBack, Action<SDKQrCodeResult> qrCodeCallback, Action<SDKBaseResult> wakeupCallback, Action logoutCallback);
        public abstract void SetTDirServiceObserver(Action<TDirResult> queryCallback);
        public abstract void ShareImage(string Channel, int ShareOrSend, string ImagePath, string Module, string Flag = "");
        public abstract void ShareOrSend(string Channel, int ShareOrSend, FriendReqInfo ReqInfo);
        public abstract void SetWebViewCallback(Action<SDKWebViewResult> callback);
        public abstract void StopTDirService();
        public abstract bool SwitchUser(bool useLaunchUser);
        public abstract int TssPollData(byte[] data);
        public abstract void TssRecordServerData(byte[] data);
        public abstract void UnbindGroup(string unionID, string unionName = "", string zoneID = "", string roleID = "", string extraJson = "");
        public abstract void UpdateTDirService();
        public abstract string GetCAID();
        public abstract string GetOAID();
        public abstract string GetConfigChannelID();
        public abstract void JoinNationalRoom(string roomName, MemberRole role);
        public abstract void ChangeRole(string roomName, MemberRole role);
        public abstract void QuitRoom(string roomName);
        public abstract void OpenMic();
        public abstract void CloseMic();
        public abstract void OpenSpeaker();
        public abstract void CloseSpeaker();
        public abstract void SetMode(Mode mode);
        public abstract bool IsSpeaking();
        public abstract int GetMicLevel();
        public abstract void SetReportedPlayerInfo(string[] OpenID, int[] MemberID);
        public abstract void ReportPlayer(string[] OpenID, string info);
        public abstract void EnableReportALL(bool bEnable);
        public abstract void InitGME(long roleID);
        public abstract void UnInitGME();
        public abstract void InitVoice(Action<string, string> callback, Action<string, string> callbackSpeechToText, Action callbackPlaySuccess, Action<string, string> callbackStreamSpeechToText);
        public abstract void InitVoiceNational(Action<string, int> inOnJoinRoomCallback, Action<string, int, int> inOnMemberVoiceOnMemberVoiceCallback, Action<string, int, int> inOnRoleChangedCallback, Action<string, int> inOnStatusUpdateCallback, Action<string> inOnQuitRoomCallback);
        public abstract void SpeechToText(string FileID);
        public abstract void StartRecording(string LocalPath);
        public abstract void CancelRecording();
        public abstract void StopRecording();
        public abstract void UploadRecordedFile(string LocalPath);
        public abstract void PlayRecordedFile(string FileID);
        public abstract float GetFileLength(string LocalPath);
        public abstract void StopPlayFile();
        public abstract void SetGVoiceVolume(int volume);
        public abstract void GallenexJumpToWeb(System.Action<string> resultCallBack, string expandParam);
        public abstract void GooglePointsReward(System.Action<string> resultCallBack);
        public abstract void GoogleGiftCard(System.Action<string> resultCallBack);
        public abstract void FacebookPhotoShare(System.Action<string> resultCallBack, string expandParam);
        public abstract void OpenInstallInvite(string expandParam);
        public abstract void OpenInstallInviteInit(System.Action<string> resultCallBack);
        public abstract void GetCDPToken(Action<string> resultCallBack);
        public abstract void FacebookTextLinkShare(System.Action<string> resultCallBack, string expandParam);
        public abstract void GallenexInviteFriend(string content, string key);
        public abstract void GallenexNewWebView(System.Action<string> resultCallBack, string expandParam, System.Collections.Generic.Dictionary<string,string> property = null);
        public abstract string GallenexGooglePlayGetAssetPack(string assetName);
        public abstract void DeeplinkInit(System.Action<string> resultCallBack);
        public abstract void IsBindThirdAccount(System.Action<string> resultCallBack);
        public abstract void OpenBindThirdAccountUI(System.Action<string> resultCallBack);
    }
}
