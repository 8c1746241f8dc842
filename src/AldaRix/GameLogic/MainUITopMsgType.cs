namespace AldaRix.GameLogic
{
    /// <summary>
    /// Messages to the top-left main UI.
    /// </summary>
    public enum MainUITopMsgType
    {
        PlusPropMaxLifeV,
        SyncLevelText
    }
}
