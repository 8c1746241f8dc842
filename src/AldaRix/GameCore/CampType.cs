namespace AldaRix.GameCore
{
	/// <summary>
	/// Camp values set on a character's Camp.
	/// </summary>
	public enum CampType
	{
		Leader,
	}
}
