namespace AldaRix.GameLogic
{
    /// <summary>
    /// Skill kinds of a passive skill item.
    /// </summary>
    public enum ESkillType
    {
        EST_SKILL_ACTIVE,
        EST_EQUIPMENT
    }
}
