namespace AldaRix.GameLogic
{
    /// <summary>
    /// Effect types of AoYi and passive skill config rows (their Type column).
    /// </summary>
    public enum EAoYiEffectType
    {
        eCDDecrease = 1,
        eMoveDistance,
        eReplaceSkill,
        eSkillRockerParam,
        eMoveSkillSpeed,
        eChangePassiveEffectIndex,
        eUseAllAoYi
    }
}
