namespace AldaRix.GameLogic
{
    /// <summary>
    /// Bag type ids: the main bag, and the four storage tabs, which are consecutive.
    /// </summary>
    public class BagSystemConstDefine
    {
        public const int BAG_DEFAULT_TAB = 0;
        public const int CANGKU_TAB_1 = 1000;
        public const int CANGKU_TAB_2 = 1001;
        public const int CANGKU_TAB_3 = 1002;
        public const int CANGKU_TAB_4 = 1003;
    }
}
