/*
 * Writes log text to the engine debug log and, when enabled, to Log.txt under the persistent data
 * path. Init must run first. It turns file logging on only when Log.txt already exists and then
 * deletes that file, so each run starts a fresh file that Info recreates by appending.
 */
using System.IO;
using System.Diagnostics;
using ZalbeRia;


namespace Game.SDK.TMDownload
{
    public class DLog
    {
        public static string logPath;
        public static bool isLog = false;
        
        public static void Init()
        {
            logPath = Application.persistentDataPath + @"\Log.txt";
            if (File.Exists(logPath))
            {
                isLog = true;
                File.Delete(logPath);
            }
        }

        public static void Info(string info)
        {
            if(isLog)
            {
                File.AppendAllText(logPath, info);
            }

            ZalbeRia.Debug.Log(info, false, false);
        }

        public static void LogException(System.Exception ex)
        {
            string stackTrace = GetStackTraceString(ex);
            Info(stackTrace);
        }

        public static string GetStackTraceString(object message)
        {
            StackTrace trace = null;
            if (message is System.Exception)
            {
                trace = new StackTrace(message as System.Exception, true);
            }
            else
            {
                trace = new StackTrace(true);
            }

            // A null message gives "Null"; otherwise the message text is followed by a trace that
            // includes file and line details.
            return message != null ? message.ToString() + trace.ToString() : "Null";
        }
    }
}
