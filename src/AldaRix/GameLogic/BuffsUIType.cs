namespace AldaRix.GameLogic
{
    /// <summary>
    /// How a buff shows in the buff UI.
    /// </summary>
    public enum BuffsUIType
    {
        Progress
    }
}
