namespace AldaRix.GameLogic
{
    /// <summary>
    /// Packs a goods item is looked up in by db id.
    /// </summary>
    public enum PackType
    {
        Main
    }
}
