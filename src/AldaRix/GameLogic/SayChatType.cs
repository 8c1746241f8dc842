namespace AldaRix.GameLogic
{
    /// <summary>
    /// Chat channels a role speaks in.
    /// </summary>
    public enum SayChatType
    {
        SayChatMap = 1,     // ENUM_ChatChannel.Map
    }
}
