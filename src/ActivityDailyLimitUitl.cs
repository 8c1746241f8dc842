
/// <summary>
/// Declares two state enums: ActivityPointAwardState with three values from 0 to 2, and
/// DailyActivityState with thirteen values from 0 to 12.
/// </summary>
public enum ActivityPointAwardState
{
	NotEnough,
	Enough,
	Recived
}
public enum DailyActivityState
{
	None,
	CanGetCanGetActivationPoint,
	CanSignUp,
	CanGoTo,
	HadSignUp,
	NotInTime,
	ConditionNotReached,
	Participate,
	HelpOther,
	IsFinish,
	IsOverTime,
	NotInToday,
	NotOpenInSeasonState
}
