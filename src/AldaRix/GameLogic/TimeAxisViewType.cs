namespace AldaRix.GameLogic
{
    /// <summary>
    /// Time axis views of an era.
    /// </summary>
    public enum TimeAxisViewType
    {
        TIME_AXIS_1
    }
}
