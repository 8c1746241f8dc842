/*
 * Encodes map grid cells as ushort bit fields. The first layer uses bit 0 for movable, bit 1 for
 * safe area and bits 2 to 4 for the move type, and a second layer sits in bits 8 to 11. The
 * presets add these parts into ready cell values, and the masks pull them back out.
 * GetThingsIndexes numbers item colors and item categories up to Max.
 */
using AldaRix.GameFramework;
using AldaRix.GameCore;
using AldaRix;

namespace AldaRix.GameData
{
	public static class MapGridMoveType
	{
		public const ushort Ground = 0;
		public const ushort Water = 4;
		public const ushort Road = 8;
		public const ushort NoLanding = 12;
		public const ushort InDoor = 16;
	}

	public static class MapGridTypePreset
	{
		public const ushort Obstruction = 0;
		/// <summary>
		/// 1 sets Movable and 3 also sets SafeArea. So SafeWater is 3 + 4 = 7, and 7 &amp; MoveType
		/// gives 4, which is Water.
		/// </summary>
		public const ushort Ground = (1 + MapGridMoveType.Ground);
		public const ushort SafeGround = (3 + MapGridMoveType.Ground);
		public const ushort Water = (1 + MapGridMoveType.Water);
		public const ushort SafeWater = (3 + MapGridMoveType.Water);
		public const ushort Ladder = (1 + MapGridMoveType.Road);
		public const ushort SafeLadder = (3 + MapGridMoveType.Road);
		public const ushort InDoor = (1 + MapGridMoveType.InDoor);
		public const ushort SafeInDoor = (3 + MapGridMoveType.InDoor);
		public const ushort Air = Obstruction;
		public const ushort Obstruction1 = (256 + Obstruction);
		/// <summary>
		/// Second-layer presets use bits 8 to 11: 768 sets standable and movable, and SafeWater1 at
		/// 3840 fills the whole SecondLayer mask.
		/// </summary>
		public const ushort Ground1 = (256 * 3);
		public const ushort SafeGround1 = (256 * 7);
		public const ushort Water1 = (256 * 11);
		public const ushort SafeWater1 = (256 * 15);
	}

	public static class MapGridTypeMask
	{
		public const ushort Movable = 1 << 0;
		public const ushort SafeArea = 1 << 1;
		public const ushort MoveType = 0b11100;
		public const ushort FirstLayer = 0b11111;

		public const ushort SecondLayerStandable = 1 << 8;
		public const ushort SecondLayerMovable = 1 << 9;
		public const ushort SecondLayerSafeArea = 1 << 10;
		public const ushort SecondLayerMoveType = 1 << 11;
		public const ushort SecondLayer = (0b1111 << 8);
	}
	public enum GetThingsIndexes
	{
		Color_Bai,
		Color_Lv,
		Color_Lan,
		Color_Zi,
		Color_Cheng,
		Color_JadeGreen,
		Color_Hong,
		Color_Pink,
		Color_DarkGreen,
		ZhuangBei = 15,
		YuanBao,
		CaiLiao,
		RenWuDaoJu = 22,
		TuJianSuiPian,
		AutoPickUp,
		BaoShi,
		YuMao,
		YaoPin,
		JinBi,
		MenPiaoCaiLiao,
		QiTaDaoJu,
		Max
	}
}
