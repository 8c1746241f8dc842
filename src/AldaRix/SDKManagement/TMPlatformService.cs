/*
 * Fetches the game's server list from the TM platform over HTTP and turns it into the shared
 * server dictionary, categories and recommendation tags. QueryAllServerData starts a session that
 * fires two requests at once: one for the user's servers with role data and recommendations, and
 * one for all servers. Each reply handler parses into a staging dictionary and then calls
 * InternalOnServerInfoGather, which merges the two only once neither is pending. The session ends
 * through InternalOnRequestSessionFinish, either after the merge or when Update sees a timeout,
 * and that call invokes the caller's callback once with the combined result. Update must be called
 * regularly to pump the HttpTasks, and between sessions it also polls for recommendations and
 * re-applies their tags.
 */
using System.Collections;
using ZalbeRia;
using System;
using AldaRix.GameLogic;
using static AldaRix.GameLogic.UnifiedConfig;
using Server.Data;
using Server.Tools;
using System.Collections.Generic;
using AldaRix.GameFramework;
using ZalbeRia.MSDK;

namespace AldaRix.SDKManagement
{
    // TMPlatform的区服列表是所有区服，而HSSDK返回的区服列表是用户角色数据。
    // TMPlatform的区服列表有重组功能，会把ID情况整理成连续的，而HSSDK偶尔会返回角色数据为空的区服，也不按照id连续
    // HSSDK的推荐区服比较固定。
    public class TMPlatformService : IServerListService
    {
        /// <summary>
        /// Combined result handed to the session callback. It is replaced by a fresh object for
        /// each session and filled from whichever sub-request failed, or by a timeout.
        /// </summary>
        public ServerListRespondArgs mRespondArgs = null;

        // 所有区服返回给客户端后的错误码，如果同时返回角色数据和所有数据的话，必然是一样的。
        public bool                 mIsWaitForAllServerList     = false;
        /// <summary>
        /// Error state of the all-servers request alone. Its errorCode is reset to 0 when the
        /// request starts and is set to -3 or -4 on failure.
        /// </summary>
        public ServerListRespondArgs mAllServerRespondArgs      = new ServerListRespondArgs();
        /// <summary>
        /// Staging copy of the all-servers reply, keyed by server ID. It is merged into mAllServers
        /// only after both requests are done, so a half-finished session never replaces the visible
        /// list.
        /// </summary>
        public Dictionary<int, TMServerLeafInfo> mTempAllServers = new Dictionary<int, TMServerLeafInfo>(); 
        /// <summary>
        /// Set when the all-servers reply reports a full pause; the merge then marks every server
        /// unavailable.
        /// </summary>
        public bool mIsAllMaintain                              = false;
        public HttpTask mAllServerRequestTask                   = null;

        /// <summary>
        /// True from RequestUserServerData until its reply is handled or the session times out. The
        /// reply handler ignores late replies when this flag is false.
        /// </summary>
        public bool mIsWaitForUserServerList                    = false;
        /// <summary>
        /// Error state of the user-server request. When the results are combined, its error takes
        /// precedence over the all-servers error.
        /// </summary>
        public ServerListRespondArgs mUserServerRespondArgs             = new ServerListRespondArgs();
        /// <summary>
        /// Staging copy of the user's servers with their role data. These entries win over entries
        /// with the same ID from the all-servers list.
        /// </summary>
        public Dictionary<int, TMServerLeafInfo> mTempUserServers = new Dictionary<int, TMServerLeafInfo>();
        public HttpTask mUserServerRequestTask                  = null;

        public HttpTask mRecommendRequestTask                   = null;
        /// <summary>
        /// Last recommendation list received, kept across sessions. Each entry's type is 2 when
        /// suggeststatus was "1" and 0 otherwise.
        /// </summary>
        public RecommendServerInfo[] mRecommendedServerList     = null;
        /// <summary>
        /// Caller's callback for the running session. It is cleared before it is invoked and also
        /// by StopService, so it fires at most once.
        /// </summary>
        public Action<ServerListRespondArgs> mRespondHandler    = null;

        public bool mUseSeparateRecommendService                = true;
        /// <summary>
        /// True while a standalone recommendation poll is pending. InternalCanSessionFinish keeps
        /// the session open for it during a short grace period.
        /// </summary>
        public bool mIsWaitForTMPlatRecommend                   = false;
        /// <summary>
        /// Time.milliseconds of the last recommendation request, which Update uses to space
        /// standalone polls by TMRecmRequestInterval.
        /// </summary>
        public int  mLastRequestTMRecmTime                      = 0;

        /// <summary>
        /// Largest number of servers per numbered category, used when categories are not built from
        /// server names.
        /// </summary>
        public static readonly int CategoryMaxServerCount       = 20;
        /// <summary>
        /// Target number of recommended servers. When fewer are tagged from the recommendation
        /// list, the newest servers fill the gap.
        /// </summary>
        public static int MinRecommendServerCount               = 6;
        /// <summary>
        /// Serves both as the session timeout and as the spacing between standalone recommendation
        /// polls.
        /// </summary>
        public static int TMRecmRequestInterval                 = 10000; // 10 seconds

        /// <summary>
        /// Prefixed to the request time string and hashed with MD5 to form the strMD5 field of
        /// every request.
        /// </summary>
        private const string ServerAccessKey                    = "YOUR_SERVER_ACCESS_KEY";

