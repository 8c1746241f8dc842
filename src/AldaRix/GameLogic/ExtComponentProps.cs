namespace AldaRix.GameLogic
{
    /// <summary>
    /// Keys of the extended component properties (DicProperty).
    /// </summary>
    public enum ExtComponentProps
    {
        EX_PROP_HP = 1,
        EX_PROP_ATTACK_SPEED
    }
}
