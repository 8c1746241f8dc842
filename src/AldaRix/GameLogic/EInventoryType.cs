namespace AldaRix.GameLogic
{
    /// <summary>
    /// Goods categories of worn items as compared with GoodVO.Categoriy: MainWeapon to RingB bound
    /// the equipment range (0 to 0x20, as GoodsManager counts it); Stone lies after it.
    /// </summary>
    public static class EInventoryType
    {
        public const int EEquipType_MainWeapon = 0;
        public const int EEquipType_RingB = 0x20;
        public const int EEquipType_Stone = 0x21;
    }
}
