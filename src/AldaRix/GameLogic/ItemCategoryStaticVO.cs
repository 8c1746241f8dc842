namespace AldaRix.GameLogic
{
    /// <summary>
    /// Goods categories (GoodVO.Categoriy) that the goods tip shows in its own way.
    /// </summary>
    public class ItemCategoryStaticVO
    {
        public class CategoryType
        {
            public const int EQUIP_SHOW = (int)ItemCategories.ItemShow;
            public const int PET_SKILL_BOOK = 1112;
        }
    }
}
