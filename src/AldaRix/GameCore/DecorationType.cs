namespace AldaRix.GameCore
{
	/// <summary>
	/// Keys of DecorationVO records.
	/// </summary>
	public enum DecorationType
	{
		YTLDS,
	}
}
