namespace AldaRix.GameLogic
{
    /// <summary>
    /// Error results of a map change request that are not shown as a hint.
    /// </summary>
    public enum GotoMapRet
    {
        ERR_Transmit_State = 1,
        ERR_Transmit_Time,
        ERR_Transmit_DEAD,
        ERR_ROLE_UNDER_TERROR,
        ERR_TRANSMIT_COMBAT,
        ERR_ON_MONSTER_INVADE
    }
}
