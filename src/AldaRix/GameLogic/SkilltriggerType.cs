namespace AldaRix.GameLogic
{
    /// <summary>
    /// Skill trigger sources.
    /// </summary>
    public enum SkilltriggerType
    {
        EquipSkill
    }
}
