namespace AldaRix.GameLogic
{
    /// <summary>
    /// Whether a guild quiz answer is right.
    /// </summary>
    public enum ZhanMengDaTiAnswerType
    {
        RIGHT
    }
}
