namespace AldaRix.GameLogic
{
    /// <summary>
    /// Ids of the chat events raised for the hot-update views (int ids), counted on after
    /// ModuleEventID.
    /// </summary>
    public enum UIEventIDHotfix
    {
        SAVE_WORD = ModuleEventID.AutomaticPurchaseResult + 1,
        ChatMessageRefresh,
        ChatPrivateNewMessage,
        ChatGroupNewMessage,
        ChatMessageDelete
    }
}
