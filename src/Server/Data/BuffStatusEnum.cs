/*
 * Lists buff and status kinds, most numbered implicitly, so inserting a member before an explicit
 * value shifts every implicit value that follows it.
 */
namespace Server.Data
{
    public enum BuffStatusEnum
    {
        None,
        WuDi,
        Fighting,
        JinYan,
        MianShang,
        JianSu,
        XuanYun,
        DingShen,
        SafeRegion,
        JiDao,
        JiTui,
        JiFei,
        BingDong,
        QianYin,
        QiShen,
        /// <summary>
        /// Set to 14, the same value as QiShen, so the two compare equal.
        /// </summary>
        MaxStateStatus = 14,
        MonsterSleep,
        BianShen,
        BingXiang,
        Enchantment = 20,
        Hidden,
        VipTrial,
        ImmunityHit,
        Blind,
        ImmunityCruel,
        NoBeAttack,
        GoldBossVip,
        /// <summary>
        /// The explicit 29 leaves 28 unused, and MinEffectBuff becomes 30.
        /// </summary>
        ChaoFeng = 29,
        MinEffectBuff,
        Sleep = 41,
        Fear,
        XuanYun2,
        PetChenMo,
        MaxEffectBuff = 59,
        PurpleName,
        YinShen = 62,
        Guarding,
        /// <summary>
        /// Other names for 冰冻 (BingDong) and 定身 (DingShen), used by the skill checks.
        /// </summary>
        BufStatus_Frozen = BingDong,
        BufStatus_BindMove = DingShen
    }
}
