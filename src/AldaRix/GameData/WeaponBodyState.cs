namespace AldaRix.GameData
{
    /// <summary>
    /// The two weapon slots of WeaponLoadData's part array: left hand (0) and right hand (1).
    /// </summary>
    public enum WeaponBodyState
    {
        Left,
        Right,
        Max
    }
}
