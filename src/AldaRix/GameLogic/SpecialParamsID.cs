namespace AldaRix.GameLogic
{
    /// <summary>
    /// Key names used to look up special tuning values; they must match the keys in the data table
    /// exactly, including case.
    /// </summary>
    public static class SpecialParamsID
    {
        /// <summary>
        ///  自动寻路到npc 切换镜头间隔
        /// </summary>
        public static readonly string NPCTalkSwitchTime = "cameratime";

        /// <summary>
        /// 自动寻路到npc 寻路完成朝向npc的角度
        /// </summary>
        public static readonly string InteractHorizontalAngle = "InteractHorizontalAngle";

        /// <summary>
        /// 转向目标的速度
        /// </summary>
        public static readonly string NPCTalkRotateSpeed = "npcrollspeed";

        /// <summary>
        /// 相机离地高度
        /// </summary>
        public static readonly string NPCTalkCamHeight = "npctalkingcamerapos";

        /// <summary>
        ///  npc版聊满足传送条件花费时间，单位秒
        /// </summary>
        public static readonly string NPCTouchClickThreshold = "npctalkingtouchtime";

        /// <summary>
        ///  任务完成的声音
        /// </summary>
        public static readonly string TaskFinishSound = "missionsound";

        /// <summary>
        ///  升级的声音
        /// </summary>
        public static readonly string LevelUpSound = "lvupsound";

        /// <summary>
        /// invalid
        /// </summary>
        public static readonly string RelifeFree = "revivefreetime";

        /// <summary>
        /// 玩家死亡后，自动复活并挂机的倒计时（单位：秒）
        /// </summary>
        public static readonly string AutoFightRecoverTime = "autobattletime";

        /// <summary>
        /// 游泳速度x，移动的距离
        /// </summary>
        public static readonly string SwimSpeedX = "swimspeedx";

        /// <summary>
        /// 游泳速度y，移动的距离
        /// </summary>
        public static readonly string SwimSpeedY = "swimspeedy";

        /// <summary>
        /// 砍树距离的1/2
        /// </summary>
        public static readonly string CuttingDownHalfRadio = "fellingbtndistance";

        /// <summary>
        /// 砍树寻路有条件完成的距离
        /// </summary>
        public static readonly string CuttingDownFindPathDistance = "fellingtreedistance";

        /// <summary>
        /// 砍树出生时间
        /// </summary>
        public static readonly string CuttingDownBornTime = "growingtime";

        /// <summary>
        /// 快速放入道具的时间
        /// </summary>
        public static readonly string QuickUseTime = "fastwearcount";

        /// <summary>
        /// invalid
        /// </summary>
        public static readonly string NameTaskId = "benamemissionid";

        /// <summary>
        /// invalid
        /// </summary>
        public static readonly string NameTaskTitle = "unnamingshow";

        /// <summary>
        /// 经验显示最大值
        /// </summary>
        public static readonly string EXPMaxShow = "EXPMaxShow";

        /// <summary>
        /// 单次领取的经验大小
        /// </summary>
        public static readonly string EXPOneTime = "EXPOneTime";

        /// <summary>
        /// 经验最大保存值
        /// </summary>
        public static readonly string EXPMaxSave = "EXPMaxSave";
        
        /// <summary>
        /// 在线奖励最大天数
        /// </summary>
        public static readonly string SingleFuBenAllCount = "challenge";

        /// <summary>
        /// 刷怪点任务的出现物品
        /// </summary>
        public static readonly string RefreshPointItem = "RefreshPointItem";

        /// <summary>
        /// 生命值的可见范围,单位米
        /// </summary>
        public static readonly string LifeValueSeenDistance = "LifeValueSeenDistance";

        #region 打坐相关配置

        /// <summary>
        /// 打坐持续的时间（秒）
        /// </summary>
        public static readonly string TrainingLimittime = "Limittime";

        /// <summary>
        /// 公共CD时间（秒）
        /// </summary>
        public static readonly string TrainingAccumtime = "Accumtime";

        /// <summary>
        /// 奖励倍数
        /// </summary>
        public static readonly string TrainingTimes = "times";

        #endregion

        /// <summary>
        /// 升星自动升级CD(单位 秒)
        /// </summary>
        public static readonly string StarAutoLvlupCD = "StarAutoLvlupCD";

        /// <summary>
        /// Boss活动上活动的范围半径
        /// </summary>
        public static readonly string BossAreaRadius = "BossAreaRadius";

        /// <summary>
        /// BOSS死亡的死尸停留时间（秒）
        /// </summary>
        public static readonly string BossDeadTime = "BossDeadTime";

        /// <summary>
        /// 选择角色首充职业
        /// </summary>
        public static readonly string CreateRoleFirstJob = "CreateRoleFirstJob";

        /// <summary>
        /// 世界 频道标签
        /// </summary>
        public static readonly string ChatLableShijie = "ChatLableShijie";

        /// <summary>
        /// 场景 频道标签
        /// </summary>
        public static readonly string ChatLableChangjing = "ChatLableChangjing";

        /// <summary>
        /// 系统 频道标签
        /// </summary>
        public static readonly string ChatLableXitong = "ChatLableXitong";

        /// <summary>
        /// 战盟 频道标签
        /// </summary>
        public static readonly string ChatLableZhanmeng = "ChatLableZhanmeng";

        /// <summary>
        /// 队伍 频道标签
        /// </summary>
        public static readonly string ChatLableDuiwu = "ChatLableDuiwu";

        /// <summary>
        /// 预留1 频道标签
        /// </summary>
        public static readonly string ChatLableYuliu1 = "ChatLableYuliu1";

        /// <summary>
        /// 预留2 频道标签
        /// </summary>
        public static readonly string ChatLableYuliu2 = "ChatLableYuliu2";

        /// <summary>
        /// 系统 频道Icon
        /// </summary>
        public static readonly string ChatIconXitong = "ChatIconXitong";

        /// <summary>
        /// 喊话 频道Icon
        /// </summary>
        public static readonly string ChatIconZhengzhao = "ChatIconZhengZhao";

        /// <summary>
        /// 系统的人名字
        /// </summary>
        public static readonly string ChatNameXitong = "ChatNameXitong";

        /// <summary>
        /// 装备未穿戴提示CD（秒）
        /// </summary>
        public static readonly string EquipUnUseMessageCD = "EquipUnUseMessageCD";

        /// <summary>
        /// 解锁声望等级
        /// </summary>
        public static readonly string PrestigeLevel = "PrestigeLv";

        /// <summary>
        /// 担保单完成所需功勋
        /// </summary>
        public static readonly string Complete = "Complete";

        /// <summary>
        /// 好友系统中的最大好友数量
        /// </summary>
        public static readonly string MaxFriendsNum = "MaxFriendsNum";

        /// <summary>
        /// 世界地图移动速度下限
        /// </summary>
        public static readonly string WorldMap_MinSpeed = "WorldMap_MinSpeed";

        /// <summary>
        /// 世界地图移动速度上限
        /// </summary>
        public static readonly string WorldMap_MaxSpeed = "WorldMap_MaxSpeed";

        /// <summary>
        /// 世界频道 标签
        /// </summary>
        public static readonly string ChatTitleShijie = "ChatTitleShijie";

        /// <summary>
        /// 场景频道 标签
        /// </summary>
        public static readonly string ChatTitleChangjing = "ChatTitleChangjing";

        /// <summary>
        /// 系统频道 标签
        /// </summary>
        public static readonly string ChatTitleXitong = "ChatTitleXitong";

        /// <summary>
        /// 喊话频道 标签
        /// </summary>
        public static readonly string ChatTitleZhengZhao = "ChatTitleZhengZhao";

        /// <summary>
        /// 世界频道 标签色
        /// </summary>
        public static readonly string ChatColorShijie = "ChatColorShijie";

        /// <summary>
        /// 场景频道 标签色
        /// </summary>
        public static readonly string ChatColorChangjing = "ChatColorChangjing";

        /// <summary>
        /// 系统频道 标签色
        /// </summary>
        public static readonly string ChatColorXitong = "ChatColorXitong";

        /// <summary>
        /// Colour of the shout channel label, paired with ChatTitleZhengZhao.
        /// </summary>
        public static readonly string ChatColorZhengZhao = "ChatColorZhengZhao";

        /// <summary>
        /// 系统频道 开启自动捐献功能 消耗道具
        /// </summary>
        public static readonly string AutoDonation = "autodonation";

        /// <summary>
        /// 服务器小喇叭（缺省用（总服）例如首服区 等各种定制化的 通过特定的热区 或者 类型判断读取）
        /// </summary>
        public static readonly string HornDiamond = "HornDiamond";

        /// <summary>
        /// 跨服小喇叭（（分服用））
        /// </summary>
        public static readonly string WarZoneHornDiamond = "WarZoneHornDiamond";

        /// <summary>
        /// BOSS刷新间隔
        /// </summary>
        public static readonly string BossFreshTime = "BossFreshTime";

        /// <summary>
        /// 镜头运动需要的时间
        /// </summary>
        public static readonly string CamMotionTime = "CamMotion_Time";

        /// <summary>
        /// 镜头速度
        /// </summary>
        public static readonly string CamSpeed = "CamSpeed";

        /// <summary>
        /// 世界BossNPC模型ID及展示隐藏时间;ModelID|DisplayTime
        /// </summary>
        public static readonly string WorldBossModel = "WorldBossModel";

        /// <summary>
        /// 世界BossNPC动作ID及展示隐藏时间;ActionID|DisplayTime
        /// </summary>
        public static readonly string WorldBossAction = "WorldBossAction";

        /// <summary>
        ///  外形的新品质显示延时时间
        /// </summary>
        public static readonly string WorldBossDelayTime = "WorldBossDelayTime";

        /// <summary>
        ///  外形消失时间
        /// </summary>
        public static readonly string WorldBossDisappearTime = "WorldBossDisappearTime";

        /// <summary>
        /// 合成完成 可再次点击按钮的冷却时间：单位：秒 
        /// </summary>
        public static readonly string HeChengButtonCD = "HeChengButtonCD";

        /// <summary>
        /// 玩家没有点击合成按钮npc聊天间隔时间：单位：秒
        /// </summary>
        public static readonly string HeChengNpcChatCD = "HeChengNpcChatCD";

        /// <summary>
        /// 完成强化 再次提醒玩家点击按钮的CD：单位：秒
        /// </summary>
        public static readonly string QianghuaButtonCD = "EquipButtonCD";

        /// <summary>
        /// 玩家没有点击强化按钮 Npc聊天的时间间隔：单位：秒
        /// </summary>
        public static readonly string QianghuaNpcChatCD = "EquipNpcChatCD";

        /// <summary>
        /// 基础水晶翻倍时间：单位：s 
        /// </summary>
        public static readonly string CrystalDoubleTime = "CrystalDoubleTime";

        /// <summary>
        /// 普通玩家：水晶产出的数量
        /// </summary>
        public static readonly string CrystalGetNumber = "CrystalGetNumber";

        /// <summary>
        /// 声望任务组按按钮时播放的界面
        /// </summary>
        public static readonly string Prestige_ImageSet = "Prestige_ImageSet";

        /// <summary>
        /// 皇家知识奖励模型动作
        /// </summary>
        public static readonly string KnowledgeAwardPicture = "KnowledgeAwardPicture";

        /// <summary>
        /// 试衣间摆放的武器
        /// </summary>
        public static readonly string Wardrobe_WuQi = "Wardrobe_WuQi";

        /// <summary>
        /// 试衣间摆放的饰品
        /// </summary>
        public static readonly string Wardrobe_ShiPin = "Wardrobe_ShiPin";

        /// <summary>
        /// 试衣间摆放的坐骑
        /// </summary>
        public static readonly string Wardrobe_FangJu = "Wardrobe_FangJu";

        /// <summary>
        /// 组队加成的最大增益数
        /// </summary>
        public static readonly string TeamMemberBuffCount = "TeamMemberBuffCount";

        /// <summary>
        /// 当二维箭头距离达到这个配置的值， 根据（当前距离 /阈值）的比值 计算显示箭头的显示大小
        /// </summary>
        public static readonly string GuideArrowMaxDistance = "GuideArrowMaxDistance";

        /// <summary>
        /// 飞行缩放比例 =   Mathf.Log(metperSecond, 2f)* FlyScale; FlyScale = 0.01557f;
        /// </summary>
        public static readonly string FlyScale = "FlyScale";

        /// <summary>
        /// 包体里下载时进度显示方式，有些游戏用物品数量为显示方式
        /// "PackageDownloadGoods"  :  450661 ;编号为450661的物品，显示方式为"已下载“+物品数量+"/"+文件总数量 
        /// </summary>
        public static readonly string PackageDownloadGoods = "PackageDownloadGoods";
    }
}
