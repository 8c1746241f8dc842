namespace AldaRix.GameLogic
{
    /// <summary>
    /// Tabs of the equipment advance window.
    /// </summary>
    public enum AdvancePageTabIndex
    {
        Excellent = 0,
        NormalRefine,
        Inheritance
    }
}
