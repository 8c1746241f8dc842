namespace AldaRix.GameLogic
{
    /// <summary>
    /// Map loading states, as LoadingMapModule.MapLoadState holds them once a load has ended; 0 is
    /// a load still running.
    /// </summary>
    public enum StateLoading
    {
        EN_STATE_COMPLETE = 1,
        EN_STATE_ERROR = -1
    }
}
