/// <summary>
/// Six battle states from 0 to 5, plus a two-side enum valued 1 and 2.
/// </summary>
public enum BattleStates
{
	NoBattle,
	PublishMsg,
	WaitingFight,
	StartFight,
	EndFight,
	ClearBattle
}
public enum EBattleWhichSides
{
	SideA = 1,
	SideB
}
