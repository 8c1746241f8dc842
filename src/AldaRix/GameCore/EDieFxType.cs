namespace AldaRix.GameCore
{
	/// <summary>
	/// Monster death effect kinds listed in MonsterVO.DieFxType.
	/// </summary>
	public enum EDieFxType
	{
		InDissolve,
		InStone,
	}
}
