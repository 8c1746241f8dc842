/*
 * Logging contract with three severity levels that take any number of objects, plus exception and
 * stack-message entries.
 */
namespace ClientTools.Log
{
    /// <summary>
    /// 调试文本日志
    /// </summary>
    public interface IDebugTextLog
    {
        void Log(params object[] messages);
        void LogWarning(params object[] messages);
        void LogError(params object[] messages);
        void LogException(System.Exception exception);
        void LogStackMsg(string message);
    }
}
