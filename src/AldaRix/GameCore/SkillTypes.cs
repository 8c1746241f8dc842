namespace AldaRix.GameCore
{
	/// <summary>
	/// Skill kinds of MagicInfoVO.SkillType.
	/// </summary>
	public enum SkillTypes
	{
		PetSkill,
	}
}
