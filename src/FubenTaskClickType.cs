/// <summary>
/// Two click modes: RunTask at 0 and RunAutoFight at 1.
/// </summary>
public enum FubenTaskClickType
{
	RunTask,
	RunAutoFight
}
