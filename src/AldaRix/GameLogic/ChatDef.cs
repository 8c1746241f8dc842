namespace AldaRix.GameLogic
{
    /// <summary>
    /// The channels are numbered implicitly from System = 0 to FightTeam = 19. Max = 20 then equals
    /// the number of channels before it, so a new channel must go before Max.
    /// </summary>
    public enum ENUM_ChatChannel
    {
        System,             //系统频道
        Map,                //附近(地图)频道
        World,              //世界频道（无级别限制 ，双倍经验卡不能进入）
        Faction,              //战盟（玩家等级到5级/脱离新手保护区 可进入）
        Team,               //组队
		Trumpet,			//大喇叭
		Bulletin,           //  公告
        GeneralChannel,		//综合频道列表 用于发送消息 具体见其他
		MaiKing,			//黑市拍卖品
		CopyMap,
		CopyMapBattleSide,
		QiangMai,			// 查询拍卖提成
		CallUp,				//召集令
        PrivateChat,		//密聊
        GroupChat,			//讨论组
		SilenceChat,		//禁言
		LegionChat,			//军团
		ZhanQuChat,			//占区聊天频道
		ZhanQuTrumpet,		//占区喇叭
        FightTeam,          //战趣组队频道
        Max,                //聊天频道总数
        World2 = GeneralChannel,    //综合列表
        KuaFuChannel = Max + 2,
        System_Buttom,
        System_Middle,
        Support,
        Mail,
        End,
		/// <summary>
		/// FactionBox is pinned to 30, outside the 0..Max range, so loops or arrays sized by Max
		/// never include it.
		/// </summary>
		FactionBox = 30,	//战盟宝箱
    }

    /// <summary>
    /// 表情类型
    /// </summary>
    public enum ChatType
    {
        TextOrSymbol,                               // 文本内容（文本中引用了表情字符）
        Voice,                                      // 语音
        Special,                                    // 特殊类型
    }

    // 聊天设置
    public enum ChatConfigOperate
    {
		/// <summary>
		/// The values start at 1, so 0 is not a valid setting here.
		/// </summary>
		Voice = 1,                      // 人声语音开关
		Barrage = 2,                    // 弹幕开关
        MessageNotify = 3,
        TargetMessageNotify = 4,        // 弹出气泡的时候，背景以及面板透明化
		System = 5,		                // 未读系统消息提示
        MainChannel = 6, // 设置聊天主频道. 
    }

	public enum ChatRoleType : int
	{
		None = 0,
		Npc = 1,
	}
}
