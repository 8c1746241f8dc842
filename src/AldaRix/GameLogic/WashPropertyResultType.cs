namespace AldaRix.GameLogic
{
    /// <summary>
    /// What to do with a star-soul wash result.
    /// </summary>
    public enum WashPropertyResultType
    {
        Save,
        Cancel
    }
}
