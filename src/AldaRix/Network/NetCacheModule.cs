using System.Collections.Generic;

namespace AldaRix.Network
{
    /// <summary>
    /// Keeps a request of a listed command from going out again while the same request still
    /// waits for the server's answer; any packet of that command from the server frees it.
    /// </summary>
    public class NetCacheModule
    {
        private static NetCacheModule mInstance = new NetCacheModule();

        public static NetCacheModule Instance
        {
            get { return mInstance; }
        }

        //需要等回应的命令
        public HashSet<int> CacheCmdIDs = new HashSet<int>();

        //已发送未回应的命令和数据
        private Dictionary<int, byte[]> mWaitingCmds = new Dictionary<int, byte[]>();

        public bool CanSendMessage(int cmdID, byte[] data)
        {
            if (!CacheCmdIDs.Contains(cmdID))
            {
                return true;
            }
            byte[] waiting;
            if (mWaitingCmds.TryGetValue(cmdID, out waiting) && SameData(waiting, data))
            {
                return false;
            }
            mWaitingCmds[cmdID] = data;
            return true;
        }

        public void HandleGameServerSocketEvents(int cmdID)
        {
            mWaitingCmds.Remove(cmdID);
        }

        private static bool SameData(byte[] a, byte[] b)
        {
            if (a == null || b == null)
            {
                return a == b;
            }
            if (a.Length != b.Length)
            {
                return false;
            }
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
