namespace AldaRix.GameLogic
{
    /// <summary>
    /// Copy types.
    /// </summary>
    public enum FuBenType
    {
        FuBenType_Single
    }
}
