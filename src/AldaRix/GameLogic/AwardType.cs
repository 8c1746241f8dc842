namespace AldaRix.GameLogic
{
    /// <summary>
    /// Keys of the money awards of a blood castle result.
    /// </summary>
    public enum AwardType
    {
        BloodCastleDamage,
        BloodCastleKill
    }
}
