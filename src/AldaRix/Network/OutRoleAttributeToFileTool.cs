using System;
using System.IO;

namespace AldaRix.Network
{
    /// <summary>
    /// Debug tool: each role attribute line the GM tools build is written to a log file under the
    /// persistent data path.
    /// </summary>
    public static class OutRoleAttributeToFileTool
    {
        private static StreamWriter mWriter;

        public static void WriteMsgToFile(string msg)
        {
            if (mWriter == null)
            {
                mWriter = new StreamWriter(Path.Combine(ZalbeRia.Application.persistentDataPath, "OutRoleAttribute.txt"), true);
            }
            mWriter.WriteLine(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1}", DateTime.Now, msg));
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
