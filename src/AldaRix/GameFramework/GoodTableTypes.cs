namespace AldaRix.GameFramework
{
    /// <summary>
    /// Goods kinds the produce bag lists, passed to it as a number list. The number is not known.
    /// </summary>
    public enum GoodTableTypes
    {
        Component = 1,
    }
}
