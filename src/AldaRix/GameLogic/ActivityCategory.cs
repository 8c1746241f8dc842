namespace AldaRix.GameLogic
{
    /// <summary>
    /// Activity categories.
    /// </summary>
    public enum ActivityCategory
    {
        Forecast
    }
}
