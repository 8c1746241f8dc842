namespace AldaRix.GameLogic
{
    /// <summary>
    /// Ids of the chat events raised for the hot-update views (int ids).
    /// </summary>
    public enum UIEventIDHotfix
    {
        SAVE_WORD,
        ChatMessageRefresh,
        ChatPrivateNewMessage,
        ChatGroupNewMessage,
        ChatMessageDelete
    }
}
