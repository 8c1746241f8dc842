
/// <summary>
/// Five enums, each starting at zero: ETargetPos from 0 to 6, BuffRegion from 0 to 3, BuffDurType 0
/// and 1, and two more from 0 to 2.
/// </summary>
public enum ETargetPos
{
	None,
	SelfCurrentPos,
	LockTarget,
	Mouse,
	SelfStartPos,
	Buble,
	Sphere
}
public enum BuffDurType
{
	TimeDur,
	AllTime
}
public enum BuffRegion
{
	Leader,
	Other,
	Boss,
	TeamFriend
}
public enum BuffEffectType
{
	None,
	Zeng,
	Jian
}
public enum BuffClickRegion
{
	None,
	Left,
	Right
}
