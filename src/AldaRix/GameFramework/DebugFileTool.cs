namespace AldaRix.GameFramework
{
    /// <summary>
    /// Debug switch: while IsOpen, the resource update reports are logged in detail.
    /// </summary>
    public static class DebugFileTool
    {
        public static bool IsOpen = false;
    }
}
