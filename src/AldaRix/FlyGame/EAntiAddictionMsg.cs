namespace AldaRix.FlyGame
{
    /// <summary>
    /// Message ids shown through AIHintView (S2CMonsterBattleTipsData.msgID).
    /// </summary>
    public enum EAntiAddictionMsg
    {
        AIRFIGHT_END,
    }
}
