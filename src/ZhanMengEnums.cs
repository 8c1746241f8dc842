/// <summary>
/// ZhanMeng-related enums. ZMQuanXian members up to JiJie are single bits from 1 to 512, so they
/// can be OR-ed into one combined mask.
/// </summary>
public enum ZMQuanXian
{
    RenMing = 1,
    ShenQing = 2,
    TiRen = 4,
    XuanYan = 8,
    ZhiWu = 16,
    HuoYue = 32,
    QiZhi = 64,
    XiuJia = 128,
    ShengJi = 256,
    JiJie = 512,
    Max = 513,
    /// <summary>
    /// PaiMai (514) and ZhaoJi (515) are not single bits; 514 sets the 512 and 2 bits.
    /// </summary>
    PaiMai = 514,
    ZhaoJi = 515,
}

public enum ZhanLiType
{
    UP = 0,
    Down = 1,
    MaxType = 2,
}

public enum ZhanMengOpenID
{
    KaoHuo = 0,
    DaTi = 1,
    ChuanGong = 2,
    RiChang = 3,
    LingTuZhan = 4,
    FenHong = 5,
    ShengYan = 6,
    ZhanChang = 7,
    ChengZhan = 8,
    XuanZhan = 9,
    JieMeng = 10,
    ShengShou = 11,
    YongBing = 12,
}

public enum ZhanMengTab
{
    FuLi = 1,
    HuoDong = 2,
    GroupHuoDong = 3,
}

public enum ZhiWuType
{
    MengZhu = 1,
    FuMengZhu = 2,
    NeiZhengGuan = 3,
    DaGuanJia = 4,
    NvShen = 5,
    WaiJiaoGuan = 6,
    JingYing = 7,
    ChengYuan = 8,
    XiuJia = 9,
    ShiXi = 10,
}
