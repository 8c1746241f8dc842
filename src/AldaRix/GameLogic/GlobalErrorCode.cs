namespace AldaRix.GameLogic
{
    /// <summary>
    /// Result codes of server replies: OK is 0, errors differ from it.
    /// </summary>
    public enum GlobalErrorCode
    {
        FAIED = -1,
        OK = 0
    }
}
