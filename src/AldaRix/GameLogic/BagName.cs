namespace AldaRix.GameLogic
{
    /// <summary>
    /// Target id of the backpack (the main bag).
    /// </summary>
    public class BagName
    {
        public const int BAG = BagSystemConstDefine.BAG_DEFAULT_TAB;
    }
}
