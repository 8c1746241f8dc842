/*
 * Fetches the player's QQ VIP level with a signed HTTP POST and stores it in
 * MSDKHub.Instance.QQVIPLevel. GetData builds the query string and an MD5 signature, and starts
 * the request in the static mRequester. It then hands a completion check and onCallback to a
 * SimpleYieldCommand, and onCallback decodes the JSON reply into QQVIPLevelData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AldaRix.GameFramework;
using static AldaRix.GameLogic.UnifiedConfig;
using LitJson;
using Server.Tools;
using ZalbeRia;
using KeyValuePair = System.Collections.Generic.KeyValuePair<string, string>;

namespace AldaRix.SDKManagement
{
    public class QQVIPLevelRequester
    {
    /// <summary>
    /// Shape of the JSON reply, which LitJson fills by member name; ToString is used only for
    /// logging.
    /// </summary>
    public class QQVIPLevelData
    {
        public int level;
        public int score;
        public int ret;
        public string msg;
        public string seq;

        public override string ToString()
        {
            return level + " | " + score + " | " + ret + " | " + msg + " | " + seq;
        }
    }

    public static void GetData()
    {
        var platform = SDKInterface.Instance.Platform;
        // Non-QQ platforms get level 0 at once and send no request.
        if (platform != ESDKPlatform.QQ)
        {
            MSDKHub.Instance.QQVIPLevel = 0;
            return;
        }

        // MSDK plat id "1" maps to os 1 and "0" maps to os 2; any other value keeps 1.
        int os = 1;
        if (PlatSDKMgr.MSDKPlatId() == "1")
        {
            os = 1;
        }
        else if (PlatSDKMgr.MSDKPlatId() == "0")
        {
            os = 2;
        }

        // Integer division by 1000, so 12345 becomes 12.
        long ts = GameFramework.TimeManager.GetCorrectLocalTime() / 1000;

        string openApiHostSearch2 = SpecialPara.GetStringData("PlatFormVipLevelSearch2");
        string openApiHostSearch1 = SpecialPara.GetStringData("PlatFormVipLevelSearch1");

        string path =
            string.Format(
                "channelid={0}&conn={1}&gameid={2}&os={3}&seq={4}&source={5}&ts={6}&version={7}",
                SDKInterface.Instance.Result.channelID,
                "",
                "GAME_ID_PLACEHOLDER", os, "", "0", ts, "5.8.001.1300");

        var sortedParams = new Hashtable();
        sortedParams["openid"] = GameLoginManager.Contex.UserID;
        sortedParams["token"] = GameLoginManager.Contex.SDKToken;
        string postParams = MUJson.jsonEncode(sortedParams);
        // The signature covers the Search1 part, the query string, the JSON body and the key,
        // joined in that order. The URL is Search2 + Search1 + query with the lower-case MD5 hex
        // appended as sig, and the JSON body is posted.
        var signStr = openApiHostSearch1 + path + postParams + "APP_KEY_PLACEHOLDER";

        Debug.Log("QQVIPLevelRequester1 | ", true);

        var sig = "&sig=" + MD5Helper.get_md5_string(signStr).ToLower();
        var lastUrl = openApiHostSearch2 + openApiHostSearch1 + path + sig;

        Debug.Log("QQVIPLevelRequester2 | ", true);

        mRequester = DownloadOperation.CreatePostOperation(lastUrl, postParams, false);

        // The check is also true when mRequester is null, in which case onCallback returns at
        // once.
        new GameFramework.SimpleYieldCommand(() =>
            {
                return mRequester == null || mRequester.isDone;
            }, onCallback);
    }

    public static void onCallback()
    {
        Debug.Log("QQVIPLevelRequester onCallback" + (mRequester != null) ,true);
        if (mRequester == null)
            return;

        try
        {
            var bytes = mRequester.bytes;

            Debug.Log("获取QQ贵族特权等级 : " + mRequester.text + " | " + mRequester.bytes.Length + " | " + mRequester.error);

            string str = System.Text.Encoding.UTF8.GetString(mRequester.bytes);

            Debug.Log("QQVIPLevelRequester onCallback | " + str);

            // A parse failure throws into the catch, which only logs; a null result returns before
            // the level is set.
            QQVIPLevelData data = LitJson.JsonMapper.ToObject<QQVIPLevelData>(str);

            if(data == null)
            {
                Debug.Log("获取QQ贵族特权等级 : 失败 ");
                return;
            }
            Debug.Log("获取QQ贵族特权等级 : 成功 " + data.ToString());

            MSDKHub.Instance.QQVIPLevel = data.level;

            // The request is released and the slot emptied only after a reply has parsed.
            mRequester.Release();
            mRequester = null;
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
    }

    /// <summary>
    /// Single static request slot shared by GetData and onCallback; a second GetData overwrites it.
    /// </summary>
    public static DownloadOperation mRequester = null;
    }
}
