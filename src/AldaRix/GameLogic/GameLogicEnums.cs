/*
 * Declares plain game-logic enums for activity phases, action stages, age verification, automated
 * task clicks, gathering kinds and combat unit kinds, most with explicit integer values.
 */
namespace AldaRix.GameLogic
{
	// 活动状态
	public enum ActState
	{
		READY = 0,
		WARMINGMONSTER = 1,
		WARMINGBOSS = 2,
		KILLMONSTER = 3,
		KILLBOSS = 4,
		END = 5,
		OVER = 6,
	}

	// 动作阶段
	public enum ActionType
	{
		PreAction = 0,
		Actioning = 1,
		PostAction = 2,
		/// <summary>
		/// Hand has no explicit value, so it takes 3, one past PostAction.
		/// </summary>
		Hand,
	}

	// 防沉迷认证
	public enum AdultFlag
	{
		/// <summary>
		/// NotVerify is -1, so a zero default value means Child rather than unverified.
		/// </summary>
		NotVerify = -1,		// 未认证
		Child = 0,			// 未成年
		Adult = 1,			// 成年
	}

	public enum Author
	{
		None = 0,
		Top = 1,
		Down = 2,
		Right = 3,
		Left = 4,
	}

	// 自动任务点击事件
	public enum AutoTaskClickEvent
	{
		SubmitTaskFinish_ClickSubmitButton = 0,
		MoXiMain_ClickClose = 1,
		EraOpen_ClickClose = 2,
		NPCVoiceover_Click = 3,
		QuickUse_Click = 4,
		GameGuide_ClickBackground = 5,
		GameGuide_ClickGetReward = 6,
		Named_ClickOK = 7,
		SettingCameraPerspective_ClickAgree = 8,
	}

	public enum BoaShiTypes
	{
		Normal = 0,
		Exclusive = 1,
		Uniqueness = 2,
		Protostone = 3,
	}

	public enum BossSate
	{
		Coming = 1,
		BossWin = 2,
		BossFail = 3,
	}

	// 采集类型
	public enum CaijiTypes
	{
		/// <summary>
		/// None is -1, so a default-initialized CaijiTypes value is ByLife rather than None.
		/// </summary>
		None = -1,
		ByLife = 0,
		ByTime = 1,
		XunBao = 2,
		Plant = 3,
		RobberTreasureBox = 4,
	}

	// 系统界面关闭按钮类型
	public enum CloseSystemUIBtnType
	{
		None = 0,
		Close = 1,
		Return = 2,
	}

	// 战斗单位类型
	public enum CombatType
	{
		none = 0,
		role = 1,
		pet = 2,
	}
}
