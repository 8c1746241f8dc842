namespace AldaRix.GameCore
{
	/// <summary>
	/// Action types of CSChangeMapAction; 1 starts a map travel (the server echoes it to others as actionType 1).
	/// </summary>
	public enum CSActionType
	{
		BasicTravelStart = 1,
		BasicTravelStop,
	}
}
