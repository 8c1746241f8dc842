/// <summary>
/// Five command values, 0 to 4; None, at zero, is the default.
/// </summary>
public enum AutoFightCmds
{
	None,
	Start,
	Update,
	End,
	Notify
}
