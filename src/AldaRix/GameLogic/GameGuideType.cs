namespace AldaRix.GameLogic
{
    /// <summary>
    /// Guide types (GameGuideVO.GuideType).
    /// </summary>
    public enum GameGuideType
    {
        OpenDialogBeforeFight
    }
}
