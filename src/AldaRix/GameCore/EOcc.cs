namespace AldaRix.GameCore
{
	/// <summary>
	/// Occupation values of NPC sprites that need special handling.
	/// </summary>
	public enum EOcc
	{
		TB_SendGift,
	}
}
