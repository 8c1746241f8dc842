namespace AldaRix.GameLogic
{
    /// <summary>
    /// Result codes of server replies.
    /// </summary>
    public enum TCPResultCode
    {
        RESULT_OK
    }
}
