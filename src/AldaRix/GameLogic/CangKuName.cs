namespace AldaRix.GameLogic
{
    /// <summary>
    /// Target ids of the warehouse pages: the storage tabs of BagSystemConstDefine.
    /// </summary>
    public class CangKuName
    {
        public const int PAGE1 = BagSystemConstDefine.CANGKU_TAB_1;
        public const int PAGE2 = BagSystemConstDefine.CANGKU_TAB_2;
        public const int PAGE3 = BagSystemConstDefine.CANGKU_TAB_3;
        public const int PAGE4 = BagSystemConstDefine.CANGKU_TAB_4;
        public const int PAGE_COUNT = 4;
    }
}
