namespace AldaRix.GameLogic
{
    /// <summary>
    /// Keys of role properties (DicProperty), the role's ExtProp keys.
    /// </summary>
    public enum EPropID
    {
        eSkillCDDecrease = ExtProp.SkillCDPercent
    }
}
