/*
 * Defines a coordinate-change callback and the sprite type enum; None is -1, so Leader starts at
 * zero.
 */
using ZalbeRia;
using AldaRix.Grid;

namespace AldaRix.GameCore
{
	public delegate void CoordinateEventHandler(Point newCoordinate);

	public enum GSpriteTypes
	{
		None = -1,
		Leader,
		Other,
		Monster,
		NPC,
		BiaoChe,
		JunQi,
		FakeRole,		// 用于商城历史记录
		BOSS,

		Statue,			// 雕像，特殊结构
		Entity,
		Mercenary,


		/// <summary>
		/// 传送阵
		/// </summary>
		Teleport = 100,


		/// <summary>
		/// 角色预览
		/// </summary>
		PreviewRole = 30,
		/// <summary>
		/// HERO and Player are other names for Leader (0) and Other (1).
		/// </summary>
		HERO = Leader,
		Player = Other,
	}
}
