namespace AldaRix.GameLogic
{
    /// <summary>
    /// Keys of role properties (DicProperty).
    /// </summary>
    public enum EPropID
    {
        eSkillCDDecrease = 1
    }
}
