namespace AldaRix.GameLogic
{
    /// <summary>
    /// Kinds of server dialog box.
    /// </summary>
    public enum NotifyDialogBoxType
    {
        CUSTOM_TIME
    }
}
