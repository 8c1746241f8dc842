namespace AldaRix.GameCore
{
	/// <summary>
	/// Target types of passive skills (PassiveSkillVO.TargetType).
	/// </summary>
	public enum eLuaMagicTargetType
	{
		AREA_SELF,
		AREA_TARGET,
	}
}
