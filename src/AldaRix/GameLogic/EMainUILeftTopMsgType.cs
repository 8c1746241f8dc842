namespace AldaRix.GameLogic
{
    /// <summary>
    /// Messages to the top-left main UI about life and mana.
    /// </summary>
    public enum EMainUILeftTopMsgType
    {
        LifeChange,
        ManaChange
    }
}
