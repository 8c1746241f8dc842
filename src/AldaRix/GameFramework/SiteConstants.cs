namespace AldaRix.GameFramework
{
    /// <summary>
    /// GoodsData.Site of the inlaid gems (SaleGoodsConsts).
    /// </summary>
    public static class SiteConstants
    {
        public const int SITE_SOCKET = (int)SaleGoodsConsts.UsingBaoShiSite;
        public const int SITE_ELEMENT_GEM = (int)SaleGoodsConsts.UsingElementBaoShiSite;
    }
}
