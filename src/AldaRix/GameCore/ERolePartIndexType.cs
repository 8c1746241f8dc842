/*
 * Part slot indices for a role's head, face and tail.
 */
namespace AldaRix.GameCore
{
	/// <summary>
	/// 角色部件索引：头部与SkeletonUtil的部件0一致，脸与尾巴排在五个身体部件之后
	/// </summary>
	public enum ERolePartIndexType
	{
		RPIT_HEAD = 0,
		RPIT_FACE = 5,
		RPIT_TAIL = 6,
	}
}
