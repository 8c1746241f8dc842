namespace AldaRix.GameLogic
{
    /// <summary>
    /// Result codes of the reply of the same name; SUCCESS is 0.
    /// </summary>
    public enum SC_BANGHUI_ROBBER_ENTER_FUBEN_ERRORCODE
    {
        SUCCESS
    }
}
