namespace AldaRix.GameLogic
{
    /// <summary>
    /// Result codes of the reply of the same name; SUCCESS is 0.
    /// </summary>
    public enum SC_BANGHUI_ROBBER_BOSS_GET_AWARD_ERRORCODE
    {
        SUCCESS
    }
}
