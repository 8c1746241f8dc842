/*
 * Connects the game to a native platform SDK through InternalCall externs. Most requests follow
 * one pattern: register a handler with SDKNotification under a string key, store the caller's
 * delegate in a static field, then send a JSON payload through Internal_GallenexCommonInterface.
 * Native replies are routed by OnCommonRetNotify to the handler registered for that key, which
 * removes its own registration, decodes the JSON with MUJson and passes one field to the stored
 * delegate. Login and payment results arrive through OnLoginRetNotify and OnPayRetNotify instead;
 * these update the shared static result objects and forward to the delegates installed by the
 * Set*Callback methods. Voice playback keeps a static FileMap from file ids to local paths so a
 * recording is downloaded only once. In the editor most requests still store their handler and
 * delegate but skip the native call, so no reply comes back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using AldaRix.GameFramework;
using AldaRix.GameLogic;


namespace ZalbeRia.MSDK
{
	/// <summary>
	/// Implements SDKInterface on top of the native bridge. The working paths are the keyed
	/// requests, the login and pay notifications, and the voice recording calls; many other base
	/// members are empty or return fixed values.
	/// </summary>
	public class GallenexSDKManager : SDKInterface
    {
        /// <summary>
        /// Instance-level result objects handed out by the Result, WakeUpResult, SDKGroupResult and
        /// FriendResult getters. No method in this class modifies them after construction.
        /// </summary>
        public SDKLoginResult mMSDKLoginResult = new SDKLoginResult();
		public SDKBaseResult mWakeUpResult = new SDKBaseResult();
		public SDKGroupDataResult mSDKGroupResult = new SDKGroupDataResult();
		public SDKFriendResult mFriendResult = new SDKFriendResult();
		/// <summary>
		/// -1 means the switch has not been read yet; ShareSwitchIsOpen replaces it with the config
		/// value on first access.
		/// </summary>
		public int mShareSwitchIsOpen = -1;
		/// <summary>
		/// The HW_IOS_Open fields use the same -1 not-yet-read convention. If the config itself
		/// returns a negative value the field stays below zero, so the config lookup repeats on
		/// every access.
		/// </summary>
		public int mHW_IOS_Open1 = -1;
		public int mHW_IOS_Open2 = -1;
		public int mHW_IOS_Open3 = -1;
		/// <summary>
		/// Returned by CurLoginPlatform. Nothing in this class assigns it, so it keeps the enum
		/// default unless set from outside.
		/// </summary>
		public ESDKPlatform mCurLoginPlatform;
		public bool mInitCrossPlatLogin = false;
		/// <summary>
		/// Static delegates are shared by every instance. Each request method overwrites its own
		/// slot, so when two requests with the same key overlap, only the latest caller's delegate
		/// receives the reply.
		/// </summary>
		public static System.Action<string> GooglePointsCallBack;
		public static System.Action<string> GiftCodeExchangeCallBack;
		/// <summary>
		/// Set by SetGallenexPersistentCallback. OnLoginRetNotify invokes it for every login
		/// notification, successful or not.
		/// </summary>
		private static System.Action<SDKGallenexLoginResult> GallenexLoginCallback;
		/// <summary>
		/// Set by SetGallenexPushCallback. PushSettingCallBack reports through it with
		/// function_type 3.
		/// </summary>
		private static System.Action<SDKGallenexLoginResult> GallenexPushCallback;
		private static System.Action<SDKGallenexGPCResult> GallenexGpcCallback;
		public static System.Action<string> GoogleGiftCardCallBack;
		/// <summary>
		/// Shared static login state. OnLoginRetNotify overwrites its fields, CallChangePartner
		/// updates login_channel and OLResult exposes it, so every instance sees the same login.
		/// </summary>
		public static SDKGallenexLoginResult GallenexLoginResult = new SDKGallenexLoginResult();
        public static SDKGallenexPayResult GallenexPayResult = new SDKGallenexPayResult();
        public static SDKGallenexGPCResult GallenexGPCResult = new SDKGallenexGPCResult();
		private static System.Action<SDKGallenexPayResult> GallenexPayCallback;
		/// <summary>
		/// Receives every payment result in OnPayRetNotify. While it is null, a payment reply only
		/// closes the charge background.
		/// </summary>
		public static IGallenexPayService GallenexPayService;
		public static System.Action<string> FireEveResultCallBack;
		public static System.Action<int> ResultCallBack;
		/// <summary>
		/// Notification key shared by the registration, the native request and the removal in
		/// CallGooglePlay; all three must use the same string.
		/// </summary>
		public const string keyToGooglePlay = "Mu3KR_Android_GooglePlay";
		public static System.Action<string> GooglePlayCallBack;
		public static System.Action<string> GooglePromotionCodeCallBack;
		public static System.Action<string> GpcRewardCallBack;
		public static System.Action<string> GallenexServiceIdCallBack;
		public static System.Action<string> GetPolicyUrlCallBack;
		public static System.Action<string> GetRefundProductsCallBack;
		public static System.Action<string> RefundPurchaseUICallBack;
		public static System.Action<string> RelRefundBlockCallBack;
		public static System.Action<string> OverlayCommunityCallBack;
		public static System.Action<string> GamePushNewCallBack;
		public static System.Action<string> SDKPushNewCallBack;
		public static System.Action<string> UnconsumedProductsCallBack;
		/// <summary>
		/// Key used by GallenexGoCenter and CallGoCenter for both the request and its reply.
		/// </summary>
		public const string keyGoCenter = "Mu3KR_Android_GoCenter";
    	public static System.Action<string> GoCenterCallBack;
    	/// <summary>
    	/// Key used by EnterServiceQuestion and CallEnterServiceQuestion for both the request and
    	/// its reply.
    	/// </summary>
    	public const string keyEnterServiceQuestion = "Mu3KR_Android_EnterServiceQuestion";
    	public static System.Action<string> EnterServiceQueCallBack;
		
		/// <summary>
		/// Backing field for IsSupportCrossPlatLogin; nothing in this class reads it.
		/// </summary>
		public bool mIsSupportCrossPlatLogin;

        /// <summary>
        /// Records whether Internal_InitGME has run, so InitGME can uninitialise before
        /// initialising again.
        /// </summary>
        public bool isGMEInited = false;

        /// <summary>
        /// Voice delegates set by InitVoice. OnGMEEventCallBack invokes the upload and play
        /// delegates on success.
        /// </summary>
        public static System.Action<string, string> OnGVoiceUploadSuccessCallback;
        public static System.Action<string, string> OnGVoiceSpeechToTextSuccessCallback;
        public static System.Action OnGVoicePlaySuccessCallback;
        public static System.Action<string, string> OnGVoiceStreamSpeechToTextSuccessCallback;

        /// <summary>
        /// Ring counter for download slots. GetRecordedFilePath advances it through 1..9 and then
        /// 0, so at most ten download files, DownVoice0 to DownVoice9, are reused in turn.
        /// </summary>
        public int VoiceID = 0;
        /// <summary>
        /// Becomes true once EnsureFile has made sure the Record directory exists, so the directory
        /// check runs once per instance.
        /// </summary>
        public bool isInitDirectory = false;

        /// <summary>
        /// True between OpenInstallInvite and the next CallOpenInstallInvite. This keeps the reply
        /// to the game's own invite from being reported as an incoming invitation.
        /// </summary>
        public bool onInviteOther = false;
		public static System.Action<string> JumpToWebCallBack;
		public static System.Action<string> FBPhotoShareCallBack;
		public static System.Action<string> OpenInstallInviteCallBack;
		public static System.Action<string> CDPTokenCallBack;
		public static System.Action<string> FBTextLinkShareCallBack;
		public static System.Action<string> WebViewResultCallBack;
		public static System.Action<string> DeeplinkCallBack;
		public static System.Action<string> BindThirdAccountCallBack;
		public static System.Action<string> OpenBTAccountUICallBack;
				#region 抽象接口-----------------------------------
				      

        public override SDKLoginResult Result
        {
            get { return mMSDKLoginResult; }
            
        }

        public override SDKBaseResult WakeUpResult
        {
            get { return mWakeUpResult; }
        }
        public override ESDKPlatform CurLoginPlatform { get{return mCurLoginPlatform;}}

		/// <summary>
		/// 游戏圈数据返回结果
		/// </summary>
		public override SDKGroupDataResult SDKGroupResult { get { return mSDKGroupResult;} }

        /// <summary>
        /// 玩家好友关系链信息返回结果
        /// </summary>
        public override SDKFriendResult FriendResult { get { return mFriendResult; } }

        /// <summary>
        /// OLResult, OPResult and GPCResult return static objects, so all instances share the same
        /// login, pay and GPC state.
        /// </summary>
        public override SDKGallenexLoginResult OLResult
        {
            get { return GallenexLoginResult; }
        }
        public override SDKGallenexPayResult OPResult
        {
            get { return GallenexPayResult; }
        }
        public override SDKGallenexGPCResult GPCResult
        {
            get { return GallenexGPCResult; }
        }
        public override void SetGallenexPersistentCallback(System.Action<SDKGallenexLoginResult> gallenexLoginCallBack)
        {
            // Replaces any earlier login delegate; only one is kept at a time.
            GallenexLoginCallback = gallenexLoginCallBack;
            Debug.Log("GallenexSDKManager SetGallenexPersistentCallback is GallenexLoginCallback");
        }

        public override void SetGallenexPushCallback(System.Action<SDKGallenexLoginResult> gallenexPushCallBack)
        {
            GallenexPushCallback = gallenexPushCallBack;
            Debug.Log("GallenexSDKManager SetGallenexPushCallback is gallenexPushCallBack");
            // On iOS this also registers PushSettingCallBack under the push-setting key. That
            // handler never removes its registration, so every later push-setting reply reaches
            // it.
            if (Application.platformID == EPlatformID.IOS)
            {
                SDKNotification.AddNotification("Mu3KR_IOS_PushSetting", PushSettingCallBack);
            }
        }

        public override string GallenexIpv4ToV6(string ivp4Addr)
        {
            Debug.Log("GallenexSDKManager GallenexIpv4ToV6 : "+ivp4Addr);
            // Only an iOS device build asks native code for the converted address. The editor and
            // all other platforms get an empty string, so callers must treat "" as no conversion.
            if (!Application.cachedIsEditor && Application.platformID == EPlatformID.IOS)
            {
                // Internal_GallenexRetCommonInterface returns the native result directly, unlike
                // the keyed requests that answer through a notification.
                string resInfo = Internal_GallenexRetCommonInterface("Mu3KR_IOS_Ipv4ToIpv6", ivp4Addr);
                Debug.Log("GallenexSDKManager Internal_GallenexRetCommonInterface: " + resInfo);
                return resInfo;
            }

            return "";
        }
        public void PushSettingCallBack(string obj)
        {
            Debug.Log("PushSettingCallBack: " + obj);
            try
            {
                // Expects a JSON object with a string PushSetting field, wrapped into a new result
                // with retCode 0 and function_type 3. A missing field gives null expandParams.
                // Malformed JSON raises an exception that is logged, and the delegate is not
                // called.
                Hashtable retData = (Hashtable)MUJson.jsonDecode(obj);
                string push_group_msg = retData["PushSetting"] as string;
                SDKGallenexLoginResult retCode = new SDKGallenexLoginResult();
                retCode.retCode = 0;
                retCode.function_type = 3;
                retCode.expandParams = push_group_msg;
                GallenexPushCallback?.Invoke(retCode);

            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        public override void SetGallenexGPCCallback(System.Action<SDKGallenexGPCResult> gallenexGpcCallBack)
        {
            GallenexGpcCallback = gallenexGpcCallBack;
            Debug.Log("GallenexSDKManager SetGallenexGPCCallback is gallenexGpcCallBack");
        }

        public override void SetGallenexPAYCallback(System.Action<SDKGallenexPayResult> gallenexPayCallBack)
        {
            GallenexPayCallback = gallenexPayCallBack;
        }


        public override void SetGallenexPayServiceInstance(IGallenexPayService serviceInstance)
        {
            // Replaces the payment service that OnPayRetNotify hands every result to.
            GallenexPayService = serviceInstance;
            Debug.Log("GallenexSDKManager SetGallenexPayServiceInstance is GallenexPayCallback");
        }

        public override void GallenexLogin()
        {
            Debug.Log("GallenexSDKManager GallenexLogin ");
            // Login and the plain wrappers below call native code only outside the editor and
            // return nothing. The login state in GallenexLoginResult is filled later by
            // OnLoginRetNotify.
            if (!Application.cachedIsEditor)
                Internal_GallenexLogin();
        }

        public override void GallenexLogout()
        {
            Debug.Log("GallenexSDKManager GallenexLogout ");
            if (!Application.cachedIsEditor)
                Internal_GallenexLogout();
        }

        public override void Logout()
        {
            Debug.Log("GallenexSDKManager GallenexSwichAccount ");
            if (!Application.cachedIsEditor)
                Internal_GallenexLogout();
            // The shared login result is cleared even in the editor, where the native logout is
            // skipped, so the game sees a logged-out state either way.
            SDKInterface.Instance.OLResult.Clear();
        }
        public override void GallenexSwichAccount()
        {
            Debug.Log("GallenexSDKManager GallenexSwichAccount");
            if (!Application.cachedIsEditor)
                Internal_GallenexSwichAccount();
            // Same clearing as Logout, after the native account switch, so stale login fields are
            // not reused before the next login notification arrives.
            SDKInterface.Instance.OLResult.Clear();
        }

        public override void GallenexAppError()
        {
            Debug.Log("GallenexSDKManager GallenexAppError C#");
            // Forwards to native code without the editor check that the surrounding wrappers use.
            Internal_GallenexAppError();
        }

        public override void GallenexGoogleGiftCard()
        {
            Debug.Log("GallenexGoogleGiftCard");
            if (!Application.cachedIsEditor)
                Internal_GallenexGoogleGiftCard();
        }

        public override void AdjustEvent(string type)
        {
            Debug.Log("GallenexSDKManager AdjustEvent C# type:" + type);
            // The event type string goes to native code unchanged; nothing comes back.
            if (!Application.cachedIsEditor)
                Internal_AdjustEvent(type);
        }
        //event 事件，appsflyer原平台事件通过此參數傳入
        public override void GallenexFirebaseEvent(System.Action<string> resultCallBack, string expandParam)
        {
            Debug.Log("GallenexSDKManager FirebaseEvent");

            // The handler is registered before the native call so it is already in place when the
            // reply is dispatched. The request is sent as {"eventName": expandParam}, and
            // CallFirebaseEvent reads the same field back.
            SDKNotification.AddNotification("Mu3KR_Android_FirebaseEvent", CallFirebaseEvent);
            FireEveResultCallBack = resultCallBack;
            if (!Application.cachedIsEditor)
            {
                Hashtable eventParam = new Hashtable();
                eventParam["eventName"] = expandParam;
                string param = MUJson.jsonEncode(eventParam);
                Debug.Log("GallenexSDKManager Internal_FirebaseEvent");
                Internal_GallenexCommonInterface("Mu3KR_Android_FirebaseEvent", param);
            }
        }
        public void CallFirebaseEvent(string obj)
        {
            Debug.Log("GallenexSDKManager FirebaseEvent: " + obj);
            // Removing its own registration first makes each request one-shot. After this, no
            // handler from this class stays registered for the key until the request method runs
            // again.
            SDKNotification.RemoveNotification("Mu3KR_Android_FirebaseEvent");
            try
            {

                Hashtable retData = (Hashtable)MUJson.jsonDecode(obj);
                // A non-string eventName becomes null through the as cast. Malformed JSON raises
                // an exception that is logged, and FireEveResultCallBack is not called.
                string isSuccess = retData["eventName"] as string;
                FireEveResultCallBack?.Invoke(isSuccess);

            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        public override void GallenexShowCsWeb()
        {
            Debug.Log("GallenexSDKManager GallenexShowCsWeb C#");
            if (!Application.cachedIsEditor)
                Internal_GallenexShowCsWeb();
        }

        public override void GallenexDeleteAccount()
        {
            Debug.Log("GallenexSDKManager GallenexDeleteAccount C# ");
            if (!Application.cachedIsEditor)
                Internal_GallenexDeleteAccount();
        }

		public override void GallenexShowBanner()
		{
			Debug.Log("GallenexSDKManager GallenexDeleteAccount C# ");
			if (!Application.cachedIsEditor)
				Internal_GallenexShowBanner();
		}

		public override void GallenexShowNotice()
		{
			Debug.Log("GallenexSDKManager GallenexDeleteAccount C# ");
			if (!Application.cachedIsEditor)
				Internal_GallenexShowNotice();
		}

		/// <summary>
		/// Game push and custom push default to "1" when the caller omits them.
		/// </summary>
		public override void GallenexGamePush(string pushallow, string nightAllow, string gamepushallow="1", string customAllow="1")
        {
            Debug.LogError("GallenexSDKManager GallenexGamePush C# " + pushallow+" " + gamepushallow+" "+nightAllow+ " " +customAllow);
            if (!Application.cachedIsEditor)
                Internal_GallenexGamePush(pushallow,gamepushallow,nightAllow,customAllow);
        }

        public override void GallenexSpecifyWebPage(string webUrl)
        {
            Debug.Log("GallenexSDKManager GallenexSpecifyWebPage C# webUrl:" + webUrl);
            if (!Application.cachedIsEditor)
                Internal_GallenexSpecifyWebPage(webUrl);
        }

        public override string GallenexGetServiceId() {
            // Calls native code directly, without the editor check, and returns its string. The
            // overload that takes a delegate asks for the same id through the notification
            // channel.
            return Internal_GallenexGetServiceId();
        }

        //ta追踪
        public override void GallenexGameAnalysisEvent(string actId, string actName, string roleLevel, string roleVipLevel, string token)
        {
            Debug.Log("GallenexSDKManager GallenexSpecifyWebPage C# actId:" + actId + "| actName|" + actName + " | roleLevel|" + roleLevel + " | roleVipLevel| "
                + roleVipLevel + " | token | " + token);
            if (!Application.cachedIsEditor)
            {
                // All five values travel as strings. HandleCDPToken also uses this call, with
                // empty level fields, to report a push token.
                Internal_GallenexGameAnalysisEvent(actId, actName, roleLevel, roleVipLevel, token);
            }
        }

        public override void GallenexSDKPush(string uid)
        {
            Debug.Log("GallenexSDKManager GallenexGetPushNotification C# uid:" + uid);
            if (!Application.cachedIsEditor)
                Internal_GallenexGetPushNotification(uid);
        }

        public override  void GallenexChangePartner(System.Action<int> resultCallBack)
        {
            Debug.Log("GallenexSDKManager GallenexChangePartner");
            // Uses the iOS change-partner key for both the request and the reply. In the editor
            // only the handler and delegate are stored and nothing is sent.
            SDKNotification.AddNotification("Mu3KR_IOS_ChangePartner", CallChangePartner);
            ResultCallBack = resultCallBack;
            if (!Application.cachedIsEditor)
            {
                Debug.Log("GallenexSDKManager Internal_GallenexChangePartner");
                Internal_GallenexCommonInterface("Mu3KR_IOS_ChangePartner", "");
            }
            else
            {
            }
        }

        public void CallChangePartner(string obj)
        {
            Debug.Log("CallChangePartner: "+obj);
            SDKNotification.RemoveNotification("Mu3KR_IOS_ChangePartner");
            try
            {
                Hashtable retData = (Hashtable)MUJson.jsonDecode(obj);
                // ResultCode is converted with Convert.ToInt32, so a missing value becomes 0 and a
                // non-numeric string throws an exception that is logged.
                int changeRet = Convert.ToInt32(retData["ResultCode"]);
                string channelId = retData["LoginChannel"] as string;
                // LoginChannel is written into the shared GallenexLoginResult before the delegate
                // runs, so the delegate already sees the new channel.
                GallenexLoginResult.login_channel = channelId;
                ResultCallBack?.Invoke(changeRet);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        public override void GallenexToGooglePlay(System.Action<string> resultCallBack)
        {
            Debug.Log("GallenexSDKManager ToGooglePlay");
            // Registration, stored delegate and an empty payload follow the same keyed pattern as
            // the other requests; CallGooglePlay reads the togoogleplay field.
            SDKNotification.AddNotification(keyToGooglePlay, CallGooglePlay);
            GooglePlayCallBack = resultCallBack;
            if (!Application.cachedIsEditor)
            {
                Debug.Log("GallenexSDKManager Internal ToGooglePlay");
                Internal_GallenexCommonInterface(keyToGooglePlay, "");
            }
        }

        public void CallGooglePlay(string obj)
        {
            Debug.Log("GallenexSDKManager CallGooglePlay: " + obj);
            SDKNotification.RemoveNotification(keyToGooglePlay);
            try
            {
                Hashtable retData = (Hashtable)MUJson.jsonDecode(obj);
                // Passes the togoogleplay string through unchanged; a missing or non-string value
                // arrives as null.
                string isSuccess = retData["togoogleplay"] as string;
                GooglePlayCallBack?.Invoke(isSuccess);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        public override void GooglePromotionCode(System.Action<string> resultCallBack)
		{
            Debug.Log("GallenexSDKManager GooglePromotionCode");
            // This delegate-based request differs from GallenexGooglePromotionCode below, which
            // calls a dedicated native method and expects no keyed reply.
            SDKNotification.AddNotification("Mu3KR_Android_GooglePromotionCode", CallGooglePromotionCode);
            GooglePromotionCodeCallBack = resultCallBack;
            if (!Application.cachedIsEditor)
			{
				Debug.Log("GallenexSDKManager Internal_GooglePromotionCode");
				Internal_GallenexCommonInterface("Mu3KR_Android_GooglePromotionCode", "");
			}
		}

        public void CallGooglePromotionCode(string obj)
        {
            Debug.Log("GallenexSDKManager CallGooglePromotionCode: " + obj);
            SDKNotification.RemoveNotification("Mu3KR_Android_GooglePromotionCode");
            try
            {
                Hashtable retData = (Hashtable)MUJson.jsonDecode(obj);
                // The gpcmsg field is forwarded as is.
                string gpcMsg = retData["gpcmsg"] as string;
                GooglePromotionCodeCallBack?.Invoke(gpcMsg);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        public override void GoogleRewardReceived(System.Action<string> resultCallBack, string expandParam)
        {
            Debug.Log("GallenexSDKManager Google Reward Received");

            SDKNotification.AddNotification("Mu3KR_Android_GpcReward", CallRewardReceived);
            GpcRewardCallBack = resultCallBack;
            if (!Application.cachedIsEditor)
            {
                Hashtable eventParam = new Hashtable();
                // expandParam is read as productId|serverId|roleId|gLibaomaUrl and split once per
                // field. Fewer than four parts throws IndexOutOfRangeException here, after the
                // handler and delegate are already stored and before anything is sent.
                eventParam["productId"] = expandParam.Split('|')[0];
                eventParam["serverId"] = expandParam.Split('|')[1];
                eventParam["roleId"] = expandParam.Split('|')[2];
                eventParam["gLibaomaUrl"] = expandParam.Split('|')[3];
                string param = MUJson.jsonEncode(eventParam);
                Debug.Log("GallenexSDKManager Internal Google RewardReceived");
                Internal_GallenexCommonInterface("Mu3KR_Android_GpcReward", param);

            }
        }

        public void CallRewardReceived(string obj)
        {
            Debug.Log("GallenexSDKManager CallRewardReceived: " + obj);
            SDKNotification.RemoveNotification("Mu3KR_Android_GpcReward");
            try
            {
                Hashtable retData = (Hashtable)MUJson.jsonDecode(obj);
                // The rewardstate string is forwarded; a missing field gives null.
                string rewardState = retData["rewardstate"] as string;
                GpcRewardCallBack?.Invoke(rewardState);

            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }


		public override void GallenexGetServiceId(System.Action<string> resultCallBack)
		{
			Debug.Log("GallenexSDKManager Gallenex  ServiceId");
			// Asynchronous counterpart of the parameterless GallenexGetServiceId; the id comes
			// back in the gallenex_ServiceId field.
			SDKNotification.AddNotification("Mu3KR_Android_GetServiceId", CallGallenexServiceId);

			GallenexServiceIdCallBack = resultCallBack;
			if (!Application.cachedIsEditor)
			{
				Debug.Log("GallenexSDKManager Gallenex  ServiceId");
                Internal_GallenexCommonInterface("Mu3KR_Android_GetServiceId", "");

			}

		}

        public void CallGallenexServiceId(string res)
		{
            Debug.Log("GallenexSDKManager Gallenex  ServiceId: " + res);
            SDKNotification.RemoveNotification("Mu3KR_Android_GetServiceId");
			try
			{
				Hashtable retData = (Hashtable)MUJson.jsonDecode(res);
				string serverId = retData["gallenex_ServiceId"] as string;
				GallenexServiceIdCallBack?.Invoke(serverId);
				// Unlike most handlers here, this one also clears its delegate after calling it,
				// so a second reply without a new request reaches no one.
				GallenexServiceIdCallBack = null;
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}

		}

		public override void MocaaGetPolicyUrl(System.Action<string> resultCallBack)
		{
			Debug.Log("GallenexSDKManager Get Policy Url");
			// Requests the policy URL with an empty payload; the reply's
			// refund_operation_policyUrl field is passed to the delegate.
			SDKNotification.AddNotification("Mu3KR_Android_PolicyUrl", CallGetPolicyUrl);

			GetPolicyUrlCallBack = resultCallBack;
			if (!Application.cachedIsEditor)
			{
				Debug.Log("GallenexSDKManager Get Policy Url interour");
				Internal_GallenexCommonInterface("Mu3KR_Android_PolicyUrl", "");

			}
		}

		public void CallGetPolicyUrl(string obj)
		{
			Debug.Log("GallenexSDKManager CallGetPolicyUrl: " + obj);
			SDKNotification.RemoveNotification("Mu3KR_Android_PolicyUrl");
			try
			{

				Hashtable retData = (Hashtable)MUJson.jsonDecode(obj);
				// A missing URL field reaches the delegate as null rather than an empty string.
				string url = retData["refund_operation_policyUrl"] as string;
				GetPolicyUrlCallBack?.Invoke(url);

			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}

		public override void MocaaGetRefundProducts(System.Action<string> resultCallBack)
		{
			Debug.Log("GallenexSDKManager Get Refund Products");
			// Requests refundable products with an empty payload; CallRefundProducts forwards the
			// product info string without parsing it.
			SDKNotification.AddNotification("Mu3KR_Android_GetRefundProduct", CallRefundProducts);

			GetRefundProductsCallBack = resultCallBack;
			if (!Application.cachedIsEditor)
			{
				Debug.Log("GallenexSDKManager Get Refund Products interour");
				Internal_GallenexCommonInterface("Mu3KR_Android_GetRefundProduct", "");

			}
		}

		public void CallRefundProducts(string obj)
		{
			Debug.Log("GallenexSDKManager CallRefundProducts: " + obj);
			SDKNotification.RemoveNotification("Mu3KR_Android_GetRefundProduct");
			try
			{

				Hashtable retData = (Hashtable)MUJson.jsonDecode(obj);
				// The product info is passed as the raw string from the reply; any structure
				// inside it is left to the delegate.
				string productInfo = retData["refund_roduct_info"] as string;
				GetRefundProductsCallBack?.Invoke(productInfo);

			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}

		public override void MocaaRefundPurchaseProUI(System.Action<string> resultCallBack, string expandParam)
		{
			Debug.Log("GallenexSDKManager Refund Purchase ProUI");

			SDKNotification.AddNotification("Mu3KR_Android_RefundPurchaseProUI", CallRefundPurchaseUI);
			RefundPurchaseUICallBack = resultCallBack;
			if (!Application.cachedIsEditor)
			{
				Hashtable eventParam = new Hashtable();
				// expandParam is read as tid|productid; fewer than two parts throws before the
				// native call.
				eventParam["refund_tid"] = expandParam.Split('|')[0];
				eventParam["refund_productid"] = expandParam.Split('|')[1];
				string param = MUJson.jsonEncode(eventParam);
				Debug.Log("GallenexSDKManager Refund Purchase ProUI interour");
                Internal_GallenexCommonInterface("Mu3KR_Android_RefundPurchaseProUI", param);

			}
		}

		public void CallRefundPurchaseUI(string obj)
		{
			Debug.Log("GallenexSDKManager CallRefundPurchaseUI: " + obj);
			SDKNotification.RemoveNotification("Mu3KR_Android_RefundPurchaseProUI");
			try
			{
				Hashtable retData = (Hashtable)MUJson.jsonDecode(obj);
				// The refund_purchase_proui field is forwarded as the state string.
				string purchaseproState = retData["refund_purchase_proui"] as string;
				RefundPurchaseUICallBack?.Invoke(purchaseproState);

			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}

		public override void MocaaReleaseRefundBlock(System.Action<string> resultCallBack)
		{
			Debug.Log("GallenexSDKManager Release Refund Block");
			// Empty payload; the reply's release_refund_block field is forwarded.
			SDKNotification.AddNotification("Mu3KR_Android_ReleaseRefundBlock", CallRelRefundBlock);
			RelRefundBlockCallBack = resultCallBack;
			if (!Application.cachedIsEditor)
			{

				Debug.Log("GallenexSDKManager Release Refund Block interour");
				Internal_GallenexCommonInterface("Mu3KR_Android_ReleaseRefundBlock", "");
			}
		}

		public void CallRelRefundBlock(string obj)
		{
			Debug.Log("GallenexSDKManager CallRelRefundBlock: " + obj);
			SDKNotification.RemoveNotification("Mu3KR_Android_ReleaseRefundBlock");
			try
			{
				Hashtable retData = (Hashtable)MUJson.jsonDecode(obj);
				string RelRef = retData["release_refund_block"] as string;
				RelRefundBlockCallBack?.Invoke(RelRef);

			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}

		public override void GallenexShowOverlayCommunity(System.Action<string> resultCallBack, string expandParam)
		{
			Debug.Log("GallenexSDKManager Show Overlay Community");
			SDKNotification.AddNotification("Mu3KR_Android_showOverlayCommunity", CallOverlayCommunity);
			OverlayCommunityCallBack = resultCallBack;
			if (!Application.cachedIsEditor)
			{
				Hashtable eventParam = new Hashtable();
				// expandParam is read as world_no|character_no; fewer than two parts throws before
				// anything is sent.
				eventParam["world_no"] = expandParam.Split('|')[0];
				eventParam["character_no"] = expandParam.Split('|')[1];
				string param = MUJson.jsonEncode(eventParam);
				Debug.Log("GallenexSDKManager Internal Overlay Community");
                Internal_GallenexCommonInterface("Mu3KR_Android_showOverlayCommunity", param);

			}
		}

		public void CallOverlayCommunity(string obj)
		{
			Debug.Log("GallenexSDKManager CallOverlayCommunity: " + obj);
			SDKNotification.RemoveNotification("Mu3KR_Android_showOverlayCommunity");
			try
			{
				Hashtable retData = (Hashtable)MUJson.jsonDecode(obj);
				// The rewardstate field is read here too, the same name CallRewardReceived uses
				// for its own reply.
				string rewardState = retData["rewardstate"] as string;
				OverlayCommunityCallBack?.Invoke(rewardState);

			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}

		public override void SetBuglyEnabled(bool enabled)
		{

		}

		public override void GallenexGamePushNew(System.Action<string> resultCallBack, string expandParam)
		{
			Debug.Log("GallenexSDKManager Game Push New");

			// Follows the keyed pattern; the four push flags travel as strings.
			SDKNotification.AddNotification("Mu3KR_Android_GamePushNew", CallGamePushNew);
			GamePushNewCallBack = resultCallBack;
			if (!Application.cachedIsEditor)
			{
				Hashtable eventParam = new Hashtable();
				// expandParam holds push_allow|push_game|push_night|push_custom. For example
				// "1|1|0|1" sends push_night "0" and the other three as "1". Fewer than four parts
				// throws IndexOutOfRangeException.
				eventParam["push_allow"] = expandParam.Split('|')[0];
				eventParam["push_game"] = expandParam.Split('|')[1];
				eventParam["push_night"] = expandParam.Split('|')[2];
				eventParam["push_custom"] = expandParam.Split('|')[3];
				string param = MUJson.jsonEncode(eventParam);
				Debug.Log("GallenexSDKManager Internal Game Push New");
                Internal_GallenexCommonInterface("Mu3KR_Android_GamePushNew", param);
			}
		}

		public void CallGamePushNew(string obj)
		{
			Debug.Log("GallenexSDKManager CallGamePushNew: " + obj);
			SDKNotification.RemoveNotification("Mu3KR_Android_GamePushNew");
			try
			{

				Hashtable retData = (Hashtable)MUJson.jsonDecode(obj);
				// The push_state field is forwarded.
				string gamePush = retData["push_state"] as string;
				GamePushNewCallBack?.Invoke(gamePush);

			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}

		public override void GallenexSDKPushNew(System.Action<string> resultCallBack, string expandParam)
		{
			Debug.Log("GallenexSDKManager SDK Push New");

			SDKNotification.AddNotification("Mu3KR_Android_SDKPushNew", CallSDKPushNew);
			SDKPushNewCallBack = resultCallBack;
			if (!Application.cachedIsEditor)
			{
				Hashtable eventParam = new Hashtable();
				// The whole expandParam becomes push_uid without splitting, so it may itself
				// contain '|'.
				eventParam["push_uid"] = expandParam;
				string param = MUJson.jsonEncode(eventParam);
				Debug.Log("GallenexSDKManager Internal SDK Push New");
                Internal_GallenexCommonInterface("Mu3KR_Android_SDKPushNew", param);
			}
		}

		public void CallSDKPushNew(string obj)
		{
			Debug.Log("GallenexSDKManager CallSDKPushNew: " + obj);
			SDKNotification.RemoveNotification("Mu3KR_Android_SDKPushNew");
			try
			{

				Hashtable retData = (Hashtable)MUJson.jsonDecode(obj);
				// The push_msg field is forwarded.
				string sdkuidstate = retData["push_msg"] as string;
				SDKPushNewCallBack?.Invoke(sdkuidstate);

			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}

		public override void MocaaUnconsumedProducts(System.Action<string> resultCallBack)
		{
			Debug.Log("GallenexSDKManager Unconsumed Products");
			// Empty payload; the reply's check_unconsumed_results field is forwarded.
			SDKNotification.AddNotification("Mu3KR_Android_UnconsumedProduct", CallUnconsumedProduct);
			UnconsumedProductsCallBack = resultCallBack;
			if (!Application.cachedIsEditor)
			{
				Debug.Log("GallenexSDKManager  Unconsumed Products interour");
                Internal_GallenexCommonInterface("Mu3KR_Android_UnconsumedProduct", "");
			}
		}

		public void CallUnconsumedProduct(string obj)
		{
			Debug.Log("GallenexSDKManager CallUnconsumedProduct: " + obj);
			SDKNotification.RemoveNotification("Mu3KR_Android_UnconsumedProduct");
			try
			{
				Hashtable retData = (Hashtable)MUJson.jsonDecode(obj);
				// The check result is passed as the raw string from the reply.
				string isclearpro = retData["check_unconsumed_results"] as string;
				UnconsumedProductsCallBack?.Invoke(isclearpro);

			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}
		/// <summary>
		/// 激活MOCAA推广代码输入框收集玩家的推广代码到MOCAA平台
		/// </summary>
		public override void GallenexGooglePromotionCode()
		{
			// Calls native code directly and registers no reply handler. OnLoginRetNotify triggers
			// it after every successful login.
			Debug.Log("GallenexSDKManager GallenexGooglePromotionCode C# ");
			if (!Application.cachedIsEditor)
				Internal_GooglePromotionCode();
		}
		//上报SDK 领纪念品奖励业务统计
		public override void GallenexRewardReceived(string productIds, string serverIds, string roleIds, string gLibaomaUrl)
		{
			Debug.Log("GallenexSDKManager GallenexRewardReceived productIds: " + productIds + "  serverIds:  " + serverIds + "  roleIds: " + roleIds + "  gLibaomaUrl: " + gLibaomaUrl);
			// Sends the four strings as separate native arguments. GoogleRewardReceived instead
			// packs similar values into JSON on the keyed channel and waits for a reply.
			if (!Application.cachedIsEditor)
				Internal_GallenexRewardReceived(productIds, serverIds, roleIds, gLibaomaUrl);
		}

		public override void GallenexGoCenter(System.Action<string> resultCallBack)
    	{
        	Debug.Log("GallenexSDKManager GoCenter");

        	// Uses the keyGoCenter constant for registration, request and removal alike.
        	SDKNotification.AddNotification(keyGoCenter, CallGoCenter);
        	GoCenterCallBack = resultCallBack;
        	if (!Application.cachedIsEditor)
        	{
            	Debug.Log("GallenexSDKManager Inter GoCenter");
                Internal_GallenexCommonInterface(keyGoCenter, "");
       		}
    	}

	    public override void GallenexGoCenter_IOS()
    	{
        	Debug.Log("GallenexSDKManager GoCenter_IOS");
        	// iOS variant: a direct native call with no delegate and no keyed reply.
        	if (!Application.cachedIsEditor)
            	Internal_GallenexEnterPlatform_IOS();
    	}

    	public void CallGoCenter(string obj)
    	{
        	Debug.Log("GallenexSDKManager CallCenter: " + obj);
        	SDKNotification.RemoveNotification(keyGoCenter);
        	try
        	{
            	Hashtable retData = (Hashtable)MUJson.jsonDecode(obj);
            	// The eventName field is forwarded.
            	string goCenter = retData["eventName"] as string;
            	GoCenterCallBack?.Invoke(goCenter);
        	}
        	catch (Exception e)
        	{
            	Debug.LogException(e);
        	}
    	}
        //分享开关
        public override bool ShareSwitchIsOpen
        {
            get
            {
                // Lazy read: the config value is fetched on first access and cached, and any value
                // above 0 turns the switch on. For example, config 1 with IOS_CHECK false gives
                // true, while config 0 gives false without rereading. IOS_CHECK true always gives
                // false.
                if (mShareSwitchIsOpen < 0)
                {
                    mShareSwitchIsOpen = UnifiedConfig.SpecialPara.GetIntData("GallenexSwitchIsOpen");
                }
                return mShareSwitchIsOpen > 0 && !SDKInterface.IOS_CHECK;
            }
        }


        public override bool HW_IOS_Open1
        {
            get
            {
                if (mHW_IOS_Open1 < 0)
                {
                    // Same lazy read as ShareSwitchIsOpen, with the HW_Open1 config key.
                    mHW_IOS_Open1 = UnifiedConfig.SpecialPara.GetIntData("HW_Open1");
                }
                return mHW_IOS_Open1 > 0 && !SDKInterface.IOS_CHECK;
            }
        }

        public override bool HW_IOS_Open2
        {
            get
            {
                if (mHW_IOS_Open2 < 0)
                {
                    // Same lazy read as ShareSwitchIsOpen, with the HW_Open2 config key.
                    mHW_IOS_Open2 = UnifiedConfig.SpecialPara.GetIntData("HW_Open2");
                }
                return mHW_IOS_Open2 > 0 && !SDKInterface.IOS_CHECK;
            }
        }

        public override bool HW_IOS_Open3
        {
            get
            {
                if (mHW_IOS_Open3 < 0)
                {
                    mHW_IOS_Open3 = UnifiedConfig.SpecialPara.GetIntData("HW_Open3");
                }
                // Unlike Open1 and Open2, this result does not depend on SDKInterface.IOS_CHECK.
                return mHW_IOS_Open3 > 0;
            }
        }

        public override void OpenInstallInviteInitIos(System.Action<string> resultCallBack)
        {
            // Only stores the delegate; no notification is registered for it.
            // OnInviteFriendRetNotify is the only method that invokes it.
            GallenexInviteFriendCallback = resultCallBack;
        }
        public override void SetIOSDeleteAccountCallback(System.Action<int> callback)
		{
			// OnIOS_DeleteAccountCallback invokes this delegate with the raw native error code.
			GallenexIOSDeleteAccountCallback = callback;
		}

        public override void SetShareCallback(System.Action<string> callback)
        {
            // ShareImage hands this delegate to FacebookPhotoShare on Android, and
            // OnIOS_ShareCallback invokes it on iOS.
            GallenexShareCallback = callback;
        }

        private static System.Action<string> GallenexInviteFriendCallback = null;
        private static void OnInviteFriendRetNotify(string json)
        {
            Debug.Log("GallenexSDKManager be invited  statistics");
            // A null payload is ignored. Otherwise the sharekey field is forwarded. There is no
            // try/catch here, so malformed JSON throws to whatever invoked this method.
            if (json == null) return;
            Hashtable retData = (Hashtable)MUJson.jsonDecode(json);
            string shareKey = retData["sharekey"] as string;
            GallenexInviteFriendCallback?.Invoke(shareKey);
        }


        private static System.Action<int> GallenexIOSDeleteAccountCallback = null;

        public override void GiftCodeExchangeNew(System.Action<string> resultCallBack, string expandParam)
        {
            Debug.Log("GallenexGiftCodeExchange  Gift Code ExchangeNew:  " + expandParam);

            // The delegate is stored on every platform, but a handler is registered only on
            // Android and iOS, each under its own key and with its own reply format.
            GiftCodeExchangeCallBack = resultCallBack;
            if (Application.platformID == EPlatformID.Android)
            {
                SDKNotification.AddNotification("Mu3KR_Android_GiftCodeExchanges", CallGCExchange);
                if (!Application.cachedIsEditor)
                {
                    Hashtable eventParam = new Hashtable();
                    // Android sends nothing when expandParam is empty or has fewer than three
                    // parts. The handler stays registered and no exchange is requested.
                    if (!string.IsNullOrEmpty(expandParam))
                    {
                        var res = expandParam.Split('|');
                        if (res.Length >= 3)
                        {
                            // Parts map to giftCode|libao_url|libao_expm, and extra parts are
                            // ignored. For example "ABC|u|e|x" sends giftCode ABC, libao_url u and
                            // libao_expm e.
                            eventParam["giftCode"] = expandParam.Split('|')[0];
                            eventParam["libao_url"] = expandParam.Split('|')[1];
                            eventParam["libao_expm"] = expandParam.Split('|')[2];
                            string param = MUJson.jsonEncode(eventParam);
                            Debug.Log("GallenexSDKManager Internal Gift Code ExchangeNew");
                            Internal_GallenexCommonInterface("Mu3KR_Android_GiftCodeExchanges", param);
                        }
                    }

                }

            }
            else if (Application.platformID == EPlatformID.IOS)
            {
                SDKNotification.AddNotification("Mu3KR_IOS_GiftCodeExchange", CallGiftCodeExchange);
                if (!Application.cachedIsEditor)
                {
                    // This branch splits without an empty check, so expandParam must not be null.
                    // With three or more parts it calls the dedicated native exchange with the
                    // code, the account and the third value.
                    var res = expandParam.Split('|');
                    if (res.Length >= 3)
                    {
                        string gift_code = expandParam.Split('|')[0];
                        string account = expandParam.Split('|')[1];
                        string gcu = expandParam.Split('|')[2];
                        Internal_GallenexGiftCodeExchange(gift_code, account, gcu);
                    }

                }

            }

        }

        public void CallGCExchange(string obj)
        {
            Debug.Log("GallenexSDKManager CallGCExchange: " + obj);
            SDKNotification.RemoveNotification("Mu3KR_Android_GiftCodeExchanges");
            try
            {
                Hashtable retData = (Hashtable)MUJson.jsonDecode(obj);
                // The Android reply's exchange_state is forwarded unchanged.
                string isSuccess = retData["exchange_state"] as string;
                GiftCodeExchangeCallBack?.Invoke(isSuccess);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }


        public void CallGiftCodeExchange(string obj)
        {
            Debug.Log("CallGiftCodeExchange: " + obj);
            SDKNotification.RemoveNotification("Mu3KR_IOS_GiftCodeExchange");
            try
            {
                Hashtable retData = (Hashtable)MUJson.jsonDecode(obj);
                string giftCode = retData["GiftCode"] as string;
                string account = retData["ExtendParams"] as string;
                string gcu = retData["Result"] as string;
                // Result "1" becomes exchange_success and any other value exchange_fail. A missing
                // Result throws on Equals; that exception is caught and logged, and the delegate
                // is not called.
                if(gcu.Equals("1"))
                {
                    GiftCodeExchangeCallBack?.Invoke("exchange_success");
                }
                else
                {
                    GiftCodeExchangeCallBack?.Invoke("exchange_fail");
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        private static System.Action<string> GallenexShareCallback = null;

        private static void OnLoginRetNotify(GallenexRet Result)
        {

            Debug.Log("MU3 Gallenex API C#  Callbacked OnGallenexLoginNotify");
            Debug.Log("MU3 Gallenex API C#  Callbacked OnGallenexLoginNotify function_type==" + Result.function_type);
            Debug.Log("MU3 Gallenex API C#  Callbacked OnGallenexLoginNotify retCode==" + Result.retCode);
            Debug.Log("MU3 Gallenex API C#  Callbacked OnGallenexLoginNotify user_id==" + Result.user_id);
            // Fields are copied onto the existing static object instead of replacing it, so
            // references handed out earlier through OLResult see the new values.
            GallenexLoginResult.user_id = Result.user_id;
            GallenexLoginResult.sid = Result.sid;
            GallenexLoginResult.plat_name = Result.plat_name;
            GallenexLoginResult.game_id = Result.game_id;
            GallenexLoginResult.user_name = Result.user_name;
            GallenexLoginResult.login_channel = Result.login_channel;
            GallenexLoginResult.userPlatformId = Result.userPlatformId;
            GallenexLoginResult.function_type = Result.function_type;
            GallenexLoginResult.retCode = Result.retCode;
            GallenexLoginResult.expandParams = Result.expandParams;
            // The session id is logged only as *** or empty, so its value does not appear in logs.
            Debug.Log("MU3 Gallenex API C#  Callbacked OnGallenexLoginNotify sid==" + (string.IsNullOrEmpty(Result.sid) ? "" : "***"));
            Debug.Log("MU3 Gallenex API C#  Callbacked OnGallenexLoginNotify plat_name==" + Result.plat_name);
            Debug.Log("MU3 Gallenex API C#  Callbacked OnGallenexLoginNotify game_id==" + Result.game_id);
            Debug.Log("MU3 Gallenex API C#  Callbacked OnGallenexLoginNotify user_name==" + Result.user_name);
            Debug.Log("MU3 Gallenex API C#  Callbacked OnGallenexLoginNotify login_channel==" + Result.login_channel);
            Debug.Log("MU3 Gallenex API C#  Callbacked OnGallenexLoginNotify userPlatformId==" + Result.userPlatformId);
            Debug.Log("MU3 Gallenex API C#  Callbacked OnGallenexLoginNotify function_type==" + Result.function_type);
            Debug.Log("MU3 Gallenex API C#  Callbacked OnGallenexLoginNotify retCode==" + Result.retCode);
            Debug.Log("MU3 Gallenex API C#  Callbacked OnGallenexLoginNotify expandParams==" + Result.expandParams);
            // Only a successful login (function_type 0, retCode 0) reaches this block. Other
            // function types and failed logins still update GallenexLoginResult and reach the game
            // callback.
            if (Result.function_type == 0 && Result.retCode == 0)
            {
                // A marker file named after the user id records that registration has already been
                // reported on this device. For example, user_id 42 gives
                // persistentDataPath/42.user: the first successful login for 42 reports
                // "registration" and creates the file, and later logins find it and skip the
                // report.
                string regFile = Application.persistentDataPath + "/" + Result.user_id + ".user";
                if (!System.IO.File.Exists(regFile))
                {
					GallenexAdjustReportMgr.AdjustNormalReport("registration");
                    System.IO.FileStream reg = System.IO.File.Create(regFile);
                    // The stream is closed immediately; only the file's existence matters.
                    reg.Close();
                }
                // Every successful login, new user or returning, then starts the promotion-code
                // native call.
                SDKInterface.Instance.GallenexGooglePromotionCode();
            }

            // Runs for every notification, whatever the type or result code, after the shared
            // result has been updated.
            if (GallenexLoginCallback != null)
            {
                Debug.Log("MU3 Gallenex API C# GallenexLoginCallback not null ");
                GallenexLoginCallback(GallenexLoginResult);
            }
			
        }
        public static void OnPayRetNotify(GallenexRet Result)
        {
            Debug.Log("GallenexSDKManager OnPayRetNotify  Gallenex API C#  Callbacked {Result.payRetInfo}");
            if (GallenexPayService != null)
            {
                Debug.Log("[OnPayRetNotify] Result " + Result);
                Debug.Log("[OnPayRetNotify] Result.payRetInfo " + Result.payRetInfo);
                // On Android, success is signalled as 101. It is normalised to 0, and every other
                // value to -1, before anything reads it, so the checks below treat 0 as success.
                // For example 101 becomes 0 and 100 becomes -1; other platforms keep the value
                // they sent.
                if (Application.platform == "Android")
                {
                    if (Result.payRetInfo == 101)
                    {
                        Result.payRetInfo = 0;
                    }
                    else
                    {
                        Result.payRetInfo = -1;
                    }
                }
                if (Result.payRetInfo == 0)
                {
                    // A purchase event is reported only if a product id was stored beforehand. Its
                    // event name is looked up in the config under that id, and the id is cleared
                    // so a repeated notification does not report it twice.
                    if(!String.IsNullOrEmpty(GallenexAdjustReportMgr.ProductId))
                    {
                        string adjustEventName = UnifiedConfig.SpecialPara.GetStringData(GallenexAdjustReportMgr.ProductId);
						GallenexAdjustReportMgr.AdjustNormalReport(adjustEventName);
                        GallenexAdjustReportMgr.ProductId = "";
                    }
                }
                // OnPayFinish receives the same Result object with the normalised payRetInfo,
                // whether the payment succeeded or failed.
                GallenexPayService.OnPayFinish(Result);
            }
            else
            {
                // Without a pay service nothing consumes the result; only the charge background is
                // closed.
                Global.CloseChargeBlackBg();
                Debug.Log("GallenexSDKManager OnPayRetNotify  GallenexPayService is null");
            }


        }


        private static void OnCommonRetNotify(GallenexCommonRet Result)
        {
            Debug.Log("MU3 Gallenex API C#  Callbacked OnCommonRetNotify");
            Debug.Log("OnCommonRetNotify: " + Result.retType + ",jsonData:" + Result.jsonData);
            // Single entry point for keyed replies. retType selects the handler registered under
            // the same key with SDKNotification.AddNotification, and jsonData is the string that
            // each Call* handler decodes.
            SDKNotification.DispatchNotice(Result.retType, Result.jsonData);
        }

        private static void HandleCDPToken(string result)
        {
            Debug.Log("MSDKHub HandleCDPTokenCallBack result=" + result);
            // Null or empty tokens are ignored. Otherwise the token is stored in
            // PushManager.PushToken and reported with track_tpns_token as both the id and the
            // name.
            if(!string.IsNullOrEmpty(result))
            {
                PushManager.PushToken = result;
                //统计
                Instance.GallenexGameAnalysisEvent("track_tpns_token","track_tpns_token","","",PushManager.PushToken);
            }
        }

        public override void SetGameInfo(int type, string serverName, string serverID, string roleName, string roleID, string roleLv, string roleVipLv)
        {
            Debug.Log($"SetGameInfo type:{type} serverName:{serverName} serverID:{serverID} roleName:{roleName} roleID:{roleID} roleLv:{roleLv} roleVipLv:{roleVipLv}");
            // Calls native code without the editor check.
            Internal_SetGameInfo(type, serverName, serverID, roleName, roleID, roleLv, roleVipLv);
        }

        public override void Ios_CreateGameRoleName(bool newRole, string gameRoleName, string gameRoleId, string serverID, string serverName, string roleLv, string roleVipLv)
        {
            Debug.Log("createGameRoleName newRole:"+newRole.ToString() +" gameRoleName:"+gameRoleName+" gameRoleId:"+ gameRoleId + " serverID:"+serverID+ " serverName:"+serverName+ " roleLv:"+roleLv+ " roleVipLv:"+roleVipLv);
            // Forwards role creation details without the editor check; newRole travels as a bool,
            // the rest as strings.
            Internal_Ios_CreateGameRoleName(newRole, gameRoleName, gameRoleId, serverID, serverName, roleLv, roleVipLv);
        }

        public override void ReCheckLogin()
        {
            Debug.Log("GallenexSDKManager Re Check Login");
            // Registers the key with a null handler, so no method here receives the reply. The
            // native call is still made outside the editor.
            SDKNotification.AddNotification("Mu3KR_Android_ReCheckLogin", null);
            if (!Application.cachedIsEditor)
            {
                Debug.Log("GallenexSDKManager Re Check Login Internal");
                Internal_GallenexCommonInterface("Mu3KR_Android_ReCheckLogin", "");
            }
        }

        public override void GallenexCurrencyPay(BaseGallenexPayRequest request)
        {
            Debug.LogError("GallenexCurrencyPay paymoney" + request.paymoney + " productid" + request.productId + " " + request.orderId + " " + request.lv + " " + request.currencyType);
            // The request object goes to native code as is, without the editor check.
            Internal_GallenexCurrencyPay(request);
        }

		public override void EnterServiceQuestion(System.Action<string> resultCallBack)
    	{
        	Debug.Log("GallenexSDKManager EnterServiceQuestion");

        	// Uses the keyEnterServiceQuestion constant for registration, request and removal.
        	SDKNotification.AddNotification(keyEnterServiceQuestion, CallEnterServiceQuestion);
        	EnterServiceQueCallBack = resultCallBack;
        	if (!Application.cachedIsEditor)
        	{
            	Debug.Log("GallenexSDKManager Inter Enter ServiceQuestion");
                Internal_GallenexCommonInterface(keyEnterServiceQuestion, "");
        	}
    	}
    	public void CallEnterServiceQuestion(string obj)
    	{
        	Debug.Log("GallenexSDKManager CallEnterServiceQuestion: " + obj);
        	SDKNotification.RemoveNotification(keyEnterServiceQuestion);
        	try
        	{
            	Hashtable retData = (Hashtable)MUJson.jsonDecode(obj);
            	// The eventName field is forwarded, the same field CallGoCenter reads.
            	string goCenter = retData["eventName"] as string;
            	EnterServiceQueCallBack?.Invoke(goCenter);
        	}
        	catch (Exception e)
        	{
            	Debug.LogException(e);
        	}
    	}

    	public override void EnterServiceQuestion_IOS()
    	{
        	// iOS variant: a direct native call with no editor check and no reply handling.
        	Internal_GallenexEnterService_IOS();
    	}

		#endregion

		#region 临时添加API ----------------------------------------
				        public override string GetDistributeConfigChannelID()
        {
            // Always empty; no channel id is read.
            return "";
        }
		/// <summary>
		/// This overload, taking SDKBaseResult, does nothing. The string-based SetShareCallback
		/// above is the one that stores a delegate.
		/// </summary>
		public override void SetShareCallback(System.Action<SDKBaseResult> shareCallBack)
		{
		}
		public override string GetEncodeUrl(string url)
		{
			return "";
		}

		public override void SetCouldCollectSensitiveInfo(bool couldCollect)
		{
		}

		public override void LoginNew(string channel, string permissions, string subChannel, string extraJson)
		{
		}


		#endregion


		#region 抽象接口目前根本不会被调用到的函数-----------------------------------------------------------
				        /// <summary>
        /// 模拟器检测
        /// </summary>
        public override bool IsMobileSimulator
        {
            // Always false; no emulator check is performed.
            get { return false; }
        }

		/// <summary>
		/// 添加本地推送
		/// </summary>
		/// <param name="Content"></param>
		/// <param name="Title"></param>
		/// <param name="Day"></param>
		/// <param name="Hour"></param>
		/// <param name="Min"></param>
		public override void AddLocalNotification(string Content, string Title, string Day, string Hour, string Min)
		{
			// Local notifications go straight to GCloudTPNSInterface with every value as a string;
			// this manager keeps no state for them.
			GCloudTPNSInterface.Internal_AddLocalNotification(Content, Title, Day, Hour, Min);
		}
		/// <summary>
		/// 添加QQ好友,需要配合LaunchQQ使用，官方在让你使用联络人玩法的时候使用此接口。
		/// </summary>
		/// <param name="OpenID"></param>
		public override void AddQQFriend(string OpenID)
		{

		}

		public override void BuyGameCurrency(BasePayRequest request)
		{
		}

		public override void BuyGameGoods(GoodsPayRequest request)
		{
		}

		/// <summary>
		/// 调用潘多拉接口
		/// </summary>
		/// <param name="type">boss档期开启/boss 信息/战斗力/修行数据</param>
		/// <param name="content">内容</param>
		/// <param name="extraJson">扩展参数</param>
		public override void CallPandora(string type, string content, string extraJson = "")
		{
		}

		/// <summary>
		/// 调用米大师游戏内部失败时需要调用此接口通知后台
		/// </summary>
		/// <param name="content"></param>
		/// <param name="actionInfoId"></param>
		/// <param name="result"></param>
		/// <param name="resultCode"></param>
		/// <param name="resultMessage"></param>
		public override void CallPandoraOnMidasPay(string content, string actionInfoId, string result, string resultCode, string resultMessage)
		{

		}

		/// <summary>
		/// 检查平台是否有app安装
		/// </summary>
		/// <param name="platform">平台ID</param>
		/// <returns></returns>
		public override bool CheckPlatformAppInstalled(ESDKPlatform platform)
		{
			// Always true; the platform is not asked.
			return true;
		}
		/// <summary>
		/// 清除所有本地推送
		/// </summary>
		public override void ClearLocalNotifications()
		{
			// Runs in the editor too, unlike RegisterPush.
			GCloudTPNSInterface.Internal_ClearLocalNotifications();
		}
		/// <summary>
		/// 注册推送
		/// </summary>
		public override void RegisterPush()
		{
            Debug.Log("C# GallenexSDKManager Internal_RegisterPush RegisterPush");
			if (!Application.cachedIsEditor)
			{
				// Push registration is skipped in the editor; UnRegisterPush and
				// ClearLocalNotifications have no such check.
				GCloudTPNSInterface.Internal_RegisterPush();
			}
		}
     
		/// <summary>
		/// 取消注册
		/// </summary>
		public override void UnRegisterPush()
		{
			GCloudTPNSInterface.Internal_UnregisterPush();
		}
		/// <summary>
		/// 是否支持跨平台拉群。
		/// 用来判断微信和QQ是否互相可被拉入同一个入会邀请中显示（false为overseaMSDK原有逻辑，微信和QQ不能互相显示；true启用拉群玩法时外部调用overseaMSDK并将此属性置为true微信和QQ可以互相显示）
		/// </summary>
		public override bool IsSupportCrossPlatLogin
		{
			get
			{
				// A plain getter and setter over mIsSupportCrossPlatLogin with no side effects.
				return mIsSupportCrossPlatLogin;
			}
			set
			{
				mIsSupportCrossPlatLogin = value;
			}
		}
		/// <summary>
		/// 创建关系链工会（C2036）
		/// </summary>
		/// <param name="unionID"></param>
		/// <param name="unionName"></param>
		/// <param name="roleName"></param>
		/// <param name="zoneID"></param>
		/// <param name="roleID"></param>
		/// <param name="extraJson"></param>
		public override void CreateGroup(string unionID, string unionName = "", string roleName = "", string zoneID = "", string roleID = "", string extraJson = "")
		{
		}
		public override string GetAppID()
		{
			return "";
		}
		/// <summary>
		/// 获取玩家在该工会中的权限与状态（C2038）
		/// </summary>
		/// <param name="BHID"></param>
		/// <param name="groupID"></param>
		/// <param name="extraJson"></param>
		public override void GetGroupRelation(long BHID, string groupID, string extraJson = "")
		{
		}
		/// <summary>
		/// 获取工会是否存在（C2011）
		/// </summary>
		/// <param name="unionID"></param>
		/// <param name="zoneID"></param>
		/// <param name="extraJson"></param>
		public override void GetGroupState(string unionID, string zoneID = "", string extraJson = "")
		{
		}
		public override int GetLoginChannel()
		{
			// Returns 0 rather than the channel stored in GallenexLoginResult.login_channel.
			return 0;
		}
		/// <summary>
		/// 获取登录结果
		/// </summary>
		/// <returns></returns>
		public override SDKLoginResult GetLoginRet()
		{
			// Always null; login data from this SDK is held in OLResult instead.
			return null;
		}
		public override void GetPromotionInfo(BasePayRequest request)
		{
		}
		public override void InitPayService(BasePayRequest request, string idc, string idcInfo, string env)
		{
		}
		/// <summary>
		/// 加入关系链工会（C2035）
		/// </summary>
		/// <param name="unionID"></param>
		/// <param name="zoneID"></param>
		/// <param name="roleID"></param>
		/// <param name="groupID"></param>
		/// <param name="extraJson"></param>
		public override void JoinGroup(string unionID, string zoneID = "", string roleID = "", string groupID = "", string extraJson = "")
		{
		}
		/// <summary>
		/// 游戏公告拉取
		/// </summary>
		/// <param name="noticeGroup">游戏公告组</param>
		/// <param name="language">语言(目前仅支持:繁体中文,简体中文)</param>
		/// <param name="region">不同环境下(正式、测试、外网测试)调用</param>
		/// <param name="partition">分区</param>
		/// <param name="extra">(分区参数描述)</param>
		public override void LoadNoticeData(string noticeGroup, string language = "zh-CN", int region = 0, string partition = "0", string extra = "")
		{
		}
		/// <summary>
		/// 登录
		/// </summary>
		/// <param name="platform">要登录的平台(微信/QQ/游客等)</param>
		/// <param name="QRCode">若要登录的平台是微信,是否要通过二维码扫描拉取QQ手机管家登录</param>
		public override void Login(ESDKPlatform platform, bool QRCode = false)
		{

		}
		/// <summary>
		/// 打开藏宝阁二级界面
		/// </summary>
		public override void OpenSlugURL()
		{
		}
		/// <summary>
		/// 打开WebView
		/// </summary>
		/// <param name="url">要打开的网址</param>
		public override void OpenWebView(string url, int screenType = 1, bool isFullScreen = false, bool isUseURLEncode = true, string extraJson = "", bool isBrowser = false)
		{
            Debug.LogError("WebOpen 1  : " + url, true, true);
            // All display options are ignored, and the URL is opened through GallenexJumpToWeb
            // with a null delegate, so the reply is decoded and dropped. This also overwrites the
            // delegate of any pending GallenexJumpToWeb request.
            GallenexJumpToWeb(null, url);
        }
		/// <summary>
		/// 退出潘多拉
		/// </summary>
		public override void PandoraLogOut()
		{

		}
		/// <summary>
		/// 查询玩家所有服务器信息（C6024）
		/// </summary>
		/// <param name="sectionID"></param>
		/// <returns></returns>
		public override bool QueryAllServerInfos(int sectionID)
		{
			// Always true; no query is sent.
			return true;
		}
		/// <summary>
		/// 查询玩家指定服务器信息（C6025）
		/// </summary>
		/// <param name="sectionID"></param>
		/// <param name="serverID"></param>
		/// <returns></returns>
		public override bool QuerySingleServerInfo(int sectionID, int serverID)
		{
			// Always true; no query is sent.
			return true;
		}
		/// <summary>
		/// 调用存储查询玩家用户基础信息（C1001）
		/// </summary>
		public override void QueryUserInfo()
		{

		}
		/// <summary>
		/// 玩家在游戏中（非社区）点击了“绑定社区”选项后应调用此接口，会拉起社区的“准备建群”界面
		/// </summary>
		/// <param name="unionID"></param>
		/// <param name="zoneID"></param>
		/// <param name="roleID"></param>
		/// <param name="roleName"></param>
		/// <param name="leaderOpenID"></param>
		/// <param name="leaderRoleID"></param>
		/// <param name="extraJson"></param>
		public override void RemindToBindGroup(string unionID, string zoneID, string roleID, string roleName, string leaderOpenID, string leaderRoleID, string extraJson = "")
		{
		}
		/// <summary>
		/// 上报事件，事件名称，主要用来统计游戏内部关键节点比如：进入场景，任务开始
		/// </summary>
		/// <param name="name">事件名称</param>
		public override void ReportEvent(string name)
		{
		}
		/// <summary>
		/// 上报事件，并且可以给事件增加额外的键值对参数，用于查看事件发生时的游戏内情况
		/// </summary>
		/// <param name="name">事件名称</param>
		/// <param name="key">自定义key</param>
		/// <param name="value">自定义value</param>
		/// <param name="extraJson">扩展字段解析json,请把必须要传的参数放在extraJson里面</param>
		public override void ReportEvent(string name, string key, string value, string extraJson = "")
		{
		}
		/// <summary>
		/// 上报事件，并且可以给事件增加一组额外的键值对参数(高级用户请使用此接口,数组下标一一对应)
		/// </summary>
		/// <param name="name">事件名称</param>
		/// <param name="keys">自定义key数组</param>
		/// <param name="values">自定义value数组</param>
		/// <param name="length">数组长度</param>
		/// <param name="extraJson">扩展字段解析json</param>
		public override void ReportEvent(string name, string[] keys, string[] values, int length, string extraJson = "")
		{
		}
		/// <summary>
		/// 请求解析短链接
		/// </summary>
		/// <param name="url">分享页游戏接收到的URL</param>
        /// <param name="handler"> action1 分享渠道 action2 可变内容</param>
        public override void ResolveUrlAsync(string url, Action<string, string> handler)
		{
		}

		/// <summary>
		/// 向所选择的关系链工会发送工会消息(C2043)
		/// </summary>
		/// <param name="groupMessage"></param>
		/// <param name="unionID"></param>
		public override void SendGroupMessage(MSDKGroupMessage groupMessage, string unionID)
		{

		}

		/// <summary>
		/// 游戏圈数据拉取相关返回
		/// </summary>
		public override void SetGroupDataCallback(Action<SDKGroupDataResult> callback)
		{
		}

		/// <summary>
		/// 设置公告页面返回
		/// </summary>
		/// <param name="callback"></param>
		public override void SetNoticeCallback(Action<TNoticeResult> callback)
		{

		}
		/// <summary>
		/// 设置或跟新潘多拉角色和大区
		/// </summary>
		/// <param name="roleID">游戏角色ID</param>
		/// <param name="partition">所在分区</param>
		public override void SetPandoraInfo(long roleID, int partition)
		{

		}
		/// <summary>
		/// 设置是否开启米大师日志
		/// </summary>
		/// <param name="enabled"></param>
		public override void SetPayLogEnable(bool enabled)
		{
		}

		public override void SetPayServiceInstance(IPayService serviceInstance)
		{
		}

		public override void SetPersistentCallback(Action<SDKLoginResult> loginCallBack, Action<SDKQrCodeResult> qrCodeCallback, Action<SDKBaseResult> wakeupCallback, Action logoutCallback)
		{

		}


		/// <summary>
		/// 设置目录服务监听器
		/// </summary>
		/// <param name="queryCallback"></param>
		public override void SetTDirServiceObserver(Action<TDirResult> queryCallback)
		{
		}
		public override void ShareImage(string Channel, int ShareOrSend, string ImagePath, string Module, string Flag = "")
		{
			// Only ImagePath is used. Android shares it through FacebookPhotoShare with the
			// delegate from SetShareCallback; iOS uses the native share, whose result arrives in
			// OnIOS_ShareCallback. Other platforms do nothing.
			if (Application.platformID == EPlatformID.Android)
			{
				FacebookPhotoShare(GallenexShareCallback, ImagePath);
			}
			else if (Application.platformID == EPlatformID.IOS)
			{
				Internal_GallenexShareImage(ImagePath);
			}

		}
		private static void OnIOS_ShareCallback(int ErrorCode)
		{
			// For example, ErrorCode 1 becomes "0" and any other code becomes "-1", delivered as a
			// string.
			int retCode = ErrorCode == 1 ? 0 : -1;
			GallenexShareCallback?.Invoke(retCode.ToString());
		}

		private static void OnIOS_DeleteAccountCallback(int errorCode)
		{
            Debug.Log("OnIOS_DeleteAccountCallback | " + errorCode);
			// The native error code is passed on without mapping.
			GallenexIOSDeleteAccountCallback?.Invoke(errorCode);
		}

		public static void OnIOS_SDKInitRetNotify(int RetCode)
		{
            // RetCode is not examined; on iOS every init notification reports the "open" event.
            if (Application.platformID == EPlatformID.IOS)
                GallenexAdjustReportMgr.AdjustNormalReport("open");
		}

		public override void ShareOrSend(string Channel, int ShareOrSend, FriendReqInfo ReqInfo)
		{

		}
		/// <summary>
		/// 设置WebView返回
		/// </summary>
		/// <param name="callback"></param>
		public override void SetWebViewCallback(Action<SDKWebViewResult> callback)
		{
		}
		/// <summary>
		/// 关闭目录服务
		/// </summary>
		public override void StopTDirService()
		{

		}
		/// <summary>
		/// 切换账号
		/// </summary>
		/// <param name="useLaunchUser">用来确认是否使用本次拉起APP时产生的用户信息进行帐号切换，设置为true会使用本次启动时的用户信息，false则要重新进入授权流程</param>
		/// <returns></returns>
		public override bool SwitchUser(bool useLaunchUser)
		{
			// Always true; no account switch happens.
			return true;
		}

		public override int TssPollData(byte[] data)
		{
			// Always 0; the data is not read.
			return 0;
		}

		public override void TssRecordServerData(byte[] data)
		{
		}
		/// <summary>
		/// 解除与工会的绑定(C2042)
		/// </summary>
		/// <param name="unionID"></param>
		/// <param name="unionName"></param>
		/// <param name="zoneID"></param>
		/// <param name="roleID"></param>
		/// <param name="extraJson"></param>
		public override void UnbindGroup(string unionID, string unionName = "", string zoneID = "", string roleID = "", string extraJson = "")
		{
		}
		/// <summary>
		/// 目录服务增量更新
		/// </summary>
		public override void UpdateTDirService()
		{
		}
		public override string GetCAID() { return ""; }
		public override string GetOAID() { return ""; }

		public override string GetConfigChannelID()
		{
			return "";
		}

		public override void JoinNationalRoom(string roomName, MemberRole role)
		{
		}

		public override void ChangeRole(string roomName, MemberRole role)
		{
		}

		public override void QuitRoom(string roomName)
		{
		}

		public override void OpenMic()
		{
		}

		public override void CloseMic()
		{
		}

		public override void OpenSpeaker()
		{
		}

		public override void CloseSpeaker()
		{
		}

		public override void SetMode(Mode mode)
		{
		}

		public override bool IsSpeaking()
		{
			// Always true; no speaking state is tracked.
			return true;
		}

		public override int GetMicLevel()
		{
			// Always 0; no microphone level is read.
			return 0;
		}

		public override void SetReportedPlayerInfo(string[] OpenID, int[] MemberID)
		{
		}

		public override void ReportPlayer(string[] OpenID, string info)
		{
		}

		public override void EnableReportALL(bool bEnable)
		{
		}
		#endregion

		#region GME--------it not cs--------Abandoned
				        public static void OnGMEEventCallBack(int eventType, string data)
        {
            Debug.LogError($"C# GME OnGMEEventCallBack1111 eventType:{eventType} data:{data}");
            // While isCanCallback is false, every event is dropped before its data is decoded.
            if (!isCanCallback)
            {
                Debug.LogError("C# GME OnGMEEventCallBack1111 return");
                return;
            }
            // The data is decoded once for all cases. Each case converts result from a string, so
            // a missing result becomes 0, which counts as success.
            Hashtable retData2 = (Hashtable)MUJson.jsonDecode(data);

            switch ((ITMG_MAIN_EVENT_TYPE)eventType)
            {
                case ITMG_MAIN_EVENT_TYPE.ITMG_MAIN_EVNET_TYPE_PTT_RECORD_COMPLETE:
                    {
                        Int32 result = Convert.ToInt32(retData2["result"] as string);
                        string filePath = retData2["file_path"] as string;
                        if (result == 0)
                        {
                            // A finished recording is uploaded straight away. The upload-complete
                            // case then ties the returned file id to the same path.
                            SDKInterface.Instance.UploadRecordedFile(filePath);
                        }
                        else
                        {
                        }
                        Debug.LogError("C# GME OnGMEEventCallBack eventType:" + eventType + " result:" + result);
                        break;
                    }
                case ITMG_MAIN_EVENT_TYPE.ITMG_MAIN_EVNET_TYPE_PTT_UPLOAD_COMPLETE:
                    {
                        Int32 result = Convert.ToInt32(retData2["result"] as string);
                        string filePath = retData2["file_path"] as string;
                        string fileID = retData2["file_id"] as string;
                        if (result == 0)
                        {
                            // AddNewFile first drops the entry whose value is this path, the one
                            // StartRecording keyed by the path itself. Afterwards the local file
                            // is found under the server file id.
                            AddNewFile(fileID, filePath);
                            OnGVoiceUploadSuccessCallback.Invoke(filePath, fileID);
                        }
                        else
                        {
                        }
                        Debug.LogError("C# GME OnGMEEventCallBack eventType:" + eventType + " result:" + result);
                        break;
                    }
                case ITMG_MAIN_EVENT_TYPE.ITMG_MAIN_EVNET_TYPE_PTT_PLAY_COMPLETE:
                    {
                        Int32 result = Convert.ToInt32(retData2["result"] as string);
                        string filePath = retData2["file_path"] as string;
                        if (result == 0)
                        {
                            // Playback success is reported with no arguments; failures are only
                            // logged.
                            OnGVoicePlaySuccessCallback.Invoke();
                        }
                        else
                        {
                        }
                        Debug.LogError("C# GME OnGMEEventCallBack eventType:" + eventType + " result:" + result);
                        break;
                    }
                case ITMG_MAIN_EVENT_TYPE.ITMG_MAIN_EVNET_TYPE_PTT_DOWNLOAD_COMPLETE:
                    {
                        Int32 result = Convert.ToInt32(retData2["result"] as string);
                        string filePath = retData2["file_path"] as string;
                        string fileID = retData2["file_id"] as string;
                        if (result == 0)
                        {
                            // The id is mapped to its downloaded path and PlayRecordedFile is
                            // called again. This time FileMap contains the id, so the file plays
                            // instead of being downloaded again.
                            AddNewFile(fileID, filePath);
                            Instance.PlayRecordedFile(fileID);
                        }
                        else
                        {
                        }
                        Debug.LogError("C# GME OnGMEEventCallBack eventType:" + eventType + " result:" + result);
                        break;
                    }
            }
        }

        /// <summary>
        /// Maps a file id to its local path; until an upload finishes, the key is the local path
        /// itself. As long as entries are added only through AddNewFile, each path appears under at
        /// most one key.
        /// </summary>
        public static Dictionary<string, string> FileMap = new Dictionary<string, string>();
        /// <summary>
        /// Gate for OnGMEEventCallBack; it starts true and nothing in this class sets it to false.
        /// </summary>
        public static bool isCanCallback = true;

        public static void AddNewFile(string FileID, string Path)
        {
            // The loop stops right after Remove, so the enumerator is never advanced over a
            // modified dictionary.
            foreach (KeyValuePair<string, string> entry in FileMap)
            {
                if (entry.Value.Equals(Path))
                {
                    FileMap.Remove(entry.Key);
                    break;
                }
            }
            // Add throws ArgumentException if FileID already maps to a different path. The same id
            // and path pair passes, because the loop above removes it first.
            FileMap.Add(FileID, Path);
        }


        public override void InitGME(long roleID)
        {
            // Skipped in the editor and when platformID is the enum default. A repeated call
            // uninitialises first, so Internal_InitGME is not run twice without Internal_UnInitGME
            // in between.
            if (!Application.isEditor && Application.platformID != default(EPlatformID))
            {
                if (isGMEInited)
                {
                    UnInitGME();
                }
                Internal_InitGME(roleID);
                isGMEInited = true;
            }
        }

        public override void UnInitGME()
        {
            if (!Application.isEditor && Application.platformID != default(EPlatformID))
            {
                // Clears isGMEInited only when the native uninit actually runs; in the editor the
                // flag is left as it was.
                Internal_UnInitGME();
                isGMEInited = false;
            }
        }

        public override void InitVoice(Action<string, string> callback, Action<string, string> callbackSpeechToText, Action callbackPlaySuccess, Action<string, string> callbackStreamSpeechToText)
        {
            Debug.LogError("C# InitVoice");
            // Replaces all four voice delegates at once; passing null for one clears it.
            OnGVoiceUploadSuccessCallback = callback;
            OnGVoiceSpeechToTextSuccessCallback = callbackSpeechToText;
            OnGVoicePlaySuccessCallback = callbackPlaySuccess;
            OnGVoiceStreamSpeechToTextSuccessCallback = callbackStreamSpeechToText;
        }
        public override void InitVoiceNational(Action<string, int> inOnJoinRoomCallback, Action<string, int, int> inOnMemberVoiceOnMemberVoiceCallback,
            Action<string, int, int> inOnRoleChangedCallback, Action<string, int> inOnStatusUpdateCallback, Action<string> inOnQuitRoomCallback)
        {
        }
        public override void SpeechToText(string FileID)
        {
        }

        public void EnsureFile(string LocalPath)
        {
            // The Record directory under persistentDataPath is created at most once per instance;
            // later calls only check the file.
            if (!isInitDirectory)
            {
                string path = string.Format("{0}/Record", Application.persistentDataPath);
                if (!System.IO.Directory.Exists(path))
                    System.IO.Directory.CreateDirectory(path);
                isInitDirectory = true;
            }
            Debug.LogError("C# GME StartRecording LocalPath:" + LocalPath);
            // Creates an empty file at LocalPath when none exists, so the native side receives a
            // path that already exists.
            if (!System.IO.File.Exists(LocalPath))
            {
                System.IO.File.Create(LocalPath);
            }
        }
        public override void StartRecording(string LocalPath)
        {
            // The local path is mapped to itself, so the upload-complete event can find and
            // replace that entry by path.
            EnsureFile(LocalPath);
            AddNewFile(LocalPath, LocalPath);
            // Runs even in the editor, unlike CancelRecording and StopRecording.
            Internal_StartRecording(LocalPath);
        }

        public override void CancelRecording()
        {
            Debug.LogError("C# GME CancelRecording ");
            if (!Application.cachedIsEditor)
                Internal_CancelRecording();
        }

        public override void StopRecording()
        {
            Debug.LogError("C# GME StopRecording ");
            if (!Application.cachedIsEditor)
                Internal_StopRecording();
        }

        public override void UploadRecordedFile(string LocalPath)
        {
            Debug.LogError("C# GME UploadRecordedFile LocalPath:" + LocalPath);
            // Called directly and from the record-complete event; it has no editor check.
            Internal_UploadRecordedFile(LocalPath);
        }

        public void DownloadRecordedFile(string fileID, string LocalPath)
        {
            Debug.LogError("C# GME DownloadRecordedFile fileID:" + fileID+" LocalPath:"+ LocalPath);
            // The target file is created before the native download writes into it.
            EnsureFile(LocalPath);
            Internal_DownloadRecordedFile(fileID, LocalPath);

        }

        public string GetRecordedFilePath()
        {
            // For example, VoiceID 8 becomes 9 and gives DownVoice9.file; the next call reaches
            // 10, wraps to 0 and gives DownVoice0.file. When a slot is reused, AddNewFile drops
            // the older id that pointed at it, so that id is downloaded again next time.
            VoiceID++;
            if (!(VoiceID < 10))
            {
                VoiceID = 0;
            }
            return string.Format("{0}/Record/DownVoice{1}.file", Application.persistentDataPath, VoiceID);
        }
        /// <summary>
        /// 自动根据FileID是否下载过决定是否重新下载
        /// </summary>
        /// <param name="FileID"></param>
        public override void PlayRecordedFile(string FileID)
        {
            Debug.LogError("C# GME PlayRecordedFile FileID:" + FileID);
            // A known id plays its stored path at once. An unknown id gets a rotating slot, is
            // mapped to it, and is downloaded; the download-complete event then plays it.
            if (FileMap.ContainsKey(FileID))
            {
                string FilePath = FileMap[FileID];
                Internal_PlayRecordedFile(FilePath);
            }
            else
            {
                string LocalPath = GetRecordedFilePath();
                AddNewFile(FileID, LocalPath);
                DownloadRecordedFile(FileID, LocalPath);
            }
        }

        public override float GetFileLength(string LocalPath)
        {
            Debug.LogError("C# GME GetFileLength LocalPath:" + LocalPath);
            int time = Internal_GetFileLength(LocalPath);
            // The native value is treated as milliseconds; for example 2500 becomes 2.5 seconds.
            return time / 1000f;
        }

        public override void StopPlayFile()
        {
            Internal_StopPlayFile();
        }

        public override void SetGVoiceVolume(int volume)
        {
            // The volume value goes to native code unchanged.
            Internal_SetGVoiceVolume(volume);
        }

        /// <summary>
        /// InternalCall externs have no managed body; the host supplies their native
        /// implementations.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_SetBuglyEnabled(bool enabled);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_GallenexLogin();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_GallenexLogout();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_GallenexSwichAccount();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_GallenexAppError();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_GallenexGiftCodeExchange(string giftCode, string url, string extendParams);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_GallenexGoogleGiftCard();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_AdjustEvent(string type);


        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_GallenexShowCsWeb();


        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_GallenexDeleteAccount();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_GallenexShowBanner();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public static extern void Internal_GallenexShowNotice();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_GallenexGamePush(string pushallow, string gamepushallow, string nightAllow, string customAllow);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_GallenexSpecifyWebPage(string webUrl);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_GallenexGameAnalysisEvent(string actId, string actName, string roleLevel, string roleVipLevel, string token);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_GallenexGetPushNotification(string uid);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern string Internal_GallenexGetServiceId();

        /// <summary>
        /// Generic request channel: key names the operation and jsonData carries its parameters as
        /// a JSON object or an empty string. Replies come back through OnCommonRetNotify under the
        /// same key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_GallenexCommonInterface(string key, string jsonData);

        /// <summary>
        /// Synchronous variant of the common channel that returns the native result string
        /// directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern string Internal_GallenexRetCommonInterface(string key, string jsonData);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_GooglePromotionCode();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_GallenexRewardReceived(string productIds, string serverIds, string roleIds, string gLibaomaUrl);

	    [MethodImpl(MethodImplOptions.InternalCall)]
    	public static extern void Internal_GallenexEnterPlatform_IOS();

    	[MethodImpl(MethodImplOptions.InternalCall)]
    	public static extern void Internal_GallenexEnterService_IOS();

    	[MethodImpl(MethodImplOptions.InternalCall)]
    	public static extern void Internal_GallenexInviteFriend(string content, string sky);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern string Internal_GallenexGooglePlayGetAssetPack(string assetName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_GallenexShareImage(string imagePath);


    	//Set播报内容
    	[MethodImpl(MethodImplOptions.InternalCall)]
    	public static extern void Internal_SetGameInfo(int type, string serverName, string serverID, string roleName, string roleID, string roleLv, string roleVipLv);

    	[MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_Ios_CreateGameRoleName(bool newRole, string gameRoleName, string gameRoleId, string serverID, string serverName, string roleLv, string roleVipLv);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_GallenexCurrencyPay(BaseGallenexPayRequest request);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_InitGME(long roleID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_UnInitGME();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_StartRecording(string FileID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_StopRecording();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_CancelRecording();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_UploadRecordedFile(string FileID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_DownloadRecordedFile(string FileID, string Path);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_PlayRecordedFile(string Filepath);

        /// <summary>
        /// GetFileLength treats this return value as milliseconds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern int Internal_GetFileLength(string FileID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_StopPlayFile();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern void Internal_SetGVoiceVolume(int volume);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public static extern string Internal_GetRecordedFilePath();


        #endregion
        
        #region 伽云接口封装
        /// <summary>
        /// 亲还礼包
        /// </summary>
        /// <param name="resultCallBack">callback json:{"web_url":"网页地址"}</param>
        /// <param name="expandParam">扩展参数</param>
        public override void GallenexJumpToWeb(System.Action<string> resultCallBack, string expandParam)
		{
			Debug.Log("GallenexSDKManager Show Jump To Web");
			// The whole expandParam is sent as web_url without splitting. The reply's web_url
			// field is passed back to the delegate.
			SDKNotification.AddNotification("Mu3KR_Android_jumpToWeb", CallJumpToWebCallBack);
			JumpToWebCallBack = resultCallBack;
			if (!Application.cachedIsEditor)
			{
				Hashtable eventParam = new Hashtable();
				eventParam["web_url"] = expandParam;
				string param = MUJson.jsonEncode(eventParam);
				Debug.Log("GallenexSDKManager Internal Jump To Web");
                Internal_GallenexCommonInterface("Mu3KR_Android_jumpToWeb", param);
			}
		}
		public void CallJumpToWebCallBack(string obj)
		{
            Debug.Log("GallenexSDKManager Jump To Web: " + obj);
			// Follows the one-shot pattern; with a null delegate, as OpenWebView passes, the reply
			// is decoded and dropped.
			SDKNotification.RemoveNotification("Mu3KR_Android_jumpToWeb");
			try
			{
				Hashtable retData = (Hashtable)MUJson.jsonDecode(obj);
				string rewardState = retData["web_url"] as string;
				JumpToWebCallBack?.Invoke(rewardState);
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}

        /// <summary>
        /// google 积分兑换礼金
        /// </summary> 
        /// <param name="resultCallBack">callback"gpexlib": "兑换的金额"</param>
        public override void GooglePointsReward(System.Action<string> resultCallBack)
        {
            Debug.Log("GallenexSDKManager GooglePoints");
            // Empty payload; the reply's gpexlib field is forwarded as a string.
            SDKNotification.AddNotification("Mu3KR_Android_GooglePointsReward", CallGooglePointsReward);
            GooglePointsCallBack = resultCallBack;
            if (!Application.cachedIsEditor)
            {
                Debug.Log("GallenexSDKManager Internal_GooglePoints");
                Internal_GallenexCommonInterface("Mu3KR_Android_GooglePointsReward", "");
            }
        }
		public void CallGooglePointsReward(string obj)
		{
            Debug.Log("GallenexSDKManager Google Points Reward: " + obj);
			SDKNotification.RemoveNotification("Mu3KR_Android_GooglePointsReward");
			try
			{
				Hashtable retData = (Hashtable)MUJson.jsonDecode(obj);
				// The amount arrives as a string; a numeric JSON value would become null through
				// the as cast.
				string gpexlib = retData["gpexlib"] as string;
				GooglePointsCallBack?.Invoke(gpexlib);
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}

        /// <summary>
        /// google 商城礼品卡
        /// </summary>  
        /// <param name="resultCallBack">callback "google_giftcard": "发送的GOOGLE礼品卡"</param>
        public override void GoogleGiftCard(System.Action<string> resultCallBack)
        {
            Debug.Log("GallenexSDKManager Google Gift Card");
            // Empty payload; the reply's google_giftcard field is forwarded.
            SDKNotification.AddNotification("Mu3KR_Android_GoogleGiftCard", CallGoogleGiftCard);
            GoogleGiftCardCallBack = resultCallBack;
            if (!Application.cachedIsEditor)
            {
                Debug.Log("GallenexSDKManager Google Gift Card");
                Internal_GallenexCommonInterface("Mu3KR_Android_GoogleGiftCard", "");
            }
        }
		public void CallGoogleGiftCard(string obj)
		{
            Debug.Log("GallenexSDKManager Google Gift Card: " + obj);
			SDKNotification.RemoveNotification("Mu3KR_Android_GoogleGiftCard");
			try
			{
				Hashtable retData = (Hashtable)MUJson.jsonDecode(obj);
				// The card value is forwarded unchanged; a missing field reaches the delegate as
				// null.
				string google_giftcard = retData["google_giftcard"] as string;
				GoogleGiftCardCallBack?.Invoke(google_giftcard);
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}
        /// <summary>
        /// Facebook 图片分享
        /// </summary>
        /// <param name="resultCallBack">callback  "fbshare_state": "分享是否成功"</param>
        /// <param name="expandParam">扩展参数</param>
        public override void FacebookPhotoShare(System.Action<string> resultCallBack, string expandParam)
        {
            Debug.Log("GallenexSDKManager facebook photo share");
            // ShareImage also calls this on Android, with the delegate from SetShareCallback.
            SDKNotification.AddNotification("Mu3KR_Android_FBPhotoShare", CallFBPhotoShare);
            FBPhotoShareCallBack = resultCallBack;
			if (!Application.cachedIsEditor)
			{
				Hashtable eventParam = new Hashtable();
				// The whole expandParam is sent as image_path without splitting.
				eventParam["image_path"] = expandParam;
				string param = MUJson.jsonEncode(eventParam);
				Debug.Log("GallenexSDKManager Internal photo share");
                Internal_GallenexCommonInterface("Mu3KR_Android_FBPhotoShare", param);
			}
        }
		public void CallFBPhotoShare(string obj)
		{
            Debug.Log("GallenexSDKManager facebook call photo share: " + obj);
			SDKNotification.RemoveNotification("Mu3KR_Android_FBPhotoShare");
			try
			{
				Hashtable retData = (Hashtable)MUJson.jsonDecode(obj);
				// The fbshare_state field is forwarded unchanged.
				string fbshare_state = retData["fbshare_state"] as string;
				FBPhotoShareCallBack?.Invoke(fbshare_state);
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}
        /// <summary>
        /// OpenInstall自定义参数，错误订单推送。
        /// </summary>
        /// <param name="expandParam">邀请内容|邀请码 </param>
        public override void OpenInstallInvite(string expandParam)
		{
			 // The flag is set before the editor check, so in the editor it stays true until the
			 // next CallOpenInstallInvite.
			 onInviteOther = true;
			Debug.Log("GallenexSDKManager OpenInstall Invite");
			if (!Application.cachedIsEditor)
			{
				Hashtable eventParam = new Hashtable();
				// expandParam is read as invitemsg|invitecode; fewer than two parts throws before
				// anything is sent.
				eventParam["openinstall_invitemsg"] = expandParam.Split('|')[0];
				eventParam["openinstall_invitecode"] = expandParam.Split('|')[1];
				string param = MUJson.jsonEncode(eventParam);
				Debug.Log("GallenexSDKManager Internal OpenInstall Invite");
                Internal_GallenexCommonInterface("Mu3KR_Android_OpenInstallInvite", param);
			}
          }
		public void CallOpenInstallInvite(string obj)
		{
            Debug.Log("GallenexSDKManager call OpenInstall Invite: " + obj);
			// When the reply answers the game's own invite, only a log line is written; otherwise
			// the invite code is passed to the delegate from OpenInstallInviteInit.
			if(onInviteOther)
			{
				Debug.Log("GallenexSDKManager active call invite others No statistics");
			}
			else
			{
				try
				{
					Debug.Log("GallenexSDKManager be invited  statistics");
					Hashtable retData = (Hashtable)MUJson.jsonDecode(obj);
					string openinstall_code = retData["openinstall_invitecode"] as string;
					OpenInstallInviteCallBack?.Invoke(openinstall_code);
				}
				catch (Exception e)
				{
					Debug.LogException(e);
				}
			}
			// Reset on every reply, so only the first reply after OpenInstallInvite is skipped.
			onInviteOther = false;
			
		}
		/// <summary>
		/// OpenInstall自定义参数(被邀请解析)，错误订单推送。
		/// </summary>
		public override void OpenInstallInviteInit(System.Action<string> resultCallBack)
		{
			// The handler is registered here and CallOpenInstallInvite never removes it, so it
			// stays in place for every later reply, including the one that answers
			// OpenInstallInvite.
			SDKNotification.AddNotification("Mu3KR_Android_OpenInstallInvite", CallOpenInstallInvite);
			OpenInstallInviteCallBack = resultCallBack;
			Debug.Log("GallenexSDKManager OpenInstallInviteInit is OpenInstallCallBack");
		}


        /// <summary>
        ///  获取CDPToken
        /// </summary>
        public override void GetCDPToken(Action<string> resultCallBack)
        {
            // Registers for token replies without sending a request. CallCDPToken never removes
            // the registration, so every token reply is forwarded.
            SDKNotification.AddNotification("Mu3KR_Android_CDPToken", CallCDPToken);
            CDPTokenCallBack = resultCallBack;
            Debug.Log("GallenexSDKManager is GetCDPToken");
        }

        /// <summary>
        /// CDP获取Token
        /// </summary>
        public void CallCDPToken(string obj)
        {
            Debug.Log("GallenexSDKManager call CDPToken Invite: " + obj);
            try
            {
                // The raw reply string is passed on without JSON decoding.
                CDPTokenCallBack?.Invoke(obj);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }




        /// <summary>
        ///  Facebook 文本+链接分享
        /// </summary>
        /// <param name="resultCallBack">callback "fbshare_state": "分享是否成功"</param>
        /// <param name="expandParam">扩展参数</param>
        public override void FacebookTextLinkShare(System.Action<string> resultCallBack, string expandParam)
		{
			Debug.Log("GallenexSDKManager facebook text link  share");
			// Follows the keyed pattern with a three-part payload; the reply's fbshare_state field
			// is forwarded.
			SDKNotification.AddNotification("Mu3KR_Android_FBTextShare", CallFBTextLinkShare);
			FBTextLinkShareCallBack = resultCallBack;
			if (!Application.cachedIsEditor)
			{
				Hashtable eventParam = new Hashtable();
				// expandParam is read as title|content|url; fewer than three parts throws
				// IndexOutOfRangeException before anything is sent.
				eventParam["facebook_title"] = expandParam.Split('|')[0];
				eventParam["facebook_content"] = expandParam.Split('|')[1];
				eventParam["facebook_url"] = expandParam.Split('|')[2];
				string param = MUJson.jsonEncode(eventParam);
				Debug.Log("GallenexSDKManager Internal text link share");
                Internal_GallenexCommonInterface("Mu3KR_Android_FBTextShare", param);
			}
        }
		public void CallFBTextLinkShare(string obj)
		{
			Debug.Log("GallenexSDKManager facebook call text link share: " + obj);
			SDKNotification.RemoveNotification("Mu3KR_Android_FBTextShare");
			try
			{
				Hashtable retData = (Hashtable)MUJson.jsonDecode(obj);
				// The fbshare_state field is forwarded unchanged.
				string fbshare_state = retData["fbshare_state"] as string;
				FBTextLinkShareCallBack?.Invoke(fbshare_state);
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}
		/// <summary>
		/// OpenInstall自定义参数(被邀请解析)，错误订单推送ios使用不推荐，推荐使用sdk本身的OpenInstallInvite相关(ios和android通用)
		/// </summary>
		public override void GallenexInviteFriend(string content, string key)
		{
			Debug.Log("GallenexSDKManager OpenInstall Invite in ios");
			if (!Application.cachedIsEditor)
			{
				Debug.Log("GallenexSDKManager Internal OpenInstall Invite in ios");
				// Calls the iOS native invite directly, with no keyed reply.
				Internal_GallenexInviteFriend(content, key);
			}
        }

		/// <summary>
		/// 假两端公告并获取扩展参数
		/// </summary>
		public override void GallenexNewWebView(System.Action<string> resultCallBack, string expandParam, System.Collections.Generic.Dictionary<string,string> property = null)
		{
			Debug.Log("GallenexSDKManager GallenexNewWebView expandParam:" + expandParam);

			SDKNotification.AddNotification("Mu3KR_Android_NewWebView", CallNewWebView);
			WebViewResultCallBack = resultCallBack;
			if (!Application.cachedIsEditor)
			{
				if(property == null)
				{
					// When no properties are given, server_no and character_no are filled from
					// GameLoginManager.Contex.
					property = new System.Collections.Generic.Dictionary<string,string>{{"server_no",GameLoginManager.Contex.ServerID.ToString()},{"character_no",GameLoginManager.Contex.RoleId.ToString()}};
				}
				Hashtable eventParam = new Hashtable();
				// resourceId is set first and each property is copied afterwards, so a property
				// named resourceId replaces it. For example {"server_no":"5"} with expandParam
				// "n1" sends resourceId n1 and server_no 5.
				eventParam["resourceId"] = expandParam;
				if(property != null)
				{
					foreach(var item in property)
					{
						eventParam[item.Key] = item.Value;
					}
				}
				string param = MUJson.jsonEncode(eventParam);
				Debug.Log("GallenexSDKManager Internal_NewWebView");
                Internal_GallenexCommonInterface("Mu3KR_Android_NewWebView", param);
			}
			
		}

		public void CallNewWebView(string obj)
		{
			Debug.Log("GallenexSDKManager CallNewWebView: " + obj);
			SDKNotification.RemoveNotification("Mu3KR_Android_NewWebView");
			try
			{

				Hashtable retData = (Hashtable)MUJson.jsonDecode(obj);
				// The reply's resourceId field is forwarded.
				string resourceId = retData["resourceId"] as string;
				WebViewResultCallBack?.Invoke(resourceId);

			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}

		/// <summary>
		/// AssetsPack API
		/// </summary>
		public override string GallenexGooglePlayGetAssetPack(string assetName)
		{
			if (!Application.cachedIsEditor)
			{
				// Returns the native string outside the editor; in the editor the result is an
				// empty string.
				return Internal_GallenexGooglePlayGetAssetPack(assetName);
			}

			return "";
		}

		/// <summary>
		/// Deeplink
		/// </summary>
		public override void DeeplinkInit(System.Action<string> resultCallBack)
			{
				Debug.Log("GallenexSDKManager DeeplinkInit is DeeplinkInitCallBack");
				// Empty payload; the reply's deeplink_id field is forwarded once, and the handler
				// then removes itself.
				SDKNotification.AddNotification("Mu3KR_Android_Deeplink", CallDeeplink);
				DeeplinkCallBack = resultCallBack;
				if (!Application.cachedIsEditor)
				{
					Debug.Log("GallenexSDKManager Internal Deeplink Init CallBack");
                    Internal_GallenexCommonInterface("Mu3KR_Android_Deeplink", "");
				}
			}

			public void CallDeeplink(string obj)
			{
				Debug.Log("GallenexSDKManager call Deeplink: " + obj);
				SDKNotification.RemoveNotification("Mu3KR_Android_Deeplink");
				try
				{
					Debug.Log("GallenexSDKManager Deep link");
					Hashtable retData = (Hashtable)MUJson.jsonDecode(obj);
					// A missing deeplink_id reaches the delegate as null.
					string deeplink_id = retData["deeplink_id"] as string;
					DeeplinkCallBack?.Invoke(deeplink_id);
				}
				catch (Exception e)
				{
					Debug.LogException(e);
				}
			}
		/// <summary>
		/// 账号绑定接口API
		/// </summary>
		public override void IsBindThirdAccount(System.Action<string> resultCallBack)
		{
			Debug.Log("GallenexSDKManager Bind Third Account");
			// Empty payload; the reply's bindaccount_checkFlag field is forwarded.
			SDKNotification.AddNotification("Mu3KR_Android_BindThirdAccount", CallBindThirdAccount);
			BindThirdAccountCallBack = resultCallBack;
			if (!Application.cachedIsEditor)
			{
				Debug.Log("GallenexSDKManager Bind Third Account");
                Internal_GallenexCommonInterface("Mu3KR_Android_BindThirdAccount", "");
			}
		}

		public void CallBindThirdAccount(string obj)
		{
			Debug.Log("GallenexSDKManager CallBindThirdAccount: " + obj);
			SDKNotification.RemoveNotification("Mu3KR_Android_BindThirdAccount");
			try
			{

				Hashtable retData = (Hashtable)MUJson.jsonDecode(obj);
				// The flag is passed as the raw string from the reply.
				string BindAccountInfo = retData["bindaccount_checkFlag"] as string;
				BindThirdAccountCallBack?.Invoke(BindAccountInfo);
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}

		/// <summary>
		/// 账号绑定接口 -- 展示界面
		/// </summary>
		public override void OpenBindThirdAccountUI(System.Action<string> resultCallBack)
		{
			Debug.Log("GallenexSDKManager Open Bind Third Account UI");
			// Empty payload; the reply's BindAccount_status field is forwarded.
			SDKNotification.AddNotification("Mu3KR_Android_OpenBindThirdAccountUI", CallOpenBTAccountUI);
			OpenBTAccountUICallBack = resultCallBack;
			if (!Application.cachedIsEditor)
			{
				Debug.Log("GallenexSDKManager Open Bind Third Account UI");
                Internal_GallenexCommonInterface("Mu3KR_Android_OpenBindThirdAccountUI", "");
			}
		}

		public void CallOpenBTAccountUI(string obj)
		{
			Debug.Log("GallenexSDKManager Open Bind Third Account UI: " + obj);
			SDKNotification.RemoveNotification("Mu3KR_Android_OpenBindThirdAccountUI");
			try
			{

				Hashtable retData = (Hashtable)MUJson.jsonDecode(obj);
				// The status is passed as the raw string; a missing field gives null.
				string BindAccountStatus = retData["BindAccount_status"] as string;
				OpenBTAccountUICallBack?.Invoke(BindAccountStatus);

			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}
        #endregion
    }
}
