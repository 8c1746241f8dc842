namespace AldaRix.GameLogic
{
    /// <summary>
    /// Result codes of the reply of the same name; SUCCESS is 0.
    /// </summary>
    public enum SC_CMD_BANGHUI_ROBBER_PAIHANG_DAMAGEINFO_ERRORCODE
    {
        SUCCESS
    }
}
