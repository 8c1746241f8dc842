namespace AldaRix.GameLogic
{
    /// <summary>
    /// The range of one axis of a LocalRange.
    /// </summary>
    public struct Range
    {
    }
}
