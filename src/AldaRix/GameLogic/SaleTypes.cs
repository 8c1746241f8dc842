namespace AldaRix.GameLogic
{
    /// <summary>
    /// Bag sites of goods (GoodsData.Site). The main bag is site 0. The daily, reward and
    /// WuDouFenShen bags use the site ids that GoodsManager counts as bag goods (1017, 1021, 1019, 1028, 1027).
    /// </summary>
    public enum SaleTypes
    {
        Sale = 0,
        TargetSale,
        BaoShiBaoGuo,
        ElementGemBag,
        SaleForLingBao,
        MyRole,
        SaleForPortableBag,
        EquipmentBag,
        BagForMeiRiLingQu = 1017,
        BagForChengJieRiLiLi_Xiaofei = 1021,
        BagForZhanLiQiangHua = 1019,
        BagForChengJieMiDongShangCheng = 1028,
        BagForWuDouFenShen = 1027
    }
}
