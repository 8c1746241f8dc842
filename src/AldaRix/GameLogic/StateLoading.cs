namespace AldaRix.GameLogic
{
    /// <summary>
    /// Map loading states.
    /// </summary>
    public enum StateLoading
    {
        EN_STATE_COMPLETE,
        EN_STATE_ERROR
    }
}
