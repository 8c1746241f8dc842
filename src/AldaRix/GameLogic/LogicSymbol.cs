namespace AldaRix.GameLogic
{
    /// <summary>
    /// How system-open conditions combine.
    /// </summary>
    public enum LogicSymbol
    {
        And,
        Or
    }
}
