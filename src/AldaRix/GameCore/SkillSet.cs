namespace AldaRix.GameCore
{
	/// <summary>
	/// Skill setting values read from MagicInfoVO.
	/// </summary>
	public static class SkillSet
	{
		/// <summary>
		/// Who a skill locks on to (MagicInfoVO.TargetType).
		/// </summary>
		public enum LockSpriteType
		{
			Master,
		}
	}
}
