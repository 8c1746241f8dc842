/*
 * Builds reports about player events (login, charge start, total charged, play time, quit time,
 * level, combat power and activity value) and posts each one to an HTTP address taken from
 * configuration. Each public report method first checks that role data exists. It then asks a body
 * builder for a JSON array shaped by the current channel ID, wraps that array together with openid
 * and token in GetLastBody, and hands the result to MsdkDataReport to be signed and posted.
 * Channel 1 yields one object keyed by the event name, channel 2 yields a list of typed entries,
 * and any other channel yields an empty array that is still posted. Two server callbacks feed play
 * time and charge totals into the same path.
 */
using AldaRix.GameFramework;
using AldaRix.Network;
using AldaRix.SDKManagement;
using ProtoBuf;
using Server.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using ZalbeRia;

namespace AldaRix.GameLogic
{
    public partial class MsdkDataReportModule : LogicModuleBase
    {
		#region Constant
		// 游戏Id
		public const int MSDK_DataReport_GameId = 0;
        // 版本号
		public const string MSDK_DataReport_Version = "5.8.001.1300";
		// 签名Key
		public const string MSDK_DataReport_SigKey = "YOUR_MSDK_SIG_KEY";
		#endregion
        #region 静态函数
		/// <summary>
		/// Read only by GameQuitTotalTime and never assigned in this class, so whatever completes
		/// login must set it to true or quit-time reports are skipped.
		/// </summary>
		public static bool IsLogin = false;

        public static void LoginReport()
        {
            // Every body builder dereferences Global.Data.roleData, so each report method returns
            // early without posting while role data is absent.
            if (Global.Data == null || Global.Data.roleData == null)
                return;
            string body = GetLoginReportBodyData();
            string lastBody = GetLastBody(body);
            MsdkDataReport(lastBody);
        }
        public static void StartChargeReport(string vChargeAmount)
        {
            if (Global.Data == null || Global.Data.roleData == null)
                return;
            string body = GetStartChargeBodyData(vChargeAmount);
            string lastBody = GetLastBody(body);
            MsdkDataReport(lastBody);
        }
        public static void ChargeAmountChangeReport(string vChargeAmount)
        {
            if (Global.Data == null || Global.Data.roleData == null)
                return;
            string body = GetChargeAmountChangeBodyData(vChargeAmount);
            string lastBody = GetLastBody(body);
            MsdkDataReport(lastBody);
        }
        public static void GameTimeAmountReport(string vTimeAmount)
        {
            if (Global.Data == null || Global.Data.roleData == null)
                return;
            string body = GameTimeAmountBodyData(vTimeAmount);
            string lastBody = GetLastBody(body);
            MsdkDataReport(lastBody);
        }
        /// <summary>
        /// Sends two reports in a row. The first carries the truncated Time.time value. The second
        /// sends GetCurrentTime() divided by 1000 through GameTimeAmountReport, which repeats the
        /// role-data check.
        /// </summary>
        public static void GameQuitTotalTime()
        {
            // Checked before the role-data guard, so quit reports stay silent until login has been
            // flagged, even when role data exists.
            if (!IsLogin)
                return;
            if (Global.Data == null || Global.Data.roleData == null)
                return;
            string body = GetTotalTimeReportBodyData();
            string lastBody = GetLastBody(body);
            MsdkDataReport(lastBody);
            // GetCurrentTime returns milliseconds, so this division sends whole seconds; for
            // example, 1234567 ms becomes "1234".
            GameTimeAmountReport((GetCurrentTime() / 1000).ToString());
        }
        public static void LevelChangeReport(int vLevel)
        {
            if (Global.Data == null || Global.Data.roleData == null)
                return;
            string body = GetLevelChangeBodyData(vLevel.ToString());
            string lastBody = GetLastBody(body);
            MsdkDataReport(lastBody);
        }
        public static void CombatPowerChangeReport(int vCombatPower)
        {
            if (Global.Data == null || Global.Data.roleData == null)
                return;
            string body = GetCombatPowerBodyData(vCombatPower.ToString());
            string lastBody = GetLastBody(body);
            MsdkDataReport(lastBody);
        }
        public static void ActiveValueChangeReport(int vActiveValue)
        {
            if (Global.Data == null || Global.Data.roleData == null)
                return;
            string body = GetActiveValueBodyData(vActiveValue.ToString());
            string lastBody = GetLastBody(body);
            MsdkDataReport(lastBody);
        }
        #endregion

