namespace AldaRix.GameLogic
{
    /// <summary>
    /// Special task types.
    /// </summary>
    public enum TaskSpecilTypes
    {
        TaskSpecilTypes_ReincarnaTask_PRESTIGE
    }
}
