namespace AldaRix.GameLogic
{
    #region 公告类型
    /// <summary>
    /// 公告类型
    /// </summary>
    public enum ClientNoticeType
    {
        ClientNormal = 1,       //只有公告面板显示（作为公告显示）
        ClientImportent = 2,    //bigWindow里也显示（系统代替发）
        ClientSelf = 3,         //只有addrecord（的地方显示，为了保持不和afterwindow窗口上游戏消息对齐）
        ClientForce = 4,        //线上只有addrecord（的地方显示，为了保持不和afterwindow窗口上游戏消息对齐）编辑器中要和ClientNormal一起显示（公告和jobsys的对白）
        Max
    }
    #endregion

	#region 制作 类型
	// 装备格子
	public enum EquipGridIndex
	{
		/// <summary>
		/// -1 means "not a slot" and is kept below every real slot value.
		/// </summary>
		NotEquipGridIndex = -1,//没有装备

		/// <summary>
		/// The character slots are 0..10. Max = 11 is their count and can serve as an array size.
		/// </summary>
		WuQi = 0,           //武器
		TouKui,             //头盔
		HuTui,              //护膊
		JieZhi_ZuoShou,     //戒指 左手
		FuWuQi,             //副武器
		ShangYi,            //上衣
		XiangLian,          //项链
		HuShou,             //护手
		JieZhi_YouShou,     //戒指 右手
		XieZi,              //鞋子
		YaoDai,				//腰带
		Max = 11,
		/// <summary>
		/// The mount slots start at 100, away from the character range. Saddle is 101, Clevis is
		/// fixed at 102, and Pedal, Romal and Rein follow as 103, 104 and 105.
		/// </summary>
		Necklace = 100,    	//项链
		Saddle,				//马鞍
		Clevis = 102,     	//马蹬
		Pedal,     			//马镫
		Romal,        		//马缰绳
		Rein,        	    //马笼头
		RightHand = WuQi,
		LeftHand = FuWuQi,
		FuShou = FuWuQi,
		eEGTY_WUQI = WuQi,
		eEGTY_CHIBANG = Rein + 1,
		eEGTY_SHENGJIA,
		eEGTY_HUFU,
		eEGTY_HUFU_LEFT,
	}

	// 装备 强化 追加 镶嵌 套装 时尚
    public enum ETabType
    {
        ETab_HaveWear = 1,    //装备界面
        ETab_BagUnWear = 2,   //背包界面
    }

    /// <summary>
    /// 强化的类型
    /// </summary>
    public enum ERefineUIType
    {
        ERefine = 1,           // 只有强化
        EInheritance = 2,      // 有强化与继承
    }

    //锻造类型
    public enum EForgeType
    {
        ENone,        		//制作界面默认选项:可刷新
        EQiangHua,          //强化
        EZhuiJia,           //灵光碎片追加
        EGem,               //镶嵌
        EExcellent,         //兑换卓越属性
        EElementGem,        //元素镶嵌
        ESuit,				//套装
        EEpigraph,          //铭文
    }
	#endregion
}
