namespace AldaRix.GameLogic
{
    /// <summary>
    /// Indexes of the under city copies.
    /// </summary>
    public enum ChangChongIndex
    {
        HongHuang
    }
}
