namespace AldaRix.GameLogic
{
    /// <summary>
    /// Error codes of a broken game connection.
    /// </summary>
    public enum SocketErrors
    {
        NetError,
        ConnectionClosed
    }
}
