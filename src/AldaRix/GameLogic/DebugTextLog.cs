namespace AldaRix.GameLogic
{
    /// <summary>
    /// 调试文本日志: writes its messages, joined, to the debug output.
    /// </summary>
    public static class DebugTextLog
    {
        public static void Log(params object[] messages)
        {
            ZalbeRia.Debug.Log(string.Concat(messages));
        }
    }
}
