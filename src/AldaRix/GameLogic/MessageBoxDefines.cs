/*
 * Defines enums for message boxes and hint popups: toggle outcomes, hint kinds, icon kinds, box
 * kinds, tip data formats, notice levels, no-hint keys and toggle box buttons. Most start at None
 * = 0, so a default-initialized field reads as None.
 */
namespace AldaRix.GameLogic
{
    public enum HintMessageToggleEvent
    {
        None = 0,
        NoShow,
        AutoAgree,
    }

    public enum HintMessageType
    {
        None = 0,
        WasTeamInvited,
        WasTeamFollow,
        ApplyAddToTeam,
    }

    public enum MessageBoxIconInfoType
    {
        None = 0,
        Money,
        Item,
    }

    public enum MessageBoxType
    {
        None = 0,
        ZhuanRangDuiZhang,
        ShenQingDuiZhang,
        NetWork,
        CheckName,
        KalimaAssist,
        TeamConfig,
        LoadingErrorDialog,
    }

    public enum MsgTipDataType
    {
        Text = 0,
        ImageText,
    }

    /// <summary>
    /// Starts at 1, so Normal is 1, Importent 2, Force 3 and Max 4; a zero NoticeType has no name.
    /// </summary>
    public enum NoticeType
    {
        Normal = 1,
        Importent,
        Force,
        Max,
    }

    /// <summary>
    /// Values form three explicit blocks: 0 to 13, 100 to 108 and 200 to 205. A new member given a
    /// number already in use would alias that member.
    /// </summary>
    public enum ToayNoHintType
    {
        EquipJinJieJianDing = 0,
        EquipJinJieDestroy = 1,
        JewelLevelUpHasSpecial = 2,
        RemoveJewel = 3,
        GoodCastUse = 4,
        JunTuanPKMode = 5,
        EquipAdvanceIdentify = 6,
        ZhuiJiaBuyConfirm = 7,
        LingYuDuiHuan = 8,
        GoldCastleDoubleAward = 9,
        ZiYuanZhaoHuiCost = 10,
        ZMSkillRedDot = 11,
        QianNengLevelUp = 12,
        LingYuFenJie = 13,
        BuyRelifeStone = 100,
        YueKa = 101,
        XiLianSuitID = 102,
        LingYuShengJi = 103,
        ZhuLingShengJi = 104,
        WingJinjie = 105,
        WingJinjie_GoldDiamond = 106,
        FairyPaiQian = 107,
        FairyHeart = 108,
        Expand_200 = 200,
        Expand_201 = 201,
        Expand_202 = 202,
        Expand_203 = 203,
        Expand_204 = 204,
        Expand_205 = 205,
    }

    public enum ToggleMessageBoxBtnEventType
    {
        None = 0,
        Agree,
        Refuse,
    }

    public enum ToggleMessageBoxToggleEvent
    {
        None = 0,
        NoShow,
        AutoRunAction,
    }

    public enum ToggleMessageBoxType
    {
        None = 0,
        WasTeamFight,
        WasAddToTeam,
    }
}
