namespace AldaRix.GameLogic
{
    /// <summary>
    /// GoodVO.Categoriy values that the goods tip treats apart. Gem, ZhuLingShiZhen and
    /// PetSkySealBook are the ItemCategories of the same items; PetEgg and PetGrowthStone are
    /// negative and match no category.
    /// </summary>
    public static class GoodsTypes
    {
        public const int Gem = (int)ItemCategories.ItemJewel;
        public const int ZhuLingShiZhen = (int)ItemCategories.WingZhuLing;
        public const int PetSkySealBook = (int)ItemCategories.PetSkillGoods;
        public const int PetEgg = -1;
        public const int PetGrowthStone = -2;
    }
}
