/*
 * Collects small enums for download status, flags, screen effects, loading bars, touch modes, face
 * kinds, results, list kinds, icons, titles and power changes. It also holds a static class of
 * hook delegates.
 */
using System;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// NotAsset is -1, below UnKnown, so a default value of 0 reads as UnKnown, not NotAsset.
    /// </summary>
    public enum FastFollowStatus
    {
        NotAsset = -1,
        UnKnown = 0,
        Pending = 1,
        Downloading = 2,
        Transferrring = 3,
        Completed = 4,
    }

    public enum FlyFlagShowState
    {
        None = 0,
        Init,
        FlyUp,
        FlyDown,
        HorseFlyDown,
    }

    public enum FullScreenEffectTypes
    {
        None = 0,
        BinSi,
        Win,
        Buff,
    }

    public enum LoadingBarType
    {
        Line = 0,
        Circle,
    }

    /// <summary>
    /// NoTouch = None gives both names the value 0.
    /// </summary>
    public enum MagicTouchType
    {
        None = 0,
        PointDirection,
        RoundNoDirection,
        RoundSelection,
        NoTouch = None,
    }

    public enum MoXiClueClickType
    {
        OpenLetter = 0,
        OpenBook,
        OpenTips,
    }

    /// <summary>
    /// None is -1, so the default 0 is Other, not None.
    /// </summary>
    public enum OtherFaceTypes
    {
        None = -1,
        Other = 0,
        Monster = 1,
        BOSS = 2,
        CAIJI = 3,
        Statue = 4,
    }

    public enum ResultType
    {
        JiangLi = 0,
        PaiMing,
    }

    public enum ServerListType
    {
        Task = 0,
        Server,
    }

    public enum ShowType
    {
        None = 0,
        ShowLocked,
        ShowAll,
    }

    /// <summary>
    /// Values are explicit and out of order; AiWan 217 falls between KuFuService 216 and SuperR
    /// 222.
    /// </summary>
    public enum TecentIcon
    {
        SlugSDK = 213,
        KuFuService = 216,
        SuperR = 222,
        AiWan = 217,
        XinYue = 218,
        FriendInvite = 219,
        FaceBook = 10001,
        twitter = 10002,
        mu = 10003,
    }

    public enum TitleStyle
    {
        Image = 1,
        Prefab,
        Text,
    }

    public enum ZMBossSate
    {
        None = 0,
        MySelf,
        ZhanMeng,
    }

    public enum ZhanLiType
    {
        UP = 0,
        Down,
        MaxType,
    }

    /// <summary>
    /// These public static fields are shared by all callers. Each is null until assigned, so
    /// invoking one unassigned throws NullReferenceException unless it is null-checked.
    /// </summary>
    public static class SmartMapItemExtend
    {
        public static Action<PELLAREX.CanvasPanel> OnConstruct;
        public static Action OnReset;
        public static Action OnClear;
        public static Action OnUpdateVisible;
        public static Action OnUpdateItem;
    }
}
