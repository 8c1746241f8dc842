namespace AldaRix.GameLogic
{
    /// <summary>
    /// Result codes of the guild quiz answer.
    /// </summary>
    public enum ZhanMengDaTiAnswerError
    {
        SUCCESS
    }
}
