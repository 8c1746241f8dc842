namespace AldaRix.GameFramework
{
    /// <summary>
    /// GoodVO.Categoriy values named by the tips code (ItemCategories).
    /// </summary>
    public static class GoodCategory
    {
        public const int OptionalPackageCategory = (int)ItemCategories.OptionalPackage;
    }
}