        #region 上行下行
        #region 下行
        [NetworkCallback(TCPGameServerCmds.CMD_SPR_TencentReport)]
        public static void GameTimeAmount_DownMsg(SocketConnectEventArgs e)
        {
            // The payload arrives already deserialized in objectData. A null payload, or one of
            // another type, makes the as-cast yield null, and the message is ignored.
            CSTencentReportMsgReq msg = e.objectData as CSTencentReportMsgReq;
            if (msg == null)
                return;
            GameTimeAmountReport(msg.time.ToString());
        }
        [NetworkCallback(TCPGameServerCmds.CMD_CHARGE_CHARGEINFO)]
        public static void ChargeAmountChange_DownMsg(SocketConnectEventArgs e)
        {
            // Decodes the whole byte buffer as a protobuf SCChargeInfo, whose only field,
            // TotalRMB, is field number 1.
            SCChargeInfo msg = DataHelperEx.BytesToObject<SCChargeInfo>(
                    e.bytesData,
                    0,
                    e.bytesData.Length);

            if (msg == null)
                return;
            // The stored total is updated before the UI event fires, so handlers of that event
            // read the new value.
            Global.Data.roleData.TotalRMB = msg.TotalRMB;
            UIEventCenter.Instance.Execute(1000074);
            ChargeAmountChangeReport(msg.TotalRMB.ToString());
        }
        #endregion
        #region 上行
        private static void MsdkDataReportResult()
        {
            
        }
        /// <summary>
        /// Static and shared by all reports. Each call to MsdkDataReport overwrites it, and the
        /// wait condition reads this field rather than a local, so the wait always watches the
        /// request started last.
        /// </summary>
        private static DownloadOperation mRequester;
        /// <summary>
        /// Posts the body to the report address of the special parameters, signed with the key as
        /// QQVIPLevelRequester signs its request; MsdkDataReportResult runs when the post is done.
        /// </summary>
        private static void MsdkDataReport(string body)
        {
            // The query text is appended directly after this value with no separator, so the
            // configured address must already end where a query string can begin.
            string url = UnifiedConfig.SpecialPara.GetStringData("MsdkDataReportUrl");
            // os is 2 when MSDKPlatId() returns "0" and 1 otherwise. ts is GetCorrectLocalTime()
            // divided by 1000, which gives seconds when that value is in milliseconds.
            string path = string.Format("channelid={0}&gameid={1}&os={2}&ts={3}&version={4}",
                SDKInterface.Instance.Result.channelID, MSDK_DataReport_GameId, PlatSDKMgr.MSDKPlatId() == "0" ? 2 : 1,
                TimeManager.GetCorrectLocalTime() / 1000, MSDK_DataReport_Version);
            // The signature is the lowercase MD5 hex of the address, the query and the body,
            // followed by the key. The receiver can check it only if all four are joined in
            // exactly this order, and only if the body is posted unchanged after signing.
            string sig = Server.Tools.MD5Helper.get_md5_string(url + path + body + MSDK_DataReport_SigKey).ToLower();
            mRequester = DownloadOperation.CreatePostOperation(url + path + "&sig=" + sig, body, false);
            // Polls until no request exists or the current one reports isDone, and then calls
            // MsdkDataReportResult. The condition is not tied to success.
            new SimpleYieldCommand(() => mRequester == null || mRequester.isDone, MsdkDataReportResult);
        }
        #endregion
        #endregion

