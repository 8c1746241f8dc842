namespace AldaRix.GameLogic
{
    /// <summary>
    /// Whether a map is entered for the first time.
    /// </summary>
    public enum EnterFirstMapCode
    {
        IsNo,
        IsYes
    }
}
