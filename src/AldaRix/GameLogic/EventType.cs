namespace AldaRix.GameLogic
{
    /// <summary>
    /// Identifiers for in-game notifications. Only four members carry explicit numbers; every other
    /// member takes the previous member's value plus one. Inserting, removing or reordering a
    /// member in the implicit run therefore renumbers everything after it. Any stored number or
    /// number agreed with another layer then points at a different event. New members belong just
    /// above MAX.
    /// </summary>
    public enum EventType
    {
        /// <summary>
        /// Fixed at 5000000, well above the implicit run, so adding members below cannot collide
        /// with it. It sits first in the source but does not start the sequence. Its value comes
        /// only from this explicit assignment.
        /// </summary>
        HotfixPCKeyCodeDown = 5000000,
        /// <summary>
        /// Explicit 2000001. It sits apart from the 1000000 run, so it keeps its number however
        /// many members are added after NONE. The implicit run would reach 2000001 only after about
        /// a million more members.
        /// </summary>
        SDKWakeUpReturnEvent = 2000001,//回调事件（请求返回每次回调都唯一 传参绑定为事件抛出）
        /// <summary>
        /// Base of the implicit run. NONE is 1000000 even though it is listed after two members
        /// with larger explicit values. Enum numbering follows the assignments, not the source
        /// order.
        /// </summary>
        NONE = 1000000,
        /// <summary>
        /// Explicit 1000001, which is NONE + 1. Assigning it explicitly pins the start of the run.
        /// Every later member counts up from here.
        /// </summary>
        SDKAwakeUpCallback = 1000001,
        /// <summary>
        /// First implicit member: 1000001 + 1 = 1000002. NvShenDuiHuan is then 1000003,
        /// SendMessageToGroup 1000004, and so on down the list.
        /// </summary>
        GetAwardSuccessed,
        NvShenDuiHuan,
        SendMessageToGroup,//向好友发送消息,
        LingYuChongZhiFanLiLeiJiJiangLi,
        LingYuChongZhiFanLiJiangLi,
        ChongZhiFanLiUpdate,
        CloseTeamMatch,//关闭组队平台
        ZhanMengJoinGroup,
        ZhanMengUnbindGroup,
        ZhanMengCreateGroup,
        GetZhanMengGroupState,
        GetZhanMengRelation,
        LingYuOffOn,
        LingYuDuiHuan,
        LingYuShengJi,
        ZhuLingWingStarUp,
        ZhuLingWingEnable,
        LingYuResolve,
        RequestNextXiuGaiTime,//请求下次修改名字时间成功
        ChangeQuanXianCompleted,
        ES_SwapResult,//装备对话框 交换
        TravelBrBreaken,//连接破裂
        UpdateGameShowCheck,//更新游戏审核显示
        OpenLuoLanShengYanMain,//打开罗兰圣炎主界面
        PreviewFashion,//预览皮肤界面

        //SDK账号事件
        SDKLoginCallBack,
        /// <summary>
        /// Part of the implicit run. Its number depends on how many members come before it, so
        /// adding an SDK event above this line shifts the values of all the SDK callbacks below.
        /// </summary>
        SDKGallenexLoginCallBack,
        SDKGallenexGPCCallBack,
        SDKLoginReAccredit,
        SDKShareCallBack,
        RefreshPlatfromFriendUI,//刷新平台好友界面

        E_UPDATE_EQUIP,//侵略装备
        E_UPDATE_Fashion,//更新时装界面

        MainUILeftTopMsg,//主界面左上角消息
        ZMUpdateJuanXianCount,//帮派捐献次数更新
        AssistSuccessful,//助战成功
        AssistLoseEfficacy,//助战失效
        HasNewAssistMsg,//有新协助
        SystemOpenMsg,//系统功能开启
        XZ_OpenAssist,//打开协助UI
        NotifyRightIconSwitch,//在地图中通知右边特效按钮的开关显示隐藏

        //玩家信息相关事件
        CombatPowerChange,
        BagModelLoadCompleted,

        //////////////////////////////////////   战斗表现更新开始  //////////////////////////////////////
        AddOrRemoveBuff,//增减buff事件
        BossRemoveBuff,//移除buff
        OtherRemoveBuff,//移除Other身上buff
        LevelUp,//玩家升级事件
        RoleAddExperience,//玩家经验增加

        LeaderAlreadyAutoFindRoad,//队长自动寻路

        TeamMemberOnChangeUpdate,

        AutoFightVisible,//自动挂机按钮显隐

        SkillAttack,//技能挂接点播放特效
        AoYiAction,//爵印技能爆发
        SetOuSkillIconEnableForCastSkill,//释放技能时需要置灰特殊技能图标
        SkillListChange,//更新常规技能按钮位置
        RefreshUIAction,//刷新界面控件
        SkillJiHuoAction,  //技能激活
        SkillShengJiAction, //技能升级
        AutoFight,
        OnPlayerManualSwitchAutoFight,
        OnSwitchIsPlayingSequence,
        ShowMainUIPickUpBtn,

        LeaderInSafeRegionChange,//队长进入安全区域消息
        LeaderInWaterChange,//队长进入水的消息
        LeaderInDoorChange,//队长门左右切换消息
        LeaderGrideChange,//队长站点切换消息
        LeaderJump,//队长跳跃消息
        LeaderOnHorse,//队长上下马事件
        ClickBianShen,//变身事件
        LeaderBianShen,//队长变身消息
        LeaderOnGround,//队长落地消息
        LeaderGlide,//队长滑翔消息
        RefreshRechargeNum,//刷新充值数据


        /////////////////////////////////////   战斗表现更新结束  ///////////////////////////////////////

        ////////////////////////////////////////   装备模块开始  ////////////////////////////////////////
        MagicSoulUpStar,//鬼新兵升星

        AddGoodsDataToCangKu,//添加物品至轮回仓库
        ChangeCangKuTab,//切换物品页签
        CangKuChangeOperateWay,//修改轮回仓库操作方式
        RefreshCangKuBtn,//刷新轮回仓库按钮状态

        LoadEquip,//装备刷新显示
        UnLoadEquip,//卸载装备显示
        OnWeaponLoadedCompleted,

        AddGoodsData,//添加物品数据
        RemoveGoodsData,//移除物品数据
        UpdateGoodsData,//刷新物品数据
        JianDingGoodsData,//物品鉴定
        GetLingYuBagGoodData,//获取灵玉背包数据
        GetBagGoodData,//获取背包数据
        BagGridExpansion,//背包格子扩充

        CheckInPutTextOkUpdateUI,//检查输入文本更新UI

        CheckRedDotFromGoods,//检查物品红点
        CheckRedDotFromMoney,//检查货币红点
        //新闻
        NewsShowHaveData,//新闻列表
        NewsShowRewardUpdate,//奖励数据更新
        NewsShowRewardRedDotUpdate,//奖励红点数据更新
        //////////////////////////////////////////系统提示开始//////////////////////////////////////////
        ShowMessageTip,//提示消息
        EquipWing,//装备寄甲提示
        //////////////////////////////////////////装备镶嵌、升级、替换开始/////////////////////////////////////
        NotifyHeCheng,
        ///////////////////////////////////////////装备镶嵌、升级、替换结束/////////////////////////////////////
        ShowMainUITopIcon,
        ShowMainUIHuoDongIcon,
        ////////////////////////////////////////////系统提示结束//////////////////////////////////////////
        InitThanksMailData,//初始化感恩节邮件奖励数据
        CloseThanksMailView,//关闭感恩节视图
        ////////////////////////////////////////新邮件系统(开始)/////////////////////////////////////////
        GETUSERMAILLIST,//获取邮件列表
        GETUSERMAILDATA,//获取邮件数据
        BATCHFETCHMAILGOODS,//获取多封邮件附件
        FETCHMAILGOODS,//获取邮件附件
        DELETEUSERMAIL,//删除邮件
        ////////////////////////////////////////新邮件系统///////////////////////////////////////
        //杀死伏法任务怪物和玩家
        CMD_GetFuBenInfo,
        CMD_GetFuBenTarget,
        CMD_XueSeMaxScore,
        FuBenTongGuanData,
        NoticeSmartMap,

        WeatherChange,

        SingleFuBenCount,
        CurFuBenCount,

        AddPropertiesChange,
        ClearPropertiesChange,
        ChangePropData,

        //任务数据
        UpdateMainTaskInfo,//更新主线任务数据
        AddTaskPerfect,//更新可接任务数据
        AddTask,//添加任务
        OnClickTaskView,//打开任务侧边栏
        RefreshTask,//刷新引导任务
        RefreshTaskList,//刷新任务列表
        LoopRefreshTask,//循环任务刷新
        RefreshTaskTime,
        RefreshShengWangTask,
        RemoveTask,//移除任务
        ContinueSequence,//任务中播放演出ok
        CompleteTask,//完成任务
        CompleteMainTask,//完成主线任务
        TrackTask,//跟踪任务
        ClickTaskIsStartTimer,//点击237任务开始计时
        GetTaskDataList,//玩家上线获取任务列表数据
        ServerPushTaskDataList,//服务器返回任务列表数据
        //时空石幻境开始
        StartTrainingBuff,//第一次进入幻境
        GainCount,
        UseAddTimeTraining,
        ShiLianStartState,
        ShiLianFollowState,
        ArroundPlayerInfos,
        AllPointPlayerInfos,
        DailyShiLianExpData,
        RefreshAllParallelInfo,
        //时空石幻境结束
        //猎魔开始
        ChangeLieMoFenXian,
        GetLieMoData,//获取玩家猎魔数据
        RefreshLieMoState,//刷新猎魔状态
        AddLeaveBtnRefreshRightIcon,
        LieMoLightBtnState,
        //猎魔结束

        AreaMapPlayers,//更新地图玩家小黑点
        //试炼之塔
        ShiLuoZhiTaRequestInfo,//请求数据
        ShiLuoZhiTaFiveAward,//领取五次奖励
        ShiLuoZhiTaDaoDang,//刀档
        ShiLuoZhiTaSaoDang,//扫荡
        ShiLuoZhiTaSaoDangInfo,
        OpenCangKu,
        ExtendGrid,
        MoveGood,
        //////
        RequestTransferCareerItemData,//请求转职物品数据
        RequestTransferCareerRewardData,//请求转职奖励数据
        /////

        CheckTransferCareerMainUIEffect,//检查 转职按钮 上特效显示
        TransferPlaySuccessAnim,//转职成功播放动画
        TransferEvent,//转职
        UpdateRoleIsHaveTransferTask,//更新角色是否有转职任务
        UpdateTransferProgres,//更新任务进度

        WingsMoHuaRefreshChaoWei,
        LingYuEquipedChanged,
        PlayXiangQianAni,

        /////魔化界面：
        WingsMoHuaSkillLvUp,
        WingsMoHuaAttributeUp,
        WingsMoHuaRefreshMonengCount,
        WingsMoHuaRefreshBag,
        WingsMoHuaRefreshEquip,

        /////////修玄-begin//////////////
        XHLodadAndUnLoad,
        XHLevelUp,
        XHXiLian,
        XHXiLianSave,
        XHLock,
        XHRefreshAttrview,
        ////////修玄-end///////////////
       
        /////////圣魂 -end //////////
        XHDivide,
        XHChangeSelect,
        XHOpenBag,
        XHGetSLZTInfo,
        XHRefreshTab,

        /// ///////////圣粼-end ////////
        //经验纪元相关
        EraProgressRefresh,//刷新进度
        EraAwardRefresh,//刷新奖励可领取

        ////活动日程
        ResponseActivityScheduleConfig,//新出一个活动

        //周年庆主页面红点刷新
        EraOnChange,

        //经验纪元主页面红点刷新
        EraMainIconShowEffect,//领取经验

        // 消息通知
        HintMessageIconReset,                 // 重置所有小红点
        HintMessageIconReconnect,             // 断线重连
        HintMessageIconUpdateIconUI,          // 刷新UI
        HintMessageIconRemoveIconUI,          // 移除UI

        OpenReputationReceive,//打开声望领取界面

        RealJoyStickPressDown,//摇杆操作开始
        RealJoyStickPressUp,//摇杆操作结束
        ClickScreenCancelAutoFindRoad,//点击屏幕停止自动寻路
        AnyClickScreenGame,

        //世界BOSS
        ShiJieBossAreaRelifeCamera,//重置相机
        ShiJieBossAreaAutoFight,//是否自动攻击
        BossRankAndTaskTop,//首领贡献排行活动置顶
        BossRankChange,//首领贡献排行活动排行变化
        /// <summary>
        /// A distinct member with its own number, one higher than BossRankChange. Subscribers to
        /// one do not receive the other.
        /// </summary>
        BossRankChange2,//首领贡献排行活动排行变化
        BossStatusRefresh,//boss状态变化
        BossListRefresh,//boss列表刷新
        CurBossDie,
        BossPKTeamChange,//PkTeam变化更新BossPkTeam中的人员
        BossHPLineBtnRefresh,
        BossInfoRefresh,
        AutoFindBossRoad,//自动寻路boss路径
        AutoFindKuaFuBossRoad,//自动寻路跨服boss路径
        BossCallZhanMengHelp,//请求帮派协助
        BossClickZhanMengHelpMsg,//点击邀请帮派守护消息
        BossInfoTimesRefres,
        BossHealthBarInfoRefresh,//刷新BossHealthBarInfoUI
        BossHealthBarHPRefresh,//刷新第一仇恨Boss血条
        BossHealthBarValueInit,//初始化血条上所有数据
        BossHealthBarValueRefresh,//刷新需要刷新的数据
        BossFirstEnmityChangeData,//血条血量变化刷新界面
        SCChangeTargetMark,//更换boss的头顶标识
        CloseBossHealthBar,//关闭血条
        BossCome,//boss来了进入某怪完成任务
        BossAddProtectBuff,//BOSS增加保护Buff
        BossAddOrDeletePKBuff,//boss增加或者移除决斗Buff

        /////////  巅峰之战结束/////////
        QueryActivityTimes,
        JieSuanAddFriend,
        AdvanceUpdate,//进阶更新

        AdvanceXiLianUpdate,//进阶洗炼更新
        AdvanceXiLianFinish,//进阶洗炼等效果处理完成
        AdvanceClearXiLianUpdate,//进阶清除洗炼更新

        KuaTianEvent,
        AwardRecord,//服务器那边过来小公告相关逻辑
        AwardRecordEffect,
        ////////技能系统开始//////////
        BeiDongSkillRefresh,//被动技能刷新
        QuickUseNotifyBtnText,
        NoticeGoodCountChange,
        KaLiMaShowKunNanEffect,
        //技能小红点
        SkillJiHuoHongDian,//初始化激活
        SkillUpgradeHongDian,
        SkillUseHongDian,//刷新技能按钮
        SkillYiJianUpgrade,//刷新可一键升级的技能按钮

        AddSkillData,//激活技能
        SkillTabUnLock,//技能标签解锁
        SkillTabReName,//技能标签重命名

        ExchangeQianNeng,//每天兑换潜能事件
        LeaderOnSetGAction,
        BianShenSkillNum,//变身技能个数变化

        UpdateNormalSkill,//战斗内容入口技能更新
        //添加巅峰之战箭头
        ReceivePlayGameMessageEvent,//接收到取符夺点请求匹配消息
        RequestChangeParallelInGameEvent,//请求战斗内转线

        ReconnectRefreshSceneParllerUIInfor,//重连战斗界面刷新

        TeamMainUIVisible,//队伍UI显示显示

        ChangeWeatherDayNight,//日夜交替事件

        SmallMapVisible,//小地图单纯UI 隐藏显示
        UpdateKaohuoBoxNum,//zhanmengkaohuo
        SetKaoHuoBoxImg,
        CameraPanelVisibility,

        UpdateFlyGameSkillPanel,//更新骑乘战斗技能显示面板
        SafeRegionCameraSettingShow,//安全区相机视野设定显示

        //坐骑系统
        HorseRide,//乘骑
        HorseJiHuoRed,//坐骑激活红点变更
        HorseNewFashionUnlock,//解锁新皮肤
        HorseNextNewFashionCanUnlock,//刷新最快解锁时间
        HorseFristJueXing,//坐骑第一次觉醒
        HorseJueXingRedDot,//坐骑觉醒红点变更
        HorseChangeFashion,//变更皮肤

        HorseShouLanEquip,//坐骑装配寿兰
        //坐骑飞忍
        SetFlyState, //设置飞行状态
        UpdateLeaderFlyState, //更新队长飞行状态
        NextSwitchSprint,//是否下次跳跃

        EnterSprint,

        //被动战技相关
        BeiDongSkill,           // 被动战技

        UpdateMoneyWithEMoneyGateWay,
        UpdateMoney,
        ShowSystemUIMoneyType,//显示系统界面货币类型

        HideSystemUI,//隐藏系统界面
        //聊天
        ChatNewMessage,       //收到新的消息
        ChatAtName,        //选中的名字
        ChatAtMsg,               //屏蔽消息
        ChatAddGood,             //成功插入物品
        ChatBiaoQingUIOpenClose,//打开关闭表情
        ChatAddPrivateMessage,//插入私聊UI消息
        ChatAddGroupMessage,
        ChatMessageSave,//保存本地聊天记录

        ChatZMDTRefresh,//帮派答题刷新显示
        ChatZMDTChooseError,//帮派答题更新右边不对的提示
        ChatZMDTChooseRight,//帮派答题更新右边正确的提示
        ChatZMDTRefreshPaiHang,//帮派答题排行榜刷新
        ChatYunYinLaBaSend,  //云音喇叭发送消息
        ChatYunYinPlay,     //云音喇叭开始播放
        ChatYunYinStop,     //云音喇叭停止播放

        ChatMessageDelete,  //清空对方聊天记录

        UpdateOtherLife,

        OnRefreshRedPacket,

        ATTRIBChange,
        ///好友模块
        FriendList,//刷新好友列表
        FriendTrack,//关闭好友界面时候进入巡逻任务
        InGamePlayTransferSequence,//巅峰之战中播放转职演出
        OnlineOrOfflineFriendList,//好友列表中,播放好友在线或离线任务演出
        SequenceChangeContent,//根据好友在线/离线状态改变游戏演出
        //----------------------------
        FriendAdd,
        FriendApply,//申请添加事件
        FriendApplyAddMe,

        FriendMainItemDelete,//好友删除
        FriendAddFriendData,//添加好友啦
        FriendRemoveFriendData,//移除好友

        FriendMainItemGiftUpdateUI,//单个item中礼品改变更新UI
        FriendUpdateDegreeUI,//更新亲密度页面

        FriendApplyList,//处理好友请求列表数据变化
        FirendRankList,//处理排行榜页面
        FirendEnemyList,//处理仇敌列表
        FriendSearchList,//添加好友界面刷新放入界面

        //群创始建
        FriendCreateGroup,//创建聊天群
        FriendEditGroup,//修改群信息 

        FriendChangeGroupOwner,//转移群所有权
        FriendLeaveGroup,//群主退出
        FriendGetGroupList,//获取群容量
        FriendGetGroupMemberList,//获取群成员信息

        FriendNotifyGroupMemberAdd,//新成员加入
        FriendNotifyGroupModify,//群设置修改通知成员
        FriendNotifyGroupLeaveMember,//群成员离开
        FriendNotifyGroupQuit,

        FriendRemoveFriendChatMsg,
        FriendRemoveGroupChatMsg,

        FriendGetChatMsg,
        FriendGetGroupChatMsg,

        FriendAddGroupMember,//添加群成员

        FriendEnemyTrack,//仇人中私聊后删除仇人关闭界面后直接任务
        //----------------------任务系统----------------------
        //Auto: 自动完成世界树任务
        AutoTreeTask,

        //Auto: 自动完成TaskCollect
        AutoCollectTask,

        OpenEraUI,

        //经验纪元------------
        EraSetOpenTimeUpdateUI, //开启经验纪元
        EraUIExpUpdateUI,       //刷新经验剩余量显示
        ContinueTeamMatchUI,    //是否继续组队匹配

        ///队伍Event定义
        TeamMemberChangeUpdateMainUI,//刷新UI
        TeamMemberValuesChangeUpdateMainUI,//刷新队员数据
        TeamInviteUpdateUIList,//刷新队伍界面
        TeamApplyUpdateUIList,
        TeamUpdateApplyRed,
        TeamTargetChangeUpdateUI,
        TeamChangeTargetUpdateUI,
        TeamPlatformGetTeamListUpdateUI,
        TeamApplyInTeam,//申请入队自己是队长
        TeamPlatformMatchStateChangeUpdateUI,//组队平台匹配状态改变
        TeamCreareNew,//创建新队伍
        TeamQuit,//退出队伍
        TeamMatchSuccessInTeam,//队伍匹配成功
        TeamFenPeiMsgUpdateUI,//组队平台分配协助队伍通知
        TeamStartFollowEvent,//组队开始跟随
        TeamStopFollowEvent,//组队停止跟随
        TeamUpdateFollowEvent,
        TeamSwitchMainUIIsExPandEvent,//切换UI
        TeamIsAuotAgree,//自动匹配
        TeamMatchModAssistFight,//匹配模式 自动匹配是否开启组队助战
        TeamModAssistFight, //助战模式
        TeamClickInFight,
        TeamMemberConfirmStateUpdateUI,//刷新队员确认信息变化
        TeamEnterFuBenStartPlayInSceneEffect,//组队进入副本播放
        TeamEnterFuBenEffectPlayEnd,

        TeamEnterFuBenCloseUI,
        //跨服组队匹配界面
        TeamKuaFuMatchOpenUI,//打开界面
        TeamKuaFuMatchUpdateHeadItemUI,//刷新头像Item
        TeamKuaFuMatchUpdateClickButton,//是否可以点击
        TeamKuaFuMatchCloseUI,//关闭界面

        DealyShowLoading,//战斗延长时间
        LoadingBarComolete,//loadingBar加载完成

        RunCleanOccSequence,//国战副本清除无鸟的npc和隐藏的npc
        TeamHurtRankUpdateUI,//刷新排名榜界面
        TeamHurtRankIsVisible,//排名榜可见
        TeamFightResultUpdateUI,//刷新团战结果界面
        TeamFightResultOpAddRoleUpdateUI,//刷新改变团战结果界面
        TeamOpenZhaoMu,
        TeamZhaoMuMercenaryState,//除国战外雇佣兵的转化
        TeamEnterExitEvent,//除国战副本是监听退出触发事件切换下线挂

        //边疆
        KaiQiXunFang,

        RefreshRoleDetailUI,                        // 刷新玩家信息
        TeamLeaderChange,                               // 队伍队长改变更新界面

        //团战副本任务相关
        //副本任务相关
        InitAllTeamFightFuBenTarget,//初始化所有副本

        AddTeamFightFuBenTarget,
        RefreshTeamFightFuBenTarget,
        RemoveTeamFightFuBenTarget,
        CompleteTeamFightFuBenTarget,

        FuBenEnd,
        FuBenStage,

        //团战宝箱相关
        TeamFightBottomBoxInitAllBox,//初始化
        TeamFightBottomBoxAddBox,//添加宝箱
        TeamFightBottomBoxRemoveBox,//删除宝箱
        TeamFightBottomBoxInitAllKey,//初始化钥匙
        TeamFightBottomBoxAddKey,//添加钥匙

        TeamFightOnChanageFlyFight,//改变飞行状态关闭相关ui

        TeamFightOnRemoveSceneBox,//移除场景中的boxs

        //泰拉--试炼1v1
        TaiLaShiLianMatchUpdateUI,
        TaiLaShiLianOnReconnect,
        TaiLaShiLianStartTimerUpdateUI,

        TaiLaShiLianSceneInforTimerUpdateUI,  //时间 
        TaiLaShiLianSceneInforUpdateSorceUI,
        TaiLaShiLianSceneInforUpdateRankUI,  //排名       
        SceneInforJiShaUI,//显示击杀数
        SceneInforLianXuJiShaUI,//显示连续击杀数


        TaiLaShiLianSceneInforSorceChangeUI,   //分数
        TaiLaShiLianSceneInforSideSorceChangeUI,  //一边阵营分数
        TaiLaShiLianSceneInforSideRankSkillChangeUI,  //阵营技能更新


        TaiLaShiLianGetFirstAwardStateUI,
        TaiLaShiLianSceneUpdatePointAreaPKInfo,

        TaiLaShiLianRefreshPersonalScore,
        //战斗方阵营变化事件
        NotifyBattlesideOnChangeEvent, //千机脑环内RPC有调用
        TaiLaShiLianQiZhiRelive,
        ForceGuideCloseContinueRunTaskEvent,

        //功能解锁
        GongnengJiesuo,         // 功能解锁

        //连斩广播
        LianZhan,               // 连斩

        //祈愿
        PetZhaoHuanPray,        // 祈愿
        PetZhaoHuanInfoAward,

        //祈愿礼券活动
        ActivityGetActivityPointSuccess,//活动点数奖励

        ActivitySignUpSucess,
        ActivitySignUpInfo,//报名信息
        ActivitySignUpBox,//报名宝箱
        ActivitySignUpAdd,
        EveryDayFiveRefresh,//五点刷新
        QSS_ActivityResult,//活动结果
        ClosePetZhaoHuanPray,
        AddHintMessage,
        //摇杆操作
        ClickSkill,//技能点击
        ClickPetSkill,
        PressedNormalAttack,
        ReleasedNormalAttack,

        ClickFlyBtn,//点击飞行按钮  在unity派出事件告诉lua
        ClickFlyUpBtn,
        ClickFlyDownBtn,
        UpdateNpcTaskState,

        //粽子余生
        LLSY_GetRedPacketRainAward,

        AddToggleMessageBoxMessage,

        //战阵
        ZhuanZhiTiYan,
        MapAreaChange,
        MapTeleportFinish,
        //玩法 - 猎魔
        YueLiMonsterItemChanged,//玩家月离变更

        XueSeRefreshScoreChange,
        XueSeRefreshSceneUI,
        XueSeRefreshRandomEvent,
        XueSeRefreshRandomEndEvent,
        XueSeJieSuanEvent,

        ///////新开功能
        AddNewActivityTip,
        ////////新开功能结束

        /// 二魔副本事件开始
        EMoFuBenInfoEnter,          // 进入二魔副本的初始数据
        EMoFuBenBeginFight,         // 开始战斗
        EMoFuBenWARMING,            // 某波怪来了
        EMoFuBenFLUSH,              // 某波怪死了
        EMoFuBenBOSS_WARMING,       // BOSS来了
        EMoFuBenODD_NUM,            // 该波怪剩余个数
        EMoFuBenSCORE_INFO,         // 积分信息
        EMoFuBenMaxPlayerNum,         // 副本先进入的玩家数量（最大为3）
        EMoFuBenPlayerNum,          // 副本进入的玩家数量 - 开场倒计时
        EMoFuBenEnd,                // 副本结束
        /// 二魔副本事件结束
       
        ///传送门开始///////////
        ChangeContent,
        ChuanDao_End,
        ///传送门结束///////////
        MainUILeftButton,
        ShowKuaiPaoEffect,
        RefreshYaoji,

        /*新手向导按钮交互事件相关*/
        RefreshInterAction,                                 /*刷新界面*/
        CloseInterAction,                                   /*关闭界面*/
        NotifyFlyFlagState,                                 /*自动飞行按钮状态改变*/
        ResetJoyFlyPressState,

        PaiHangRankList,//排行榜对应的list
        PaiHangShowRank,//是否展示排行
        PaiHangShowOtherInfo,//排行打开玩家详细信息面板
        PaiHangUpdateOtherChongBai,//点击崇拜更新
        RefreshTitle,
        TitleTakeOn,
        InitTitle,



        /*战盟模块*/
        ZM_RefreshSearchResult,
        ZM_RefreshApplyed,
        ZM_UpdateFHState,
        ZM_LingQuFenHong,
        ZM_LevelUp,
        ZM_RefreshEvent,

        ZM_RefreshJuanXian,
        ZM_OpenMember,
        ZM_OpenInfo,
        ZM_RefreshMember,
        ZM_RefreshJuanXianJinDu,

        ZM_UpdataJoinLimit,
        ZM_ChangeQiZhi,
        ZM_UpdateShenQing,
        ZM_RefreshZMList,
        ZM_OpenZMJoin,
        ZM_RefreshXinXi,
        ZM_XuanYanGengXinShiBai,
        ZM_RefreshFuLi,
        ZM_XuanYanGengXinCG,
        ZM_ChangeZhiWu,
        ZM_JoinZhanMeng,
        ZM_QuitZhanMeng,
        MoWangRuQinSeekHelp,
        
        //做孤家寡人进程开关回调
        LuoLanShengYanOpen,

        //王城之战，采集增加boss掠夺者
        ZM_BossRobberInvadeing,

        ZM_ZhaoMuRefresh,

        ZM_KaoHuoDetialTimer,
        ZM_KaoHuoSubmitTimer,

        ZM_KaoHuoGotExp,
        ZM_KaoHuoMaxExp,

        ZM_KaoHuoKeyNum,
        ZM_KaoHuoTotalSubmitKeyNum,
        ZM_OpenOrRefreshFenHongView,
        ZM_GetFenHongGuiZeBox,
        ZM_GetFanRongTreasureBox,
        ZM_OpenMyFanRong,
        //商城/////////////////////////////////////////
            
        RefreshStoreTableList,              //刷新可见页签列
        RefreshStoreQuick,
        RefreshStoreGood,                   //添加与刷新商品
        ClickQuickBuyBtn,

        ChangeMap,
    
        CloseNPCVoiceOver,

        UpdateBUFFJoystick,//更新药水摇杆信息

        //缗城羁绊
        JT_UpdataPanel,
        JT_UpdataDialog,
        JT_UpdateLock,
        
        RefreshProducePanel,
        RefreshProduceList,
        BatchSaleSuccess,

        //圣俱衡剑
        SJHJ_Score,//刷新分数
        SJHJ_CiShu,//刷新免费复活
        SJHJ_Rank,

        UpdateShiLiShengQi,

        LeaderUpdateBuff,
        OtherUpdateBuff,
        BossUpdateBuff,
        ServerLeaderChangePos,

        RefreshActivityPointAward, //刷新活动点数奖励
        RefreshActivityPointAwardClickBox,

        CheckTodayYongBing,

        LinShiBagRefresh,

        //雇佣奖励
        LingQuHiredJiangLi,

        FuBenInfoRefresh,

        DayAwardRefresh,

        ShiLiMovie,//转职演出

        YueLiProduceJumpPage,
        YueLiProduceFormulaInfo,
        EquipShiLi,

        OptionalPackageChoose,//自选宝箱选择奖励刷新

        JiangLiZhaoHuiUpdate,

        HuoDongRiLiUpdate,//活动日历数据更新

        //擂台赛
        RefreshArenaMonsterHp,
        ArenaAwardInfo,      // 旅行商人兑换奖励数据同步

        StopCollectionEvt,//停止采集事件

        UpdateRobberBossDamageRank,

        ///据点争夺战
        DungeonStageUpdate,// 副本阶段刷新
        DungeonStageStartCountDown,// 副本阶段开始倒计时
        DungeonStageEndCountDown,// 副本阶段结束倒计时
        ///GM相关
        GMShowDPS,//GM工具打开DPS统计面板
        GMSelecterProp,//GM工具玩家选中的个体
        GMShowHate,//GM工具打开仇恨面板
        ///GM相关
        JiaoHuDongZuoAddMove,
        JiaoHuDongZuoUpdateRedPoint,

        NormalBagViewPlayAnim,//换背包-按钮小动画

        InitSystemTopIcons,

        InitSystemTopIconsQieYe,

        TopIconExpand,

        TopIconSwitchPage,

        //镜花水月
        RefreshMxEntryIcon,
        RefreshMx,
        RefreshGua,
        MoxiAllGotAndClose,
        ///墙壁功能更新
        Camera3DSwitch,
        CameraOnSwitch,

        ResetNPCChuChang,

        ShiLiJuanXianGoods,
        CompareCombat,
        /// <summary>
        /// 四周年 祈三生UI
        /// </summary>
        QSS_InitMain,                       //初始化主界面UI
        QSS_UpdateRankList,                 //刷新排行榜
        QSS_UpdateGuWu,                     //刷新鼓舞信息
        QSS_ChangeZMRecord,                 //帮派录像状态变更
        QSS_ChangeGRRecord,                 //个人录像状态变更
        QSS_RefreshPlunderList,             //刷新掠夺名单
        QSS_RefreshCurIntegal,              //刷新掠夺积分
        QSS_RefreshCopyRankList,            //刷新副本排行榜
        QSS_StartFirstMovie,           //开始副本择战演出
        QSS_CopyResult,                 //副本结算

        // 红包系统相关的lua层事件
        HB_RefreshRedPacketSend,  //刷新红包发送界面
        HB_RefreshRedPacketPool, //刷新红包池界面
        HB_RefreshSendRedPacket, //刷新红包发送界面
        LingQuRedPacketRefresh,  // 领取红包刷新界面显示
        HB_SendRedPacketReturn,	// 发送红包返回界面
        HB_NextPagePacketPool,

        //回流
        HuiLiu_Click,
        HuiLiu_EXP,
        HuiLiu_QiJuYiTangRef,
        HuiLiu_YihuBaiYingRef,

        HuiLiu_ChongJuGift_GetAward,
        HuiLiu_ChongJuGiftTap,
        HuiLiu_ChongJuGift,

        HuiLiu_FMZXRefresh,
        HuiLiu_FMZXClickTab,

        HuiLiu_BackStoreRefresh,
        HuiLiu_BackStoreClickTab,
        HuiLiu_BackStoreBuyGood,
        HuiLiu_BackStoreSelectGood,

        ///运维
        YunYin_Click,
        YunYin_RefreshUI,
        YunYin_ZhongJiang,
        YunYin_RefreshList,
        YunYing_ZMInfo,
        YunYing_ZMDaily,
        YunYin_QianDao,
        YunYin_GetAward,
        YunYin_ToggleChange,

        GoldBoxSucceed,        //接收后服确认领取消息

        /// <summary>
        /// 刷新金蛋兑换UI
        /// </summary>
        JinMangExchange_RefreshUI,
        JinMangExchange_Success,

        //月卡界面
        YueKaUIRefresh,

        /*
         * 拍卖行
         */
        SYSTEM_OPEN_PAIMAIHANG,

        NameChange,

        WardrobeRefresh,

        LockViewUIOpen,
        LockViewUIClose,

        TeamPlatform_OneKeyApply,//一键申请

        TeamMemberChange,

        EquipLevelUp,//装备升级事件

        WingZhuLingEquip,//佩戴灵玉事件

        WingZhuLingModel,//珠灵状态变化事件

        JuanXianRedDotDetection,

        ExitMapOperationa,

        SpriteAdd,

        //prefab动态加载角色成功层
        SequenceTransitionOut,

        SequenceTriggerTalkLine,

        SequenceJumpToFrame,

        //服务器通知好的到内引导演出 Unity再通知lua说动画完成
        GameGuideFinishNotifySequence,

        //boss出场
        SequenceBossShow,

        SequenceBossClose,

        SequencePlayFinish,

        SequencePlayStart,

        SequencePlayRoleAnim,
        //罗兰城战罗盘小地图移动位置事件
        LLCZLeaderPositionChanged,

        //地下城
        UnderCityBeforEnterInfo,    //进入前信息
        UnderCityEnterInfo,         //进入后信息
        UnderCityInfo,              //地下城信息
        UnderCityLeaveData,         //离开地下城
        UnderCityCutDownData,       //击杀boss信息
        UnderCityJiJieInfo,         //晋阶信息
        UnderCityDamageData,        //伤害信息
        UnderCityPoisonData,        //中毒信息
        UnderCityBossState,         //boss状态
        UnderCityTeleportState,     //传送状态
        UnderCitySafeAreaOver,      //安全区是否结束
        UnderCityJiJieRespond,      //晋阶返回
        UnderCityFourFloorBossInfo, //4楼Boss信息
        UnderCityGetAwardRespond,   //领取奖励返回

        ShiLiShowNewAppearance, // 职业转职时显示新的外观

        Pet_GetPetAward, //领取伙伴
        Pet_RefreshTask, //刷新派遣任务
        Pet_GetTask, //接受派遣任务
        Pet_GetTaskAward, //领取任务奖励
        Pet_DispatchCompleted, //伙伴派遣完成，红点刷新
        //升灵
        wingUpGround,   // 珠灵吸收气血下落

        PetLevelUp,    //伙伴升级
        PetStarUp,    //伙伴升星
        PetStarUpClose, //关闭升星界面
        PetTransfer,//伙伴转职
        PetChangeName,//伙伴改名

        //阵法
        PetFormation,//阵法
        PetFormationCombatPreview,//阵法战斗力预览
        PetCombinationUpgrade,//合体升级
        PetCombinationAward,//合体奖励激活
        PetCombatChange,//伙伴战斗力变化

        //技能
        PetSkillLvUp,//伙伴技能升级
        PetSkillResolve,//伙伴技能分解
        PetSkillZhaiChu, //摘除伙伴技能
        PetSkillEquip, //装备伙伴技能
        PetSkillReddot, //伙伴技能红点提示
        PetHeartLW, //伙伴心法领悟
        PetHeartYJLW, //一键领悟
        PetSettingPos, //设置位置
        PetSettingUnLock, //配置解锁
        PetSkillIconData,

        PetSkillBagClose, //关闭灵玉背包

        PetUpgradeBuy,//灵玉升级花费

        //军团押运
        LegionCarryRankInfo,//军团押运排行榜信息
        LegionCarryRankInfo2,//军团押运排行榜内（自己公会的成员）信息
        LegionCarryShowButton,//开关“请求协助”按钮
        LegionCarryStartRob,//开始抢运
        LegionCarryFinishRob,//军团押运结束，进入军团结算流程
        LegionCarryKill,               //击杀
        EscortUpgrade,//押镖升级
        EscortStartInfo,//押镖开始发点信息
        EscortRobInfo,//劫镖品级等级信息
        EscortRobSubmit,//押镖品质镖车变化
        EscortProgress,//押镖进度
        EscortHP,//押镖镖车血量
        EscortAttacked,//押镖镖车被攻击
        EscortShowHUD,//押镖是否展示镖车头顶血条
        EscortShowButton,
        EscortMovingState,//运输中
        EscortFollowingState,//跟随中
        PetMJRefresh,
        OnAutoBuy,
        OnShengXingSuccess,
        RoadDistance,
        CamDistance,

        WSF_OpenMain,
        WSF_UpdateLevel,

        //拍照
        PaiZhao,

        ///象限千机 向导
        XiangCeJiangLi,

        RefreshLvJing,
        DiGuoXunLuoAward,
        DiGuoXunLuoSence,

        //扫荡返回结果
        ActivityMopupResult,

        //扫荡奖励信息
        ActivityMopUpAwardInfo,

        RequestZhanMengMemberCount,
        LingYuLevelUp,//玲玉升级播放幻化动画

        Fashion2DRefreshIcon,

        TopHuiLiuIconLeftTimeRefresh,
        TopIconLeftTimeRefresh,
        TopIconNameRefresh,

        /*异常处理*/
        RefreshServerFunctionYuGaoIcon,//刷新跨服预告图标文字
        LookUpQuicShelf,//查看快速上架道具来源

        RefreshSelectedServer,//刷新当前的跨服区
        RefreshAllServerInfos,//更新所有区数据

        NoticeInfosRespond,

        ClosePrivacyAgreementWindow,

        RefreshLeaderPath,

        LuoLanChengZhanGSSwitch,//隐藏主界面功能

        RefresKuaFuCondition,

        NotifyKuaFuFunctionOpen,
        OnKuaFuSwitch,

        RefreshSystemOpenZhiXianTaskList,

        //君团
        RefreshRoleJunTuanInfo,
        RefreshJunTuanChangeState,//刷新君团状态

         ZQTalentReset,
         ZQTeXingSelect,
         ZQTalentTuJian,
         ZQTalentChange,
         ZQTalentSave,
         ZQCloseSkillTips,

        RefreshTouXian,//刷新头像框


        GolenArmyCreateOtherSprite,

        /// <summary>
        /// The comment beside this member is kept as it stands. Its number still comes from its
        /// position in the run.
        /// </summary>
        DanMuSelf,//未知引导

        PandoraAddWidget,       // 魔幻点 增加组件
        PandoraRemoveWidget,    // 魔幻点 移除组件
        LoadScene,              // 场景加载完毕

        TaskItemView_BindTask, 
        OpenWindow,             //  一些指引时 引导打开 相应的ui 界面

        CaiJiManager_Execute,   // 指引 采集
        AutoFindRoad,           // 指引 自动寻路
        AutoFindRoad_After,
        OtherRoleServerRoleLeave,
        Ghost,//死亡时进入鬼状态
        GhostOver,//离开鬼状态
        LeaderDead,//死亡
        LeaderAlive,//复活

        //战领
        RefreshEmpireTaskUI,//战领
        ZhanLingDuiHuan,//兑换战领道具

         //绒耀
        RongYaoCard,
        //朗纳突击
        ParallelPanelDoSelectEvent,//分线处理
        //破冰枪
        GoldenArmyReind,		//临时魂环事件
        AuctionGoodsInfo,		//服务端发送的玩家拍下的物品信息
        GoldCastleSaoDang,		//扫荡

        ChouJiangAward,
        ChouJiangAwardBack,
        ThroneComponentAdvanceResult,

        //收集金币
        MoneyGetEffect,

        NormalEquipPlayStarAnimation,       // 装备开始播放星星动画
        CloseMainYuYin,
        //新手向导---客户端测试协议
        EVENT_TEST_SEND_MSG,

        CumulativeLoginAwardViewRefresh,//刷新登录礼包

        UI_CMD_PREREMOVE_ROLE,
        UI_CMD_UNREMOVE_ROLE,
        UI_CMD_REMOVE_ROLE,
        UpdateArenaCount,                                    // 斗武台数量更新

        ComponentMaterialRedDot, //部件材料红点

        EquipTipClose,          //关闭装备Tip

        SetMainUIDingShiWidgetVisibility,               // 设置顶部定时图标的显示状态
        OffLineOnReconnect,

        ExcuteDiGuoXunLuoExitEvt,                       //地国寻逻打开buff界面关闭主城界面定时

         /// <summary>
         /// 命星数据变化
         /// </summary>
         ChangeMingXingState,
         /// <summary>
         /// 刷新命星数据
         /// </summary>
         RefreshMingXingData,
         
        // 魂宠红点
        PetSkillRed,

        UpdateBHRobberBossDamageRank,// 更新北海boss掠夺leader 伤害排行榜

        RecvStoreItemsInfo,//接收到商城物品信息
        RecvStoreBuyItemInfo, //接收到商城购买商品后的信息
        
        /*潜能修炼事件*/
        POTENTIAL_LEVELUP,              //潜能等级提升
        POTENTIAL_MASTERY,              //修正技能熟练度

        /*技能熟练度到达上限通知事件*/
        MAX_SKILLLEVEL_NOTIFY,
        /*=====玩家符石相关事件=====*/
        RuneSlotEquipChanged,       //符石槽位更变
        RuneSlotUnLockChanged,      //符石槽位解锁
        RunePageUnLockChanged,      //符石界面的功能不开放的开启了
        RuneDecompose,              //符石分解结果
        RuneTotalPowerChanged,      //符石战力更变
        RuneIdentity,               //符石鉴定结果
        RuneAwakeSuccess,
        RuneInterfaceIcon,          //点击符石系统入口图标
        RuneInterfaceViewClosed,    //符石界面关闭事件

        BattlePassRefreshActivityInfo,//战令活动信息刷新
        BattlePassRefreshActivityInfoList,//战令活动信息列表刷新

        SystemOpenCheckedAll,      //显示 二级菜单中的所有 未点击的红点
        BagGetData,//背包那边RPC返回数据
        ///塔拉特殊地图
        CloseTaiLaScorePreviewEvent,

        // 英灵神域
        CMD_EMGCScore,

        //大天使
        ArchangelReplace,

        SystemUIInitFinish, // 系统界面初始化完成事件

        EMGCShaoDang,

        TencentFirstDay,//腾讯首日礼界面刷新

        LifeLongWealKaUIRefresh,

        SetSuitInfoVisibility,      //套装特效相关界面显示与隐藏

        OpenBoxOnRuneTreasureSlot,  //开启符石槽位的宝箱
        UnLockRuneTreasureSlot,     //通知界面，某位符石宝箱加开了
        SetRuneTreasure,            //通知界面，开宝箱了啦

        DaiYanRenXin,// 带眼人兴招募娘娘
        DaiYanRenRefreshWhisper,

        DRAW_TAKE_PHOTO_AWARD,//图纸系统 领取可合成图纸数量奖励

        FashionSuitChange,        // 时装套装更变

        RefineReplaceUIClose,

        //改变主界面系统图标的特效
        ChangeTopIconEffcet,

        OpenPaiZhaoWindow,//打开拍照界面

        ShowEquipPreview,

        LeaderMoveComlpleted,//队长到达目的地

        CloseAllWindow,//强制全部功能关闭

        DownloadPakComplete,

        MaterialBagRedDot,  //材料背包红点

        GemLevelUIQualityChange, // 宝石等级界面切换品质
        SwitchOnActiveTipPanel, //开启系统 入口/活动 开启tip切换按钮
        SwitchOffActiveTipPanel, //关闭系统 入口/活动 开启tip切换按钮
        SDKQrCodeCallBack,          //二维码弹窗

        CurrencyTypeChange, //货币类型改变

        CreateOtherRoles,

        //通知其他人进入鬼状态
        EnterGhostState,
        GoodGame,
        ClearNewAttr,
        EquipSmeltBackEquipView,
        Event_Open_Role_UI,
        FX_PlayUIMusic,
        GetBagData,
        GoodGame4,
        GoodGameState,
        JingTongAttrLockChange,
        NextDayCome,
        ON_FUBEN_EXIT_WINDOW_CLOSED,
        ON_GOODS_SET,
        ON_MOXI_OPEN_YUELI,
        ON_YUE_LI_OPEN_NTF,
        OnChangeTaskUIStatus,
        OnGatherFinish,
        OnGetTaskMiniItemView,
        OnHeroAttrChanged,
        OnPackageChange,
        OnSpiral,
        OnTreeFinish,
        OpenDiscussZone,
        OpenKeFu,
        RefreshLetter,
        RefreshYueLiRedDotCaculate,
        XHOpenXiLaianWind,
        XHQualityUp,
        XHStarUp,
        XingShuBagUpdate,
        TaiLaShiLianShowFirstAwardTag,
        Operate_Function_Set,
        Refresh_BagCangKuByOtherGoods,
        Bag_Model_Load_Completed,

        /// <summary>
        /// Always the last member. Its value is one more than the final real event, so it can serve
        /// as an upper bound for the implicit run starting at NONE. It does not cover the explicit
        /// values 2000001 and 5000000, which lie above it. A new event placed after MAX would fall
        /// outside any range check against MAX.
        /// </summary>
        MAX
    }
}