        #region 数据处理
        /// <summary>
        /// Takes the JSON array from a body builder and embeds it as the value of "achievements"
        /// beside openid and token. A null or empty openid or token is sent as an empty string.
        /// </summary>
        private static string GetLastBody(string vAchievemwents)
        {
            Dictionary<string, string> paramList = new Dictionary<string, string>();
            paramList.Add("openid", string.IsNullOrEmpty(SDKInterface.Instance.Result.openID) ? "" : SDKInterface.Instance.Result.openID);
            paramList.Add("token", string.IsNullOrEmpty(SDKInterface.Instance.Result.token) ? "" : SDKInterface.Instance.Result.token);
            string paramContent = MUJson.jsonEncode(paramList);
            // Removes the closing brace of the encoded openid/token object so that the
            // achievements key can be appended inside the same object, before a new brace closes
            // it.
            paramContent = paramContent.TrimEnd('}');
            paramContent += ", \"achievements\":" + vAchievemwents + "}";
            // The assembled object text is encoded once more as a JSON value, and then every
            // backslash is deleted. This also deletes any backslash that was inside openid, token
            // or a reported value.
            string encodeParamContent = MUJson.jsonEncode(paramContent);
            encodeParamContent = encodeParamContent.Replace("\\", "");
            return encodeParamContent;
        }
        /// <summary>
        /// Returns five encoded entries in a fixed order: platform ID, channel ID, server ID, role
        /// ID and role name, with type codes 12, 26, 27, 28 and 29. The channel-2 builders replace
        /// their empty list with this one and append their event entries after it.
        /// </summary>
        private static List<string> UtilityQQReportDataList()
        {
            List<string> previewReportDataList = new List<string>();
            QQReportDataHasTable qqreportdataPlatId = new QQReportDataHasTable(12, PlatSDKMgr.MSDKPlatId());
            previewReportDataList.Add(qqreportdataPlatId.DataReportStr);
            QQReportDataHasTable qqreportdataChannelId = new QQReportDataHasTable(26, SDKInterface.Instance.Result.channelID.ToString());
            previewReportDataList.Add(qqreportdataChannelId.DataReportStr);
            QQReportDataHasTable qqreportdataserverid = new QQReportDataHasTable(27, GameLoginManager.Contex.ServerID.ToString());
            previewReportDataList.Add(qqreportdataserverid.DataReportStr);
            QQReportDataHasTable qqreportdataroleid = new QQReportDataHasTable(28, Global.Data.roleData.RoleID.ToString());
            previewReportDataList.Add(qqreportdataroleid.DataReportStr);
            QQReportDataHasTable qqreportdatarolename = new QQReportDataHasTable(29, Global.Data.roleData.RoleName.ToString());
            previewReportDataList.Add(qqreportdatarolename.DataReportStr);
            return previewReportDataList;
        }
        /// <summary>
        /// Builds the five shared fields used by channel 1. A null role name becomes an empty
        /// string, and the numeric IDs are stored as their decimal text.
        /// </summary>
        private static Dictionary<string, string> UtilityWeChatReportDataList()
        {
            Dictionary<string, string> keyValuePair = new Dictionary<string, string>();
            keyValuePair["PlatformType"] = string.IsNullOrEmpty(PlatSDKMgr.MSDKPlatId()) ? string.Empty : PlatSDKMgr.MSDKPlatId();
            keyValuePair["ChannelId"] = string.IsNullOrEmpty(SDKInterface.Instance.Result.channelID.ToString()) ? string.Empty : SDKInterface.Instance.Result.channelID.ToString();
            keyValuePair["ServerId"] = string.IsNullOrEmpty(GameLoginManager.Contex.ServerID.ToString()) ? string.Empty : GameLoginManager.Contex.ServerID.ToString();
            keyValuePair["RoleId"] = string.IsNullOrEmpty(Global.Data.roleData.RoleID.ToString()) ? string.Empty : Global.Data.roleData.RoleID.ToString();
            keyValuePair["RoleName"] = string.IsNullOrEmpty(Global.Data.roleData.RoleName) ? string.Empty : Global.Data.roleData.RoleName;
            return keyValuePair;
        }
        private static string GetLoginReportBodyData()
        {
            List<string> previewReportDataList = new List<string>();

            // Only channel IDs 1 and 2 add content. Any other channel leaves the list empty, so
            // the body becomes "[]" and is still signed and posted.
            if (SDKInterface.Instance.Result.channelID == 1)
            {
                Dictionary<string, string> keyValuePair = UtilityWeChatReportDataList();
                keyValuePair["LoginTime"] = Global.Data.roleData.LoginTimeLong.ToString().ToString();
                // Registration channel and registration time are added only when the SDK flags
                // this login as the first one. Later logins send the login time and login channel
                // only.
                if (SDKInterface.Instance.Result.firstLogin == 1)
                {
                    keyValuePair["RegisterChannel"] = string.IsNullOrEmpty(SDKInterface.Instance.Result.regChannelDis) ? string.Empty : SDKInterface.Instance.Result.regChannelDis;
                    keyValuePair["RegisterTime"] = Global.Data.roleData.RegTime;
                }
                keyValuePair["LoginChannel"] = string.IsNullOrEmpty(SDKInterface.Instance.GetDistributeConfigChannelID()) ? string.Empty : SDKInterface.Instance.GetDistributeConfigChannelID();
                string encodeBody = MUJson.jsonEncode(keyValuePair);
                encodeBody = string.IsNullOrEmpty(encodeBody) ? string.Empty : encodeBody;
                // Wraps the encoded fields under the key "LoginData", so the channel-1 array holds
                // one object such as [{"LoginData":{...}}].
                string loginDictionaryValue = "{\"LoginData\":" + encodeBody + "}";
                previewReportDataList.Add(loginDictionaryValue);
            }
            else if (SDKInterface.Instance.Result.channelID == 2)
            {
                previewReportDataList = UtilityQQReportDataList();
                // On channel 2 each value becomes its own entry with a numeric type code. After
                // the five shared entries come the login time (8), the registration channel (202)
                // and registration time (25) on a first login, and then the login channel (201).
                QQReportDataHasTable qqreportdataLoginTime = new QQReportDataHasTable(8, Global.Data.roleData.LoginTimeLong.ToString());
                previewReportDataList.Add(qqreportdataLoginTime.DataReportStr);
                if (SDKInterface.Instance.Result.firstLogin == 1)
                {
                    QQReportDataHasTable qqreportdataRegisterChannel = new QQReportDataHasTable(202, string.IsNullOrEmpty(SDKInterface.Instance.Result.regChannelDis) ? string.Empty : SDKInterface.Instance.Result.regChannelDis);
                    previewReportDataList.Add(qqreportdataRegisterChannel.DataReportStr);
                    QQReportDataHasTable qqreportdataRegisterTime = new QQReportDataHasTable(25, Global.Data.roleData.RegTime);
                    previewReportDataList.Add(qqreportdataRegisterTime.DataReportStr);
                }
                QQReportDataHasTable qqreportdataLoginChannel = new QQReportDataHasTable(201, string.IsNullOrEmpty(SDKInterface.Instance.GetDistributeConfigChannelID()) ? string.Empty : SDKInterface.Instance.GetDistributeConfigChannelID());
                previewReportDataList.Add(qqreportdataLoginChannel.DataReportStr);
            }
            return GetBodyString(previewReportDataList);
        }
        private static string GetStartChargeBodyData(string vChargeAmount)
        {
            List<string> previewReportDataList = new List<string>();

            if (SDKInterface.Instance.Result.channelID == 1)
            {
                Dictionary<string, string> keyValuePair = UtilityWeChatReportDataList();
                keyValuePair["SingleRechargeAmount"] = vChargeAmount.ToString();
                // GetCurrentTime returns milliseconds, so dividing by 1000 records the charge time
                // in whole seconds.
                long vTime = GetCurrentTime() / 1000;
                keyValuePair["SingleRechargeTime"] = vTime.ToString();
                string encodeBody = MUJson.jsonEncode(keyValuePair);
                encodeBody = string.IsNullOrEmpty(encodeBody) ? string.Empty : encodeBody;
                string loginDictionaryValue = "{\"SingleRechargeData\":" + encodeBody + "}";
                previewReportDataList.Add(loginDictionaryValue);
            }
            else if (SDKInterface.Instance.Result.channelID == 2)
            {
                previewReportDataList = UtilityQQReportDataList();
                // The amount goes out with type code 44 and the time in seconds with type code 46.
                // The local variable names do not match what these entries carry.
                QQReportDataHasTable qqreportdataLoginTime = new QQReportDataHasTable(44, vChargeAmount);
                previewReportDataList.Add(qqreportdataLoginTime.DataReportStr);
                long vTime = GetCurrentTime() / 1000;
                QQReportDataHasTable qqreportdataRegisterChannel = new QQReportDataHasTable(46, vTime.ToString());
                previewReportDataList.Add(qqreportdataRegisterChannel.DataReportStr);
            }
            return GetBodyString(previewReportDataList);
        }
        private static string GetChargeAmountChangeBodyData(string vChargeAmount)
        {
            List<string> previewReportDataList = new List<string>();

            if (SDKInterface.Instance.Result.channelID == 1)
            {
                Dictionary<string, string> keyValuePair = UtilityWeChatReportDataList();
                keyValuePair["ChargeAmountChange"] = vChargeAmount.ToString();
                string encodeBody = MUJson.jsonEncode(keyValuePair);
                encodeBody = string.IsNullOrEmpty(encodeBody) ? string.Empty : encodeBody;
                string loginDictionaryValue = "{\"ChargeAmountData\":" + encodeBody + "}";
                previewReportDataList.Add(loginDictionaryValue);
            }
            else if (SDKInterface.Instance.Result.channelID == 2)
            {
                previewReportDataList = UtilityQQReportDataList();
                QQReportDataHasTable qqreportdata = new QQReportDataHasTable(43, vChargeAmount);
                previewReportDataList.Add(qqreportdata.DataReportStr);
            }
            return GetBodyString(previewReportDataList);
        }
        private static string GameTimeAmountBodyData(string vTimeAmount)
        {
            List<string> previewReportDataList = new List<string>();

            if (SDKInterface.Instance.Result.channelID == 1)
            {
                Dictionary<string, string> keyValuePair = UtilityWeChatReportDataList();
                keyValuePair["TotalTime"] = vTimeAmount;
                string encodeBody = MUJson.jsonEncode(keyValuePair);
                encodeBody = string.IsNullOrEmpty(encodeBody) ? string.Empty : encodeBody;
                string loginDictionaryValue = "{\"TotalTimeData\":" + encodeBody + "}";
                previewReportDataList.Add(loginDictionaryValue);
            }
            else if (SDKInterface.Instance.Result.channelID == 2)
            {
                previewReportDataList = UtilityQQReportDataList();
                // Sends the caller's string unchanged under type code 6000. The server callback
                // passes its time field here, and GameQuitTotalTime passes seconds from
                // GetCurrentTime.
                QQReportDataHasTable qqreportdata = new QQReportDataHasTable(6000, vTimeAmount);
                previewReportDataList.Add(qqreportdata.DataReportStr);
            }
            return GetBodyString(previewReportDataList);
        }
        private static string GetTotalTimeReportBodyData()
        {
            // The cast truncates toward zero, so a value of 95.8 is reported as "95". The same
            // number feeds both channels.
            long vTime = (long)Time.time;
            List<string> previewReportDataList = new List<string>();

            if (SDKInterface.Instance.Result.channelID == 1)
            {
                Dictionary<string, string> keyValuePair = UtilityWeChatReportDataList();
                keyValuePair["TotalTime"] = vTime.ToString();
                string encodeBody = MUJson.jsonEncode(keyValuePair);
                encodeBody = string.IsNullOrEmpty(encodeBody) ? string.Empty : encodeBody;
                string loginDictionaryValue = "{\"QuitTotalTimeData\":" + encodeBody + "}";
                previewReportDataList.Add(loginDictionaryValue);
            }
            else if (SDKInterface.Instance.Result.channelID == 2)
            {
                previewReportDataList = UtilityQQReportDataList();
                // Channel 2 sends quit time under type code 14, which differs from the 6000 used
                // by GameTimeAmountBodyData, although both carry time values.
                QQReportDataHasTable qqreportdata = new QQReportDataHasTable(14, vTime.ToString());
                previewReportDataList.Add(qqreportdata.DataReportStr);
            }
            return GetBodyString(previewReportDataList);
        }
        /// <summary>
        /// 上报数据拼接成一组传过去
        /// </summary>
        /// <param name="previewReportDataList"></param>
        /// <returns></returns>
        private static string GetBodyString(List<string> previewReportDataList)
        {
            // Joins the entries with commas inside square brackets and adds no escaping, so each
            // entry must already be valid JSON. For example, the entries {"a":1} and {"b":2}
            // become [{"a":1},{"b":2}], and a null or empty list becomes [].
            string body = string.Empty;
            StringBuilder bodyBuilder = new StringBuilder();
            bodyBuilder.Append("[");
            if (previewReportDataList != null && previewReportDataList.Count > 0)
            {
                for (int i = 0; i < previewReportDataList.Count; i++)
                {
                    if (i == previewReportDataList.Count - 1)
                        bodyBuilder.Append(previewReportDataList[i]);
                    else
                        bodyBuilder.Append(previewReportDataList[i]).Append(",");
                }
            }
            bodyBuilder.Append("]");
            body = bodyBuilder.ToString();
            return body;
        }
        private static string GetLevelChangeBodyData(string vLevelValue)
        {
            List<string> previewReportDataList = new List<string>();

            if (SDKInterface.Instance.Result.channelID == 1)
            {
                Dictionary<string, string> keyValuePair = UtilityWeChatReportDataList();
                keyValuePair["LevelChange"] = vLevelValue;
                string encodeBody = MUJson.jsonEncode(keyValuePair);
                encodeBody = string.IsNullOrEmpty(encodeBody) ? string.Empty : encodeBody;
                string loginDictionaryValue = "{\"LevelChangeData\":" + encodeBody + "}";
                previewReportDataList.Add(loginDictionaryValue);
            }
            else if (SDKInterface.Instance.Result.channelID == 2)
            {
                previewReportDataList = UtilityQQReportDataList();
                // Channel 2 reports level under type code 1 and channel 1 under the key
                // LevelChange inside LevelChangeData. The value is the level's decimal text.
                QQReportDataHasTable qqreportdata = new QQReportDataHasTable(1, vLevelValue);
                previewReportDataList.Add(qqreportdata.DataReportStr);
            }
            return GetBodyString(previewReportDataList);
        }
        private static string GetCombatPowerBodyData(string vCombatPower)
        {
            List<string> previewReportDataList = new List<string>();

            if (SDKInterface.Instance.Result.channelID == 1)
            {
                Dictionary<string, string> keyValuePair = UtilityWeChatReportDataList();
                keyValuePair["CombatPowerChange"] = vCombatPower;
                string encodeBody = MUJson.jsonEncode(keyValuePair);
                encodeBody = string.IsNullOrEmpty(encodeBody) ? string.Empty : encodeBody;
                string loginDictionaryValue = "{\"CombatPowerData\":" + encodeBody + "}";
                previewReportDataList.Add(loginDictionaryValue);
            }
            else if (SDKInterface.Instance.Result.channelID == 2)
            {
                previewReportDataList = UtilityQQReportDataList();
                // Combat power goes out under type code 1001 on channel 2. The value is the
                // decimal text of the int passed to CombatPowerChangeReport.
                QQReportDataHasTable qqreportdata = new QQReportDataHasTable(1001, vCombatPower);
                previewReportDataList.Add(qqreportdata.DataReportStr);
            }
            return GetBodyString(previewReportDataList);
        }
        private static string GetActiveValueBodyData(string vCombatPower)
        {
            List<string> previewReportDataList = new List<string>();

            if (SDKInterface.Instance.Result.channelID == 1)
            {
                Dictionary<string, string> keyValuePair = UtilityWeChatReportDataList();
                keyValuePair["ActiveValueChange"] = vCombatPower;
                string encodeBody = MUJson.jsonEncode(keyValuePair);
                encodeBody = string.IsNullOrEmpty(encodeBody) ? string.Empty : encodeBody;
                string loginDictionaryValue = "{\"ActiveValueData\":" + encodeBody + "}";
                previewReportDataList.Add(loginDictionaryValue);
            }
            else if (SDKInterface.Instance.Result.channelID == 2)
            {
                previewReportDataList = UtilityQQReportDataList();
                // Activity value uses type code 1002. The parameter name refers to combat power,
                // but it carries the activity value.
                QQReportDataHasTable qqreportdata = new QQReportDataHasTable(1002, vCombatPower);
                previewReportDataList.Add(qqreportdata.DataReportStr);
            }
            return GetBodyString(previewReportDataList);
        }
        #endregion

