namespace AldaRix.GameCore
{
	/// <summary>
	/// Skill kinds of MagicInfoVO.SkillType that need special handling.
	/// </summary>
	public enum SkillActionType
	{
		Rebushi,
	}
}
