/// <summary>
/// Eight clear conditions numbered 1 to 8; zero has no name.
/// </summary>
public enum BuffClearType
{
	Time = 1,
	OffLine,
	PassMap,
	Death,
	UseSkill,
	Defense,
	Disperse,
	ClickClear
}
