namespace AldaRix.GameLogic
{
    /// <summary>
    /// Types of passive skill config rows (their Type column).
    /// </summary>
    public enum PassiveSkillType
    {
        IncreaseMagicEvolution = 1,
        AoYiBaZhong
    }
}
