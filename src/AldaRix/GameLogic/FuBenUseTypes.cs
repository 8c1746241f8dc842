namespace AldaRix.GameLogic
{
    /// <summary>
    /// Kinds of copy a map belongs to.
    /// </summary>
    public enum FuBenUseTypes
    {
        None = 0,
        MultipPlayerFuBenAngleCity,
        Bloodcastle,
        UnderCity,
        JuQingFuBen
    }
}
