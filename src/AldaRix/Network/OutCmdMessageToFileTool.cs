using System;
using System.IO;
using System.Net.Sockets;

namespace AldaRix.Network
{
    /// <summary>
    /// Debug tool: while IsOpen, each command sent is written as a line to a log file under the
    /// persistent data path.
    /// </summary>
    public static class OutCmdMessageToFileTool
    {
        public static bool IsOpen = false;

        private static StreamWriter mWriter;

        public static void SendMessage(int cmdID, Socket socket)
        {
            if (!IsOpen)
            {
                return;
            }
            if (mWriter == null)
            {
                mWriter = new StreamWriter(Path.Combine(ZalbeRia.Application.persistentDataPath, "OutCmdMessage.txt"), true);
            }
            mWriter.WriteLine(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2} {3}", DateTime.Now, cmdID, (TCPGameServerCmds)cmdID, socket != null ? socket.LocalEndPoint : null));
            mWriter.Flush();
        }

        public static void Destroy()
        {
            if (mWriter != null)
            {
                mWriter.Close();
                mWriter = null;
            }
        }
    }
}
