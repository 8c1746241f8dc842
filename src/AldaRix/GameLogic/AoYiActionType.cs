namespace AldaRix.GameLogic
{
    /// <summary>
    /// Effect types of an aoyi (AoYiActionsVO.Type).
    /// </summary>
    public enum AoYiActionType
    {
        CHANGE_OUTFIT
    }
}
