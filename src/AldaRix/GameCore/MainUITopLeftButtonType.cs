namespace AldaRix.GameCore
{
	/// <summary>
	/// Messages for the main UI top-left view (EventType.MainUILeftTopMsg).
	/// </summary>
	public enum MainUITopLeftButtonType
	{
		MainRoleLifeMgcXueli,
	}
}
