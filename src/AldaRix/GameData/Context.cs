using System;

namespace AldaRix.GameData
{
    /// <summary>
    /// Client-wide version and update state, shared with the hot-update assembly.
    /// </summary>
    public class Context
    {
        public static int CodeRevision;
        public static string MainExeVer;
        public static string ResSwfVer;
        public static bool DownloadAllComplete;
    }
}
