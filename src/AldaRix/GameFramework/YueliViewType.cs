namespace AldaRix.GameFramework
{
    /// <summary>
    /// Animation index handed to YueLiEntranceView in its EntranceViewOpenParam.
    /// </summary>
    public static class YueliViewType
    {
        public const int YueliShow = 1;
    }
}
