namespace AldaRix.GameLogic
{
    /// <summary>
    /// Messages to the top-left main UI about the PK mode.
    /// </summary>
    public enum WinMainLeftTopMsgType
    {
        PKMode
    }
}
