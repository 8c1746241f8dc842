using System.Collections.Generic;
using AldaRix.Network;
using ZalbeRia;

namespace AldaRix.GameFramework
{
    /// <summary>
    /// Round trip of the commands the server echoes (move 92, attack 120): the send time is kept
    /// per command and the time to its echo is logged when network logging is on.
    /// </summary>
    public static class TCPPing
    {
        private static Dictionary<int, int> mSendTimes = new Dictionary<int, int>();

        public static void RecordSendCmd(int cmdID)
        {
            mSendTimes[cmdID] = Time.milliseconds;
        }

        public static void RecordRecCmd(int cmdID)
        {
            int sendTime;
            if (mSendTimes.TryGetValue(cmdID, out sendTime))
            {
                mSendTimes.Remove(cmdID);
                if (TCPClient.ShowNetLog)
                    Debug.Log("TCPPing " + cmdID + " : " + (Time.milliseconds - sendTime) + " ms");
            }
        }
    }
}
