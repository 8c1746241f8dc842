namespace AldaRix.GameLogic
{
    /// <summary>
    /// Auto fight modes.
    /// </summary>
    public enum AutoFightTypes
    {
        AUTOFIGHT_NORMAL = 0,
        AUTOFIGHT_IVENT,
        AUTOFIGHT_SHELTER,
        AUTOFIGHT_PEACE
    }
}