        #region 释放
        public static void ReleaseData()
        {
        }
        #endregion
        #region 扩展
        /// <summary>
        /// Encodes one channel-2 entry when constructed. Each entry has type, a fixed bcover of 1,
        /// the data string (null becomes empty) and a fixed expires of "0". Because the fields sit
        /// in a Hashtable, their order in the JSON follows Hashtable enumeration rather than
        /// insertion order.
        /// </summary>
        public class QQReportDataHasTable
        {
            public string DataReportStr = string.Empty;
            public QQReportDataHasTable(int vType, string vData)
            {
                Hashtable hashTable = new Hashtable();
                hashTable["type"] = vType;
                hashTable["bcover"] = 1;
                hashTable["data"] = string.IsNullOrEmpty(vData) ? string.Empty : vData;
                hashTable["expires"] = "0";
                string encodeBody = MUJson.jsonEncode(hashTable);
                DataReportStr = encodeBody;
            }
        }
        #endregion
        #region 时间
        /// <summary>
        /// Multiplying by 10000 converts milliseconds to DateTime ticks. Subtracting the ticks of
        /// the fixed reference DateTime and dividing by 10000 gives milliseconds elapsed since that
        /// reference. For example, a local time 5000 ms past the reference returns 5000.
        /// </summary>
        public static long GetCurrentTime()
        {
            DateTime time1970 = new DateTime(1970, 1, 1, 8, 0, 0);
            long date = TimeManager.GetCorrectLocalTime() * 10000 - time1970.Ticks;
            return date / 10000;
        }
        #endregion
    }
    #region ProtoBuf
    /// <summary> 充值信息 </summary>
    [ProtoContract]
    public class SCChargeInfo
    {
        /// <summary> int32 TotalRMB = 1 </summary>
        [ProtoMember(1)]
        public int TotalRMB = default(int);
    }
    #endregion
    #region 类封装
    public class MsdkDataReportResult
    {
        public int ret;
        public string msg;
    }
    #endregion
}
