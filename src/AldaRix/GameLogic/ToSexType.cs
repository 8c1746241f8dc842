namespace AldaRix.GameLogic
{
    /// <summary>
    /// Sexes a goods item is for.
    /// </summary>
    public enum ToSexType
    {
        eTST_DOUBLE
    }
}
