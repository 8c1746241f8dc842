
/// <summary>
/// Eleven scene values numbered 1 to 11; zero has no name.
/// </summary>
public enum CreditScoreSceneType
{
	Chat = 1,
	AddFriend,
	ZiGeSelect,
	CreateZM,
	JoinZM,
	CreateRole,
	Trade,
	Login,
	GamePlay,
	SocialDisplay,
	IncomeOutput
}