        // tm平台接口使得SDK一起定义的接口和SDK分开，这个有点复杂
        public bool  mIsServiceRunning                          = false;
        /// <summary>
        /// The service flag stays set after a session ends so that Update keeps polling
        /// recommendations. The session flag covers only one QueryAllServerData call, until its
        /// callback fires.
        /// </summary>
        public bool  mIsSessionRunning                          = false;

        public enum ServiceStatus
        {
            Idle                = 0,
            WaitForUserServer   = 1,
            WaitForAllServer    = 2,
            WaitForRetry        = 3,
        }

        /// <summary>
        /// Time.ticksSinceStartup when the session began. Elapsed ticks divided by 10000 are
        /// compared with TMRecmRequestInterval for the timeout and with 2000 for the recommendation
        /// grace period.
        /// </summary>
        public long startTick = 0;

        /// <summary>
        /// Builds the result from mRecommendedServerList in its order, keeping only IDs present in
        /// mAllServers that are neither unavailable nor flagged NotOpenYuGao, and skipping repeats.
        /// If nothing qualifies, including before any list has arrived, it falls back to every
        /// server tagged Recommend in the shared instance's mAllServers, in dictionary order.
        /// </summary>
        public override List<TMServerLeafInfo> GetRecommendedServers()
        {
            List<TMServerLeafInfo> result = new List<TMServerLeafInfo>();
            if (null != mRecommendedServerList)
            {
                for (int iRecommend = 0; iRecommend < mRecommendedServerList.Length; iRecommend++)
                {
                    RecommendServerInfo info = mRecommendedServerList[iRecommend];
                    if (null == info)
                        continue;

                    TMServerLeafInfo target;
                    if (this.mAllServers.TryGetValue(info.serverId, out target) && !target.HasFlag(ServerFlagMask.Unavaliable) && !target.HasFlag(ServerFlagMask.NotOpenYuGao) && !result.Contains(target))
                        result.Add(target);
                }
            }
            if (result.Count == 0)
            {
                foreach (var it in IServerListService.Instance.mAllServers)
                {
                    if (it.Value.HasTag(ServerTagMask.Recommend))
                        result.Add(it.Value);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns false without doing anything if a session is already running, so the current
        /// callback is not replaced mid-session. Otherwise both list requests start at once, and
        /// respondCallback is invoked later by InternalOnRequestSessionFinish.
        /// </summary>
        public override bool QueryAllServerData(int treeId, Action<ServerListRespondArgs> respondCallback, bool needRecommend)
        {
            if (this.mIsSessionRunning)
                return false;

            mIsSessionRunning = true;
            mIsServiceRunning = true;
            startTick = Time.ticksSinceStartup;
            
            // A fresh result object per session keeps a previous session's error code out of this
            // one.
            mRespondArgs = new ServerListRespondArgs();
            mRespondArgs.errorCode = 0;
            mRespondHandler = respondCallback;

            this.RequestUserServerData();
            this.RequestAllServerData();

            // TM平台目前使用一个接口取得所有数据，暂时不使用推荐区服服务
            mUseSeparateRecommendService = false;
            // TM平台 目前用所有区服列表接口获得推荐数据
            mIsWaitForTMPlatRecommend = false;
            // Counts as the latest recommendation request because the user-server reply also
            // carries recommendations. After the session ends, Update waits until a full interval
            // has passed since this moment before polling on its own.
            mLastRequestTMRecmTime = Time.milliseconds;
            return true;
        }

        /// <summary>
        /// Always reports success without sending a request or invoking respondCallback.
        /// </summary>
        public override bool QuerySingleServerData(int treeId, int serverId, Action<ServerListRespondArgs> respondCallback)
        {
            // TMPlatform 暂时用不到，只用一个列表接口
            return true;
        }

        /// <summary>
        /// Cancels any session: the callback is dropped so it will not fire, and all pending HTTP
        /// tasks are stopped and released. Because the wait flags are cleared, a user or all-server
        /// reply that still arrives returns early from its handler.
        /// </summary>
        public override void StopService()
        {
            if (mIsServiceRunning == false)
                return;

            this.mIsSessionRunning = false;
            this.mIsServiceRunning = false;

            // 接口结果返回处理函数
            mRespondHandler = null;

            // 停止全部请求
            this.mIsWaitForUserServerList = false;
            if (null != this.mUserServerRequestTask)
            {
                mUserServerRequestTask.Stop();
                mUserServerRequestTask = null;
            }

            mIsWaitForAllServerList = false;
            if (null != this.mAllServerRequestTask)
            {
                mAllServerRequestTask.Stop();
                mAllServerRequestTask = null;
            }

            this.mIsWaitForTMPlatRecommend = false;
            if (null != this.mRecommendRequestTask)
            {
                mRecommendRequestTask.Stop();
                mRecommendRequestTask = null;
            }
        }

        /// <summary>
        /// HttpTask objects are advanced from here, so this must run regularly while a request is
        /// pending.
        /// </summary>
        public override void Update()
        {
            if (!mIsServiceRunning)
                return;
            if (mUserServerRequestTask != null)
                mUserServerRequestTask.Update();
            if (mAllServerRequestTask != null)
                mAllServerRequestTask.Update();
            if (mRecommendRequestTask != null)
                mRecommendRequestTask.Update();

            if (this.mIsSessionRunning)
            {
                // Elapsed ticks divided by 10000. With TMRecmRequestInterval at 10000, the session
                // times out after 100,000,000 ticks.
                long tick = (Time.ticksSinceStartup - startTick) / 10000;
                if (tick >= TMRecmRequestInterval)
                {
                    // The user-list wait is checked first, so when both lists are late the error
                    // is -1. If only a recommendation poll is pending, errorCode keeps its current
                    // value and the session still finishes.
                    if (mIsWaitForUserServerList)
                    {
                        mRespondArgs.errorCode = -1;
                        mRespondArgs.reason = "timeout";
                    }
                    else if (mIsWaitForAllServerList)
                    {
                        mRespondArgs.errorCode = -3;
                        mRespondArgs.reason = "timeout";
                    }
                    // Clearing the wait flags makes any later user or all-server reply return
                    // early from its handler instead of touching the finished session.
                    mIsWaitForAllServerList = false;
                    mIsWaitForUserServerList = false;
                    mIsWaitForTMPlatRecommend = false;
                    if (mRecommendRequestTask != null)
                    { 
                        mRecommendRequestTask.Stop();
                        mRecommendRequestTask = null;
                    }
                    InternalOnRequestSessionFinish();
                }
            }
            else
            {
                // Between sessions, a standalone recommendation poll is issued when none is
                // pending and more than TMRecmRequestInterval milliseconds have passed since the
                // last one.
                if (this.mRecommendRequestTask == null && Time.milliseconds - mLastRequestTMRecmTime > TMRecmRequestInterval)
                {
                    QueryRecommendedServersData();
                }
            }

        }

        /// <summary>
        /// Posts a JSON body to getuserserverlist.php for the current user. Any earlier task is
        /// stopped first, and the staging dictionary and error state are reset so that only this
        /// reply fills them.
        /// </summary>
        public void RequestUserServerData()
        {
            GallenexAdjustReportMgr.AdjustNormalReport("custom95");

            if (this.mUserServerRequestTask != null)
                mUserServerRequestTask.Stop();

            mIsWaitForUserServerList = true;
            mUserServerRespondArgs.errorCode = 0;
            mTempUserServers.Clear();

            // Last server ID saved in PlayerPrefs, or 0 when none is stored, sent as ServerIds.
            string param             = PlayerPrefs.GetInt("LastServerID", 0).ToString();// -1表示拉取所有
            string url               = PlatformConfigs.TMServerListURL + "getuserserverlist.php";
            string lTime             = TimeManager.GetCorrectLocalTime().ToString();
            Hashtable requestData    = new Hashtable();
            // The same lTime string goes into the body alongside its MD5 with the access key.
            string keyMD5            = MD5Helper.get_md5_string(ServerAccessKey + lTime);
            string strUID            = GameLoginManager.Contex.UserID;// 已经不是UIN了，但是变量还是sUIN
            // In the editor the platform ID stays "0"; on devices it comes from PlatSDKMgr.
            string PtId              = "0";
            if (!Application.cachedIsEditor)
            {
                // 手机QQ 0 微信 1 手Q 2 WX 3
                PtId = PlatSDKMgr.MSDKPlatId();
            }
            string AreaId = PlatSDKMgr.MSDKAreaId();
			
            requestData["lTime"]                    = lTime;
            requestData["strMD5"]                   = keyMD5;
            requestData["strUID"]                   = strUID;
            requestData["AppLevelUpVerCode"]        = 1000;
            requestData["AreaId"]                   = AreaId;
            requestData["PtId"]                     = PtId;
            requestData["ServerIds"]                = param;
            string requestText = MUJson.jsonEncode(requestData);
            
            Debug.Log("TMPlatformService Start RequestUserServerData " + requestText);
            // Passes 3000 as _millisecond_delay and 3 as _retry_cout, and routes the reply to
            // OnUserServerListRespond.
            mUserServerRequestTask                  = new HttpTask(url, requestText, this.OnUserServerListRespond, _millisecond_delay: 3000, _retry_cout: 3);
        }

        /// <summary>
        /// Handles the user-server reply, where null bytes mean the post failed. It returns early
        /// when the service was stopped or the session already timed out. Otherwise the finally
        /// block always clears the task and calls InternalOnServerInfoGather, so the session moves
        /// on whatever happens inside. An exception is only logged and leaves errorCode at 0.
        /// </summary>
        public void OnUserServerListRespond(byte[] bytes)
        {
            GallenexAdjustReportMgr.AdjustNormalReport("custom98");
            // 取消
            if (!mIsServiceRunning || !mIsWaitForUserServerList)
                return;
            mIsWaitForUserServerList = false;

            try
            {
                if (bytes != null)
                {
                    BuffServerListDataEx result = DataHelper.BytesToObject<BuffServerListDataEx>(bytes, 0, bytes.Length);
                    if (result != null)
                    {
						// Maps server IDs to role lists from the LoginServerRoleInfo JSON. Entries
						// with no roles are skipped, and a repeated serverID keeps the last entry.
						Dictionary<int, Roleid[]> userRoleIdDict = new Dictionary<int, Roleid[]>();
						GameLoginManager.Contex.ClientInfo = (int) ConvertExt.SafeConvertToUInt32(result.ClientInfo);
						Debug.Log("TMPlatService LoginServerRoleInfo: " + result.LoginServerRoleInfo + " | " + GameLoginManager.Contex.ClientInfo + " | " + result.ClientInfo);
						LoginServerRoleInfoDataEx loginServerroles = LitJson.JsonMapper.ToObject<LoginServerRoleInfoDataEx>(result.LoginServerRoleInfo);
						if (loginServerroles != null && loginServerroles.roleData != null) {
							for (int roleIter = 0; roleIter < loginServerroles.roleData.Length; roleIter++) {
								Roleid[]roleids = loginServerroles.roleData[roleIter].roleIDs;
								int serverId = loginServerroles.roleData[roleIter].serverID;
								if (roleids != null && roleids.Length > 0) {
									userRoleIdDict[serverId] = roleids;
								}
							}
						}

                        for (int iServer = 0; iServer < result.ListServerData.Count; iServer ++)
                        {
                            TMServerLeafInfo info = new TMServerLeafInfo();
							SetTMServerFromBuffServerInfo(info, result.ListServerData[iServer], false);
                            Debug.Log("TMPlatformService Add User Server Data " + info.id + " | " + info.name);
                            
                            // The entry is stored before its roles are filled. The dictionary
                            // holds the same object, so the roles set below still reach it. A
                            // repeated server ID replaces the earlier entry.
                            mTempUserServers[info.id] = info;

							Roleid[] infoRoleids = null;
							if (userRoleIdDict.TryGetValue(info.id, out infoRoleids)) {
								info.roleCollection = new TMServerRoleInfo[infoRoleids.Length];
								for (int roleIter = 0; roleIter < infoRoleids.Length; roleIter++) {
									Roleid role = infoRoleids[roleIter];
									info.roleCollection[roleIter] = new TMServerRoleInfo {
										roleId = role.Item1,
										roleName = role.Item2,
										occ = role.Item3,
										roleLevel = role.Item4,
										lastLoginTime = role.Item5,
										combat = role.Item6,
										totalPay = role.Item7,
										monthPay = role.Item8,
									};
								}
							} else {
								// A server without roles still gets a one-element array holding
								// the element type's default value, rather than an empty or null
								// collection.
								info.roleCollection = new TMServerRoleInfo[1];
							}
                        }
                        if (result.RecommendListServerData != null)
                        {
                            // The stored recommendations are replaced only when the reply includes
                            // a list. The array keeps the reply's order even though it is filled
                            // from the end.
                            mRecommendedServerList = new RecommendServerInfo[result.RecommendListServerData.Count];
                            for (int iServer = result.RecommendListServerData.Count - 1; iServer >= 0; iServer--)
                            {
                                BuffServerInfo serverInfo       = result.RecommendListServerData[iServer];

                                RecommendServerInfo recommend   = new RecommendServerInfo();
                                recommend.serverId              = serverInfo.nServerID;
                                // Type 2 marks a suggested server and later gets the
                                // ManualRecommend tag in InternalRefreshTMRecommends; every other
                                // status becomes 0.
                                recommend.type                  = (serverInfo.suggeststatus == "1")? 2 : 0;
                                recommend.number                = serverInfo.nOnlineNum;

                                Debug.Log("TMPlatformService Add Recommend Server Data " + serverInfo.nServerID + " | " + serverInfo.strServerName);
                                this.mRecommendedServerList[iServer] = recommend;
                            }
                        }
                    }
                    else
                    {
                        Debug.LogError("TMPlatformService BuffServerListDataEx数据解析失败 " + bytes.Length);
                        // Error -2 means the reply arrived but could not be parsed; -1 below means
                        // the post itself failed.
                        mUserServerRespondArgs.errorCode    = -2;
                        mUserServerRespondArgs.reason       = "parseBuffServerListDataExError";
                    }
                }
                else
                {
                    Debug.LogError("TMPlatformService User Server List Post Error " + (mUserServerRequestTask == null? "" : mUserServerRequestTask.ErrorText));
                    mUserServerRespondArgs.errorCode    = -1;
                    mUserServerRespondArgs.reason       = mUserServerRequestTask == null? "postError" : mUserServerRequestTask.ErrorText;
                }
            }
            catch (System.Exception e)
            {
                Debug.LogException(e);
            }
            finally
            {
                mUserServerRequestTask = null;
                InternalOnServerInfoGather();
            }
        }

        /// <summary>
        /// Posts to getserverlist.php with an empty ServerIds field. It resets the maintenance
        /// flag, error state and staging dictionary before the new task starts.
        /// </summary>
        public void RequestAllServerData()
        {
            GallenexAdjustReportMgr.AdjustNormalReport("custom96");

            if (mAllServerRequestTask != null)
                mAllServerRequestTask.Stop();

            mIsWaitForAllServerList = true;
            mIsAllMaintain = false;
            mAllServerRespondArgs.errorCode = 0;
            mTempAllServers.Clear();

            string url              = PlatformConfigs.TMServerListURL + "getserverlist.php";
            string strUID           = GameLoginManager.Contex.UserID;
            string lTime            = TimeManager.GetCorrectLocalTime().ToString();
            string keyMD5           = MD5Helper.get_md5_string(ServerAccessKey + lTime.ToString());
            string PtId             = "0";
            if (!Application.cachedIsEditor)
            {
                // 手机QQ 0 微信 1 手Q 2 WX 3
                PtId = PlatSDKMgr.MSDKPlatId();
            }
            string AreaId = PlatSDKMgr.MSDKAreaId();

            Hashtable requestData    = new Hashtable();
            requestData["lTime"]                    = lTime;
            requestData["strMD5"]                   = keyMD5;
            requestData["strUID"]                   = strUID;
            requestData["AppLevelUpVerCode"]        = 1000;
            requestData["AreaId"]                   = AreaId;
            requestData["PtId"]                     = PtId;
            requestData["ServerIds"]        = "";
            string requestText = MUJson.jsonEncode(requestData);

            Debug.Log("TMPlatformService Start RequestAllServerData " + requestText, true);
            // The reply goes to OnAllServerDataRespond, with the same delay and retry arguments as
            // the user request.
            mAllServerRequestTask                   = new HttpTask(url, requestText, this.OnAllServerDataRespond, _millisecond_delay:3000, _retry_cout: 3);
        }

        /// <summary>
        /// Handles the all-servers reply with the same guard and finally pattern as the user reply.
        /// Error -3 means a failed post and -4 means a parse failure.
        /// </summary>
        public void OnAllServerDataRespond(byte[] bytes)
        {
            GallenexAdjustReportMgr.AdjustNormalReport("custom100");
            // 取消
            if (!mIsServiceRunning || !mIsWaitForAllServerList)
                return;
            mIsWaitForAllServerList = false;

            try
            {
                if (bytes != null)
                {
                    BuffServerListData result = DataHelper.BytesToObject<BuffServerListData>(bytes, 0, bytes.Length);
                    if (result != null)
                    {
                        // 注意：这个isallmaintain的时候，根本不会拿区服列表。
                        if (result.IsAllPause)
                        {
                            // A full pause tags the section Limited and sets mIsAllMaintain for
                            // the merge. The maintenance message is built only when start time,
                            // end time and text are all present, and GetSubString trims each time.
                            mIsAllMaintain = true;
                            mSectionInfo.SetTag(ServerTagMask.Limited, true);
                            if (!string.IsNullOrEmpty(result.strMaintainStarTime) 
                                && !string.IsNullOrEmpty(result.strMaintainTerminalTime)
                                && !string.IsNullOrEmpty(result.strMaintainTxt))
                            {
                                mSectionInfo.userData = string.Format(Global.GetLang("SeverMaintain"), GetSubString(result.strMaintainStarTime, '-', ':'), GetSubString(result.strMaintainTerminalTime, '-', ':'), result.strMaintainTxt);
                            }
                        }
                        else
                        {
                            // Without a full pause the section tag is reset to 0, which removes a
                            // Limited tag left by an earlier session.
                            mSectionInfo.tag = 0;
                        }
                        for (int iServer = 0; iServer < result.listServerData.Count; iServer ++)
                        {
                            BuffServerInfo serverInfo = result.listServerData[iServer];

                            TMServerLeafInfo info;
                            // A repeated server ID in the reply keeps its first entry.
                            if (!mTempAllServers.TryGetValue(serverInfo.nServerID, out info))
                            {
                                info = new TMServerLeafInfo();
                                SetTMServerFromBuffServerInfo(info, serverInfo, false);
                                mTempAllServers.Add(serverInfo.nServerID, info);
                                Debug.Log("All Server Data " + info.id + " | " + info.name, true);
                            }
                        }
                        
                    }
                    else
                    {
                        Debug.LogError("TMPlatformService BuffServerListData数据解析失败 " + bytes.Length);
                        mAllServerRespondArgs.errorCode    = -4;
                        mAllServerRespondArgs.reason       = "parseBuffServerListDataError";
                    }
                }
                else
                {
                    Debug.LogError("TMPlatformService All Server List Post Error " + (mAllServerRequestTask == null? "" : mAllServerRequestTask.ErrorText));
                    mAllServerRespondArgs.errorCode    = -3;
                    mAllServerRespondArgs.reason       = mAllServerRequestTask == null? "postError" : mAllServerRequestTask.ErrorText;
                }
            }
            catch (System.Exception e)
            {
                Debug.LogException(e);
            }
            finally
            {
                mAllServerRequestTask = null;
                InternalOnServerInfoGather();
            }
        }

        /// <summary>
        /// Runs after each list reply but does nothing until neither list is pending, so the merge
        /// sees both replies. On error, the user error is copied to the session result in
        /// preference to the all-servers error, and the previous mAllServers and categories stay in
        /// place. On success, both are rebuilt from the staging dictionaries.
        /// </summary>
        public void InternalOnServerInfoGather()
        {
            // 如果角色数据和推荐数据都没下来，就结束。
            if (this.mIsWaitForUserServerList || this.mIsWaitForAllServerList)
                return;

            try
            {
                if (mUserServerRespondArgs.errorCode != 0)
                {
                    mRespondArgs.errorCode = mUserServerRespondArgs.errorCode;
                    mRespondArgs.reason = mUserServerRespondArgs.reason;
                }
                else if (mAllServerRespondArgs.errorCode != 0)
                {
                    mRespondArgs.errorCode = mAllServerRespondArgs.errorCode;
                    mRespondArgs.reason = mAllServerRespondArgs.reason;
                }
                else
                {
                    // The lists are rebuilt from scratch. User servers go in first, then
                    // all-servers entries only for IDs not already present, so the user copy with
                    // its role data wins.
                    mAllServers.Clear();
                    mCategories.Clear();
                    Dictionary<int, TMServerLeafInfo>.Enumerator it = mTempUserServers.GetEnumerator();
                    while (it.MoveNext())
                        mAllServers[it.Current.Key] = it.Current.Value;
                    it = mTempAllServers.GetEnumerator();
                    while (it.MoveNext())
                    {
                        if (!mAllServers.ContainsKey(it.Current.Key))
                        {
                            mAllServers.Add(it.Current.Key, it.Current.Value);
                        }
                    }

                    if (mIsAllMaintain)
                    {
                        it = mAllServers.GetEnumerator();
                        while (it.MoveNext())
                            it.Current.Value.SetFlag(ServerFlagMask.Unavaliable, true);
                    }
                    // Insertion sort into descending ID order: each server goes before the first
                    // entry with a smaller ID. For IDs 3, 7, 5 the list becomes [3], then [7, 3],
                    // then [7, 5, 3].
                    List<TMServerLeafInfo> sortedAll = new List<TMServerLeafInfo>();
                    Dictionary<int, TMServerLeafInfo>.Enumerator allit = mAllServers.GetEnumerator();
                    while (allit.MoveNext())
                    {
                        int index;
                        for (index = 0; index < sortedAll.Count; index++)
                        {
                            if (allit.Current.Value.id > sortedAll[index].id)
                            {
                                break;
                            }
                        }
                        sortedAll.Insert(index, allit.Current.Value);
                    }
                    // Name-based categories are used on devices unless DisableNamedCategory is
                    // above 0. The editor always uses numbered ranges.
                    bool serverNames = SpecialPara.GetIntData("DisableNamedCategory") <= 0 && !Application.cachedIsEditor;
                    if (serverNames)
                    {
                        // 按区服前 str分类
                        TMServerNodeInfo lastCategory = null;
                        // Walks the descending list and starts a new category whenever the name
                        // prefix changes. A prefix that reappears after a different one therefore
                        // gets a second category. Servers with empty names are left out of every
                        // category.
                        for (int iServ = 0; iServ < sortedAll.Count; iServ++)
                        {
                            TMServerLeafInfo info = sortedAll[iServ];
                            if (info == null || string.IsNullOrEmpty(info.name))
                                continue;

                            string catName = info.name;
                            // The prefix is the name up to its last dash, so "East-12" goes under
                            // "East". A name with no dash, or whose only dash is its first
                            // character, is used whole.
                            int dashIndex = catName.LastIndexOf('-');
                            if (dashIndex > 0)
                                catName = catName.Substring(0, dashIndex);
                            if (lastCategory == null || lastCategory.name != catName)
                            {
                                lastCategory = new TMServerNodeInfo();
                                // IDs run 1, 2, 3 in creation order; the numbered branch uses IDs
                                // from 255 instead.
                                lastCategory.id = this.mCategories.Count + 1;
                                lastCategory.name = catName;
                                lastCategory.children = new List<TMServerLeafInfo>(10);
                                mCategories.Add(lastCategory.id, lastCategory);
                            }
                            lastCategory.children.Add(info);
                        }
                    }
                    else
                    {
                        // 上限20个一区比较好的，从两头开始切。
                        int count = sortedAll.Count;
                        // Slices the descending list from its end backwards, so only the first
                        // category made can hold fewer than 20. With 45 servers, div = 44 / 20 + 1
                        // = 3, and the slices cover positions 40-44, 20-39 and 0-19, labelled
                        // 41-45, 21-40 and 1-20 with IDs 255, 256 and 257. With no servers, div is
                        // 1 and a single empty category is made from GetRange(0, 0).
                        int div = (count - 1) / CategoryMaxServerCount + 1;
                        int div_start = (div -  1) * CategoryMaxServerCount;
                        int div_end = count - 1;
                        for (int i = 0; i < div; i++)
                        {
                            TMServerNodeInfo category = new TMServerNodeInfo();
                            category.id = i + 255;
                            category.name = string.Format(Global.GetLang("SeverSection"), div_start + 1, div_end + 1);
                            category.children = new List<TMServerLeafInfo>(sortedAll.GetRange(div_start, div_end - div_start + 1));
                            mCategories.Add(category.id, category);
                            div_end = div_start - 1;
                            div_start = div_start - CategoryMaxServerCount;
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                Debug.LogException(e);
            }
            finally
            {
                // Runs on success, error and exception alike: a current server ID missing from the
                // list becomes -1.
                if (!mAllServers.ContainsKey(mCurServerID))
                    mCurServerID = -1;

                GallenexAdjustReportMgr.AdjustNormalReport("custom102");

                if (InternalCanSessionFinish())
                {
                    InternalOnRequestSessionFinish();
                }
            }
        }

        /// <summary>
        /// Standalone recommendation poll against the same getuserserverlist.php endpoint and body
        /// as the user request. It returns at once if a poll is already pending. It passes 5000 and
        /// 0 as delay and retry count, and its reply refreshes only recommendation data, never the
        /// server list.
        /// </summary>
        public void QueryRecommendedServersData()
        {
            GallenexAdjustReportMgr.AdjustNormalReport("custom97");

            if (mRecommendRequestTask != null)
                return;
            mIsWaitForTMPlatRecommend = true;
            mLastRequestTMRecmTime = Time.milliseconds;

            string param             = PlayerPrefs.GetInt("LastServerID", 0).ToString();// -1表示拉取所有
            string url               = PlatformConfigs.TMServerListURL + "getuserserverlist.php";
            string lTime             = TimeManager.GetCorrectLocalTime().ToString();
            Hashtable requestData    = new Hashtable();
            string keyMD5            = MD5Helper.get_md5_string(ServerAccessKey + lTime);
			string strUID            = GameLoginManager.Contex.UserID;// 已经不是UIN了，但是变量还是sUIN
            string PtId              = "0";
            if (!Application.cachedIsEditor)
            {
                // 手机QQ 0 微信 1 手Q 2 WX 3
                PtId = PlatSDKMgr.MSDKPlatId();
            }
            string AreaId = PlatSDKMgr.MSDKAreaId();

            requestData["lTime"]                    = lTime;
            requestData["strMD5"]                   = keyMD5;
            requestData["strUID"]                   = strUID;
            requestData["AppLevelUpVerCode"]        = 1000;
            requestData["AreaId"]                   = AreaId;
            requestData["PtId"]                     = PtId;
            requestData["ServerIds"]                = param;
            string requestText = MUJson.jsonEncode(requestData);

            Debug.Log("TMPlatformService Start QueryRecommendedServersData " + requestText + " | url |" + url, true);
            mRecommendRequestTask                   = new HttpTask(url, requestText, this.OnRecommandServerListRespond, _millisecond_delay:5000, _retry_cout: 0);
        }

        /// <summary>
        /// Runs whether or not the service is running. It leaves the previous recommendations in
        /// place when the reply is missing, cannot be parsed or has no list. The finally block
        /// always releases the task, then either lets a running session finish or, between
        /// sessions, re-applies the recommendation tags at once.
        /// </summary>
        public void OnRecommandServerListRespond(byte[] bytes)
        {
            GallenexAdjustReportMgr.AdjustNormalReport("custom103");

            mIsWaitForTMPlatRecommend = false;
            Debug.Log("TMPlatformService | OnRecommendedListRespond " + (bytes != null));
            try
            {
                if (bytes != null)
                {
                    BuffServerListDataEx result = DataHelper.BytesToObject<BuffServerListDataEx>(bytes, 0, bytes.Length);
                    if (result != null)
                    {
                        if (result.RecommendListServerData != null)
                        {
                            mRecommendedServerList = new RecommendServerInfo[result.RecommendListServerData.Count];
                            Debug.Log("TMPlatformService Refresh Recommend Servers " + mRecommendedServerList.Length);

                            for (int iServer = result.RecommendListServerData.Count - 1; iServer >= 0; iServer--)
                            {
                                BuffServerInfo serverInfo       = result.RecommendListServerData[iServer];

                                RecommendServerInfo recommend   = new RecommendServerInfo();
                                recommend.serverId              = serverInfo.nServerID;
                                recommend.type                  = (serverInfo.suggeststatus == "1")? 2 : 0;
                                recommend.number                = serverInfo.nOnlineNum;

                                mRecommendedServerList[iServer] = recommend;
                            }
                            // 都拿完了，再Refresh，否则就要Refresh二遍，烦不烦。
                        }
                        else
                        {
                            Debug.LogError("TMPlatformService RecommendListServerData is null");
                        }
                    }
                    else
                    {
                        Debug.LogError("TMPlatformService recommend request BuffServerListDataEx parse failed");
                    }
                }
            }
            catch (System.Exception e)
            {
                Debug.LogException(e);
            }
            finally
            {
                if (this.mRecommendRequestTask != null)
                {
                    this.mRecommendRequestTask.Stop();
                    this.mRecommendRequestTask = null;
                }
                if (this.mIsSessionRunning)
                {
                    if (InternalCanSessionFinish())
                    {
                        this.InternalOnRequestSessionFinish();
                    }
                }
                else
                {
                    Debug.Log("TMPlatformService | OnRecommendedListRespond for self Update");
                    InternalRefreshTMRecommends();
                }
            }
        }

        /// <summary>
        /// Clears the bits of 226 from every server's tag, then tags each server named in
        /// mRecommendedServerList as Recommend. Type 2 also gets ManualRecommend and type 1 gets
        /// NewestRecommend. Recommendation IDs missing from mAllServers are skipped.
        /// </summary>
        public void InternalRefreshTMRecommends()
        {
            int recmCount = 0;
            int mask = 226;
            mask = ~mask;
            Dictionary<int, TMServerLeafInfo>.Enumerator it = mAllServers.GetEnumerator();
            while (it.MoveNext())
            {
                it.Current.Value.tag &= mask;
            }
            try
            {
                Debug.Log("TMPlatformService | RefreshTMRecommends with recommend " + mRecommendedServerList?.Length, true);
                if (null != this.mRecommendedServerList)
                {
                    for (int iRecommend = 0; iRecommend < this.mRecommendedServerList.Length; iRecommend ++)
                    {
                        RecommendServerInfo info = this.mRecommendedServerList[iRecommend];
                        if (null == info)
                            continue;

                        TMServerLeafInfo target;
                        if (this.mAllServers.TryGetValue(info.serverId, out target))
                        {
                            // A server is counted once even if the list names it twice, because
                            // its Recommend tag is already set on the second visit.
                            if (!target.HasTag(ServerTagMask.Recommend)) recmCount ++;
                            target.SetTag(ServerTagMask.Recommend, true);
                            if (info.type == 2)
                                target.SetTag(ServerTagMask.ManualRecommend, true);
                            else if (info.type == 1)
                                target.SetTag(ServerTagMask.NewestRecommend, true);
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                Debug.LogError("TMPlatService RefreshTMRecommends Error " + e);
            }
            finally
            {
                // Runs even after an exception. For example, with 4 servers tagged and a minimum
                // of 6, GetNewestServers(2) is asked for two more servers to tag Recommend.
                if (recmCount < TMPlatformService.MinRecommendServerCount)
                {
                    List<TMServerLeafInfo> result = this.GetNewestServers(TMPlatformService.MinRecommendServerCount - recmCount);
                    for (int i = 0; i < result.Count; i++)
                        result[i].SetTag(ServerTagMask.Recommend, true);
                }
            }
        }

        /// <summary>
        /// Ends the session, hides the network notice, refreshes the recommendation tags and then
        /// reports the result.
        /// </summary>
        public void InternalOnRequestSessionFinish()
        {
            this.mIsSessionRunning = false;
            NetworkNoticeView.Hide();

            // 这时候返回了
            InternalRefreshTMRecommends();

            GallenexAdjustReportMgr.AdjustNormalReport("custom156");

            // The handler is taken and cleared before it runs. It cannot fire twice, and a new
            // QueryAllServerData started from inside it keeps its own callback.
            Action<ServerListRespondArgs> handler = this.mRespondHandler;
            mRespondHandler = null;
            if (handler != null)
                handler(this.mRespondArgs);
        }

        /// <summary>
        /// True only when a session is running, neither list is pending, and either no
        /// recommendation poll is pending or more than 2000 units (ticks divided by 10000) have
        /// passed since the session started. QueryAllServerData clears the poll flag, so the grace
        /// period applies only to a poll already in flight when the session began.
        /// </summary>
        public bool InternalCanSessionFinish()
        {
            Debug.Log(string.Format("TMPlatService can session finish {0}, {1}, {2}, {3}, {4}", 
                mIsSessionRunning, 
                this.mIsWaitForUserServerList, 
                this.mIsWaitForAllServerList, 
                this.mIsWaitForTMPlatRecommend,
                (Time.ticksSinceStartup - startTick) / 10000));
            if (!this.mIsSessionRunning)
                return false;
            if (this.mIsWaitForUserServerList || this.mIsWaitForAllServerList)
                return false;
            // 等两秒，否则一闪而过，推荐区会挪来挪去。
            if (this.mIsWaitForTMPlatRecommend && (Time.ticksSinceStartup - startTick) / 10000 <= 2000)
                return false;
            return true;
        }
        
		/// <summary>
		/// Copies ID, name, address and port, then maps nStatus to flags. An unknown status clears
		/// the tag, and maintainText is set only for status 8, or for status 7 when all its
		/// maintenance fields are present. Recommend tags are added only when setRecommend is true,
		/// which no call in this class passes; the New tag follows newstatus "1".
		/// </summary>
		public static void SetTMServerFromBuffServerInfo(
			TMServerLeafInfo result, BuffServerInfo info, bool setRecommend
		) {
            result.id = info.nServerID;
            result.name = info.strServerName;
            result.url = info.strURL;
            result.port = info.nServerPort;

            // nStatus为0表示维护，1新服，2推荐服务器，3火爆，4新角色免费，5、免费体验，6最近体验的服务器，7单服维护。
            switch (info.nStatus)
            {
                case 0:
                    result.SetFlag(ServerFlagMask.Unavaliable, true);
                    break;
                case 1:
                case 2:
                case 5:
                case 6:
                    if (setRecommend) result.SetTag(ServerTagMask.Recommend, true);
                    result.SetFlag(ServerFlagMask.Fine, true);
                    break;
                case 4:
                    result.SetFlag(ServerFlagMask.Crown, true);
                    break;
                case 3:
                    result.SetFlag(ServerFlagMask.Heavy, true);
                    break;
                case 7:
                    result.SetFlag(ServerFlagMask.Unavaliable, true);
                    if (!string.IsNullOrEmpty(info.strMaintainStarTime) 
                        && !string.IsNullOrEmpty(info.strMaintainTerminalTime)
                        && !string.IsNullOrEmpty(info.strMaintainTxt))
                    {
                        result.maintainText = string.Format(Global.GetLang("SeverMaintain"), GetSubString(info.strMaintainStarTime, '-', ':'), GetSubString(info.strMaintainTerminalTime, '-', ':'), info.strMaintainTxt);
                    }
                    break;
                case 8:
                    result.SetFlag(ServerFlagMask.NotOpenYuGao, true);
                    if (!string.IsNullOrEmpty(info.strStartTime))
                    {
						// Status 8 shows the opening time, trimmed by GetSubString, inside the
						// HW_Text17 text.
						result.maintainText = string.Format(Global.GetLang("HW_Text17"), GetSubString(info.strStartTime, '-', ':'));
                    }
                    break;
                default:
                    result.tag = 0;
                    break;
            }
            if (info.newstatus == "1") result.SetTag(ServerTagMask.New, true);
            if (info.suggeststatus == "1" && setRecommend) result.SetTag(ServerTagMask.Recommend, true);
        }

        /// <summary>
        /// Returns the characters strictly between the first start character and the last end
        /// character. For "x-1:2:3" with '-' and ':', startIndex is 1, the last ':' is at 5,
        /// endIndex is 4, and Substring(2, 3) gives "1:2". When the last end character comes before
        /// the first start character, the length is negative and Substring throws.
        /// </summary>
        public static string GetSubString(string str, char start, char end)
        {
            int startIndex  = str.IndexOf(start);
            int endIndex    = str.LastIndexOf(end) - startIndex;
            string subStr   = str.Substring(startIndex + 1, endIndex - 1);     
            return subStr;
        } 
        
    }
}
