namespace AldaRix.GameLogic
{
    /// <summary>
    /// 排行榜分类
    /// </summary>
    public enum PaiHangTypes
    {
        /// <summary>
        /// None is 0 and matches no board.
        /// </summary>
        None = 0,

        /// <summary>
        /// Board values are explicit and sparse, grouped roughly by hundreds, so keep each number
        /// fixed when adding boards.
        /// </summary>
        Combat_All = 110,                    // 全职业
Combat_JianShi = 120,              // 剑士排行榜
Combat_FaShi = 130,                // 法师排行榜
Combat_GongJianShou = 140,     // 弓箭手排名
Combat_MJS = 141,                 // 魔剑士活动排行
Combat_ZhaoHuan = 142,        // 召唤师排名
Combat_MHQS = 143,              // 魔幻骑士排名

KuaFuPlayerCombat = 150,        // GC跨服玩家战斗力排行        

        RoleLevel = 210,                 // 永恒王者

        YueLi = 310,                         // 越狱活动
        WanMoTa = 410,                 // 万魔塔
        Wing = 510,                         // 翅膀
        Mounts = 610,                     // 坐骑

        ShengQi = 710,                    // 圣器
        Equip_All = 810,               // 全部领域装备
        Equip_Weapon = 910,          // 武器
        Equip_ShouShi = 920,        // 手饰
        Equip_FangJu = 930,         // 防具

        Equip_BangHui = 1000,          // 军团排行榜
        ArenaRankingValue = 1001,      //NOTE 荣誉排行榜
        WolfSoulFort = 1002,           // 城堡战
        ZQWolfSoulFort = 1003,         // 组队城堡战

        PetCombat = 1100,           // 宠物战力排行榜
        Pet = 1200,                    // 宠物等级排行榜
        ZhanMeng_ZhanLi = 1300,     // 战盟战力排行
        LuoLanChengZhan = 1400,       // 洛兰城战
        BloodCastleScorePersion = 1402, // 血色城堡个人积分排行榜
        BloodCastleScoreBH = 1403,

        XianHuaRenQi = 1411,    //鲜花人气榜
        XianHuaZengLi = 1412,   //鲜花增礼榜
        PetSchoolCur = 1415,	//宠物修炼周榜
        PetSchoolAll = 1416, //宠物修炼总榜

        KuaFuHighZhanMengZhanLi = 1500, // 跨服战盟战力排行

        /// <summary>
        /// The cross-server class boards run from 1501 to 1506, one per class.
        /// </summary>
        Combat_JianShiKF = 1501,        //跨服剑士战力榜
        Combat_FaShiKF = 1502,	        //跨服法师战力榜
        Combat_GongJianShouKF = 1503,	//跨服弓箭手战力榜
        Combat_MJSKF = 1504,	        //跨服魔剑士战力榜
        Combat_ZHSSKF = 1505,           //跨服召唤师战力榜
        Combat_DreamKnightKF = 1506,    //跨服梦幻骑士战力榜

        KuaFuZhanMengZhanLi = 1600, // 跨服战盟战力排行
        HeartBeatRank = 1601, //心动值榜
        ShengDun = 1602,

        FashionMeiLi = 1700,    //时装魅力榜
        Battle5v5CurrentServer = 1712, //5v5本服排名
        Battle5v5KuaFuServer = 1713, //5v5跨服排名
        /// <summary>
        /// This member takes the previous value plus one, 1714, so it moves whenever a board is
        /// added after Battle5v5KuaFuServer.
        /// </summary>
        NewPaiHangMax,
        ZhanMeng_Day_Sorce,
        ZhanMeng_BaoShi_Sorce,
        ZhanMeng_ClanRace_Sorce,
        ZhanMeng_Dared_Boss_Sorce,
        ZhanMeng_EL_Sorce,
    }
}
