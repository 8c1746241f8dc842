namespace AldaRix.GameLogic
{
    //索引类型
    public enum ClickHeadType
    {
        Scene = 1,    //场景
        TeamMain,     //玩家组队
        MyTeam,       //我的队伍
        Chat,         //聊天
		ChatRecord,	  //聊天记录
        PaiHang,      //排行
        ZMChuanDao,   //战盟传道
        ZMChuanDaoMsg,//传道讯息
        ZMMember,     //战盟成员
        TeamMatchConfirm,     //组队匹配确认框
        FriendAddDialog,      //添加好友对话框
        FriendEnemy, //仇敌列表
        FriendPrivateChat,  //私聊界面
        FriendRank,   //好友游戏榜单界面
        FriendGroupChatMain, //好友聊天界面左侧好友列表
        FriendGroupChatRight,
        BossHelp,            //boss活动助战
		CommonOpen,//通用打开
		ExtendEnum1,//预留
		ExtendEnum2,//预留
		ExtendEnum3,//预留
		ExtendEnum4,//预留
		ExtendEnum5,//预留
		ExtendEnum6,//预留
		ExtendEnum7,//预留
		ExtendEnum8,//预留
		ExtendEnum9,//预留
		ExtendEnum10,//预留
		ExtendEnum11,//预留
		/// <summary>
		/// There is no ExtendEnum12, so ExtendEnum13 directly follows ExtendEnum11 in value.
		/// </summary>
		ExtendEnum13,//预留
		ExtendEnum14,//预留
		ExtendEnum15,//预留
    }

    // 打开类型
    public enum BtnTypes
    {
        CheckInfo = 1,              // 查看信息
        SendChat,                   // 聊天
        AddFriend,                  // 加为好友
        AddBlackList,               // 加入黑名单
        InviteTeam,                 // 邀请组队
        InviteZhanMeng,             // 邀请加入战盟
        Appoint,                    // 任命他人职务
        ApplyJoin,                  // 申请加入
        ChangeHeader,               // 更换队长
        OutTeam,                    // 踢出队伍
        JoinZM,                     // 加入战盟
        OutZM,                      // 离开战盟
        ChangeMengZhu,              // 更换盟主
        DelFriend,                  // 删除好友
        OutBlackList,               // 解除黑名单
        GivePresent,                // 赠送
        RemoveFriendEnemy,          // 解除仇敌
        CancelRenMing,              // 取消任命
        XiuJia,                     // 酬劳
        CancelXiuJia,               // 取消酬劳
        FollowFight,                // 跟随战斗
        StartFollow,                // 开启跟随
        CancelFollow,               // 取消跟随
        ApplyTeamLeader,            // 申请队长
        QuiteTeam,                  // 退出队伍
        ZMChuanDao,                 // 战盟传道
        Report,                     // 举报
        LegionAppoint,              // 任命为军团领
        CancelLegionRenMing,        // 取消军团领任命
        AddQQfriend,                // 添加QQ好友，回归
		ForbidSpeak,				//聊天频道那就禁言
		ForbidSpeakCancel,			//取消禁言
		/// <summary>
		/// The reserved names begin at 3 because ForbidSpeak and ForbidSpeakCancel take the first
		/// two numbers after AddQQfriend.
		/// </summary>
		ExtendEnum3,//预留
		ExtendEnum4,//预留
		ExtendEnum5,//预留
		ExtendEnum6,//预留
		ExtendEnum7,//预留
		ExtendEnum8,//预留
		ExtendEnum9,//预留
		ExtendEnum10,//预留
		ExtendEnum11,//预留
		ExtendEnum13,//预留
		ExtendEnum14,//预留
		ExtendEnum15,//预留
		ExtendEnum16,//预留
        All             // 所有功能都打开
    }

}
