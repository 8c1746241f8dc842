namespace AldaRix.GameLogic
{
    /// <summary>
    /// Model parts checked for download.
    /// </summary>
    public enum EModelType
    {
        Body
    }
}
