namespace AldaRix.GameLogic
{
    /// <summary>
    /// Award show ids.
    /// </summary>
    public enum AwardResValue
    {
        ResJianDing
    }
}
