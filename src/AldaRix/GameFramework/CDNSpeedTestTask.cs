/*
 * Picks the faster of two CDN URLs by pinging each URL's host three times and passing the URL with
 * the lower average to the supplied callback. The constructor strips each URL to its host and
 * starts six pings. Each ping callback calls OnPingReturn with index 0 or 1, which appends the
 * result to that URL's list in mPingTimes. When both lists hold three entries, the averages are
 * compared and the callback is invoked with the chosen URL, then cleared. A failed ping is
 * recorded as a fixed value, so an unreachable host still lets the test finish.
 */
using System;
using System.Collections.Generic;
using ZalbeRia;

namespace AldaRix.GameFramework
{
    /// <summary>
    /// 对多个CDN地址做测速检测，确定使用哪个地址下载资源
    /// </summary>
    public class CDNSpeedTestTask
    {
        private string mUrl1;
        private string mUrl2;
        private Action<string> mOnTaskFinish;
        // 第一个地址的 ping 列表，和地址两的 ping 列表
        private List<float>[] mPingTimes = new List<float>[] { new List<float>(3), new List<float>(3) };

        public CDNSpeedTestTask(string url1, string url2, Action<string> OnUrlSelected)
        {
            // 记录参数值
            mUrl1 = url1;
            mUrl2 = url2;
            mOnTaskFinish = OnUrlSelected;
            // 执行 Ping
            string srvAdd1 = GetAddress(url1);
            string srvAdd2 = GetAddress(url2);
            // Each lambda fixes the list index for its address, so the order in which results
            // arrive does not matter.
            Application.Ping(srvAdd1, (r) => { OnPingReturn(r, 0); }, 1f);
            Application.Ping(srvAdd1, (r) => { OnPingReturn(r, 0); }, 1f);
            Application.Ping(srvAdd1, (r) => { OnPingReturn(r, 0); }, 1f);
            Application.Ping(srvAdd2, (r) => { OnPingReturn(r, 1); }, 1f);
            Application.Ping(srvAdd2, (r) => { OnPingReturn(r, 1); }, 1f);
            Application.Ping(srvAdd2, (r) => { OnPingReturn(r, 1); }, 1f);
        }

        /// <summary>
        /// 获取CDN地址中的目标地址
        /// </summary>
        public string GetAddress(string url)
        {
            // 去掉 http://
            int pos = url.IndexOf("://");
            if (pos >= 0)
            {
                url = url.Substring(pos + 3);
            }
            // 去掉路径
            pos = url.IndexOf('/');
            if (pos >= 0)
            {
                url = url.Substring(0, pos);
            }
            return url;
        }

        /// <summary>
        /// Ping完成回调
        /// </summary>
        public void OnPingReturn(PingResult result, int addrIndex)
        {
            if (result.status == PingStatus.Success)
                mPingTimes[addrIndex].Add(result.time);
            else
                mPingTimes[addrIndex].Add(1.1f);
            // 计算平均 Ping 值
            if (mPingTimes[0].Count == 3 && mPingTimes[1].Count == 3)
            {
                float pingTime1 = (mPingTimes[0][0] + mPingTimes[0][1] + mPingTimes[0][2]) / 3f;
                float pingTime2 = (mPingTimes[1][0] + mPingTimes[1][1] + mPingTimes[1][2]) / 3f;
                ZalbeRia.Debug.Log($"Ping Task Finish : {pingTime1} for {mUrl1}, {pingTime2} for {mUrl2}");
                // Ties go to mUrl1. Example: 0.2, 0.3 and a failed 1.1 average about 0.533, which
                // loses to three pings of 0.4, so mUrl2 is chosen.
                mOnTaskFinish(pingTime1 <= pingTime2 ? mUrl1 : mUrl2);
                mOnTaskFinish = null;
            }
        }
    }
}
