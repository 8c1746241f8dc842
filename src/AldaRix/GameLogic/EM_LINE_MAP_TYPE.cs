namespace AldaRix.GameLogic
{
    /// <summary>
    /// Line map types of a map setting.
    /// </summary>
    public enum EM_LINE_MAP_TYPE
    {
        ELMT_PUBLIC
    }
}
