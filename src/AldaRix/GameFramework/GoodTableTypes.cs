namespace AldaRix.GameFramework
{
    /// <summary>
    /// Goods kinds the produce bag lists, passed to it as a number list.
    /// </summary>
    public enum GoodTableTypes
    {
        Component = 1,
    }
}
