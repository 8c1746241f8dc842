namespace AldaRix.GameLogic
{
    /// <summary>
    /// Attack kinds of SkillActionsVO.AttackType; from Invalid on a skill counts as a help skill.
    /// </summary>
    public enum SkillCalarType
    {
        Physics,
        Magic,
        Invalid,
    }
}
