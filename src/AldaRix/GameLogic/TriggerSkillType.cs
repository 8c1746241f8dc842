namespace AldaRix.GameLogic
{
    /// <summary>
    /// Kinds of skill a trigger names.
    /// </summary>
    public enum TriggerSkillType
    {
        PassiveSkill,
        AciveSkill,
        BuffSkill
    }
}
