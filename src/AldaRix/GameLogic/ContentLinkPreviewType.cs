namespace AldaRix.GameLogic
{
    /// <summary>
    /// What a content link previews.
    /// </summary>
    public enum ContentLinkPreviewType
    {
        Fashion
    }
}
