namespace AldaRix.GameCore
{
	/// <summary>
	/// Occupations whose weapons are loaded as a whole (RoleData.Occupation).
	/// </summary>
	public enum EOccupation
	{
		DiXiao,
		Flowing,
		Yue,
	}
}
