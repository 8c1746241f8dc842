/*
 * Holds enums and an interface for item tip screens: function codes, tip button kinds, advancement
 * tabs and types, quick-buy reasons, display place and slot state. The interface exposes an item's
 * data and whether it can be sold.
 */
namespace AldaRix.GameLogic
{
    /// <summary>
    /// Values are explicit and not contiguous: 18, 40 and 43 to 51 have no member, so casting such
    /// an int gives an unnamed value.
    /// </summary>
    public enum GoodsTipFunctionType
    {
        ChaiFei = 1,
        ShiYong = 2,
        ChuShou = 3,
        FangRu = 4,
        HeCheng = 5,
        QiangHua = 6,
        XiangQian = 7,
        ZhuJia = 8,
        XiDian = 9,
        WingDuiHuan = 10,
        XingHunLvUp = 11,
        XingHunXiLian = 12,
        Training = 13,
        OpenView = 14,
        Load = 15,
        CommintGood = 16,
        Read = 17,
        ProduceView = 19,
        UnLockAction = 20,
        TreasureMapAgency = 21,
        TradeBankJishou = 22,
        JDCardOpen = 23,
        ZhuLing = 24,
        ZuoQiCard = 25,
        JMSDuiHuan = 26,
        ArchangelFragmentExchange = 27,
        ArchangelStar = 28,
        OpenViewAndShiYong = 29,
        PetPreview = 30,
        CastUse = 31,
        GetWay = 32,
        CastUseKey = 33,
        CommitAll = 34,
        RongYaoCard = 35,
        Escort = 36,
        EquipAdvanceChange = 37,
        Decomposition = 38,
        FashionSell = 39,
        ZuoQiJueXing = 41,
        FindToNPC = 42,
        GemStar = 52,
        OpenUniqueSkillView = 53,
        BreakDownUniqueSkill = 54,
    }

    public interface IGoodTipSender
    {
        Server.Data.GoodsData GoodData { get; }
        bool GoodCanSell { get; }
    }

    /// <summary>
    /// Members count up from 0, so All is 22 and comes after every other button kind.
    /// </summary>
    public enum TipBtnTypes
    {
        JuanXian = 0,
        Use,
        XieXia,
        ChaiFen,
        ZhanShi,
        ShangJia,
        QiangHua,
        XiangQian,
        ZhaiChu,
        JingLian,
        ZhuiJia,
        FangRu,
        Quhui,
        EquipRefine,
        EquipGradeUp,
        HeCheng,
        JingTong,
        DuiBi,
        JiangDing,
        Collecting,
        ArchangeUpgradeStar,
        ElementGem,
        All,
    }

    public enum JinJieTabTypeEnum
    {
        normal = 0,
        zhuoYue,
        daTianShi,
    }

    /// <summary>
    /// None = none resets the counter to 0, so equip becomes 1, EquipRefine 2 and EquipGradeUp 3.
    /// These share values with EquipRefineAndGradeUp, EquipRefineCantGradeUp and daTianShi, so a
    /// stored int of 1 to 3 cannot tell the two names apart.
    /// </summary>
    public enum JinJieType
    {
        none = 0,
        EquipRefineAndGradeUp,
        EquipRefineCantGradeUp,
        daTianShi,
        None = none,
        equip,
        EquipRefine,
        EquipGradeUp,
        shengShi,
    }

    public enum QuickTradeBuyType
    {
        ShengQiLevelUp = 1,
        EquipStarUp,
        EquipAdvance,
        CoinExpend,
        DiamondExpend,
    }

    public enum ShowXHType
    {
        Equiped = 0,
        InBag,
    }

    public enum SlotType
    {
        Normal = 0,
        Empty,
        Locked,
    }
}
