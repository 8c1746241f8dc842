namespace AldaRix.GameLogic
{
    /// <summary>
    /// Keys of the extended component properties (DicProperty), the role's ExtProp keys.
    /// </summary>
    public enum ExtComponentProps
    {
        EX_PROP_HP = ExtProp.MaxLifeV,
        EX_PROP_ATTACK_SPEED = ExtProp.AttackSpeed
    }
}
