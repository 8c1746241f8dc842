namespace AldaRix.GameLogic
{
    /// <summary>
    /// Package types of the bag panel.
    /// </summary>
    public enum MyPackageType
    {
        CK_Type_BAG
    }
}
