namespace AldaRix.GameLogic
{
    /// <summary>
    /// Weapon action types of a goods item.
    /// </summary>
    public enum EActionType
    {
        EAT_Single,
        EAT_Double
    }
}
