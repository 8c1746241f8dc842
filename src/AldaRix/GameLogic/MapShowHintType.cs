namespace AldaRix.GameLogic
{
    /// <summary>
    /// Where a map hint is shown.
    /// </summary>
    public enum MapShowHintType
    {
        TopAndCenter = 0,
        SystemChat,
        SceneChat,
        CenterShow
    }
}
