namespace AldaRix.GameLogic
{
    /// <summary>
    /// Ids under which Global.ShowErrorCodeHint looks up the hint of an error code.
    /// </summary>
    public enum STR_TIP_ENUM
    {
        TIP_CHAT_ITEM_TRANSLATE,
    }
}
