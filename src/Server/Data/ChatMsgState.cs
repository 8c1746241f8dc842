namespace Server.Data
{
	/// <summary>
	/// Values run from 0 to 6 in declaration order, so the order must stay fixed.
	/// </summary>
	public enum ChatMsgState
	{
		Normal,
		TeamRecurit,
		FightTeamRecruit,
		XiaoLaBa,
		HongBao,
		HongBaoResult,
		LuckyMsg
	}
}
