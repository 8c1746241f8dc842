namespace AldaRix.GameFramework
{
    /// <summary>
    /// Marks in per-occupation lists: AllOccSel in place of an occupation id means every
    /// occupation.
    /// </summary>
    public enum TipBtnTtpes
    {
        AllOccSel = -1,
    }
}
