namespace AldaRix.GameLogic
{
    /// <summary>
    /// Hint string ids.
    /// </summary>
    public enum StringIndexs
    {
        STR_CHANGEACTION_FAIL
    }
}
