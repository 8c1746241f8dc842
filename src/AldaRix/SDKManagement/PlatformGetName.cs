/*
 * Checks a proposed role or alliance name against a name server over HTTP and returns the raw
 * reply text to a callback. A lazily created singleton owns at most one HttpTask and one pending
 * callback. Starting a new check stops the previous task, and Update must be called regularly to
 * drive the task until it reaches OnOpenIdRespond.
 */
using AldaRix.GameFramework;
using Server.Tools;
using System.Text;
using Game.AldaRix.Common;
using ZalbeRia;

namespace AldaRix.SDKManagement
{
    public class PlatformGetName
    {
        HttpTask mHttptask;
        /// <summary>
        /// Pending result callback, shared by both request kinds; a new request replaces it.
        /// </summary>
        System.Action<string> mCreateRoleName;

        public static PlatformGetName Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new PlatformGetName();
                }
                return mInstance;
            }
        }

        static PlatformGetName mInstance = null;

        /// <summary>
        /// Does nothing while no request is pending.
        /// </summary>
        public void Update()
        {
            if (mHttptask != null)
            {
                mHttptask.Update();
            }
        }


        /// <summary>
        /// Editor builds use a fixed development server; other builds read the URL from
        /// PlatformConfigs.
        /// </summary>
        public string GetCreateRoleRequestURL()
        {
            if (Application.isEditor)
            {
                return "http://203.0.113.49/nameserver/checkname.php";
            }
            else
            {
                return PlatformConfigs.GetCheckname;
            }
        }

        public string GetCreateBHRequestURL()
        {
            if (Application.isEditor)
            {
                return "http://203.0.113.49/nameserver/checkzhanmeng.php";
            }
            else
            {
                return PlatformConfigs.GetCheckZhanMeng;
            }
        }
        /// <summary>
        /// The sign is the MD5 of the name, the text "1" that matches typeId, and the key,
        /// concatenated in that order.
        /// </summary>
        public void GetCreateZhanMengName(string name, string url, System.Action<string> CallBack)
        {
            if (mHttptask != null)
            {
                mHttptask.Stop();
                mHttptask = null;
            }
            CRCGetName crc = new CRCGetName();
            byte[] bytes = Encoding.UTF8.GetBytes(name);
            crc.update(bytes);
            int checkSum = crc.getValue();

            mCreateRoleName = CallBack;
            var ht = new System.Collections.Hashtable();
            ht["roleName"] = name;
            ht["typeId"] = 1;
            ht["sign"] = Server.Tools.MD5Helper.get_md5_string(name + "1" + "SECRET_KEY_PLACEHOLDER");
            var reqJson = MUJson.jsonEncode(ht);

            Debug.LogError("tester | postText|" + reqJson, true);
            // The task is driven by Update and delivers its reply bytes to OnOpenIdRespond, which
            // treats null as failure.
            mHttptask = new HttpTask(url, reqJson, OnOpenIdRespond, 8000, 3);
        }

        /// <summary>
        /// Sends the name together with the CRC checksum of its UTF-8 bytes as decimal text. The
        /// callback later receives the server's reply, or an empty string on failure.
        /// </summary>
        public void GetCreateRoleName(string name, string url, System.Action<string> CallBack)
        {
            if (mHttptask != null)
            {
                mHttptask.Stop();
                mHttptask = null;
            }
            CRCGetName crc = new CRCGetName();
            byte[] bytes = Encoding.UTF8.GetBytes(name);
            crc.update(bytes);
            int checkSum = crc.getValue();

            mCreateRoleName = CallBack;
            var ht = new System.Collections.Hashtable();
            ht["roleName"] = name;
            ht["CrcName"] = checkSum.ToString();
            var reqJson = MUJson.jsonEncode(ht);

            Debug.LogError("tester | postText|" + reqJson, true);
            mHttptask = new HttpTask(url, reqJson, OnOpenIdRespond, 8000, 3);
        }

        /// <summary>
        /// Stops and drops the task first so that Update no longer drives it. On null bytes, the
        /// callback is detached before it runs and receives string.Empty; otherwise it receives the
        /// reply decoded as UTF-8.
        /// </summary>
        void OnOpenIdRespond(byte[] bytesData)
        {
            if (mHttptask != null)
            {
                mHttptask.Stop();
                mHttptask = null;
            }


            if (bytesData == null)
            {
                Debug.LogError("GopenId请求OpenId 失败", true);
                if (mCreateRoleName != null)
                {
                    var failCallBack = mCreateRoleName;
                    mCreateRoleName = null;
                    failCallBack(string.Empty);
                }
                return;
            }

            var resultContent = System.Text.Encoding.UTF8.GetString(bytesData);
            Debug.Log("OnOpenIdRespond | resultContent | " + resultContent, true);
            if (mCreateRoleName != null)
            {
                mCreateRoleName(resultContent);
                mCreateRoleName = null;
            }
        }
    }
}
