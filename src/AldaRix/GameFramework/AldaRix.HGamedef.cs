/*
 * Declares a one-object event callback and the PK mode and move action enums; Peace and FullServer
 * alias Normal (0) and Whole (1).
 */
using AldaRix.GameData;

namespace AldaRix.GameFramework
{
	public delegate void EventListener(object obj);
}

namespace AldaRix.GameCore
{
	public enum PKModeID
	{
		None = -1,
		Normal,
		Whole,
		Faction,
		Team,
		Kind,
		ChouHen,
		Mode_6,
		Mode_7,
		Mode_8,
		Mode_9,
		Peace = Normal,       // the names PKModeManager registers the modes under
		FullServer = Whole
	}
	public enum MoveActionType
	{
		ToGroundPos = 0,
		ToAirPos,
		ToJumpPoint,
		FlyUp,
		Landown
	}
}
