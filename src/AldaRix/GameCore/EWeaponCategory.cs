/*
 * Weapon categories, numbered 0 to 4 in declaration order.
 */
namespace AldaRix.GameCore
{
	/// <summary>
	/// 武器类别（GoodVO.GetWeaponType的值）
	/// </summary>
	public enum EWeaponCategory
	{
		Sword,
		Spear,
		IronSkeleton,
		StudyTool,
		YaShu,
	}
}
