/*
 * Result codes where Success is 0 and every error has an explicit negative value, from -1 to -26.
 */
namespace Server.Data
{
	public enum Surface_Error
	{
		Success,
		GoodsData_Error = -1,
		Categoriy_Error = -2,
		/// <summary>
		/// This member has the same name as its enum, so code refers to it as
		/// Surface_Error.Surface_Error.
		/// </summary>
		Surface_Error = -3,
		Params_Error = -4,
		Occupation_Error = -5,
		Sex_Error = -6,
		ZhuanShengLevel_Error = -7,
		Level_Error = -8,
		Lack_Strength = -9,
		Lack_Intelligence = -10,
		Lack_Dexterity = -11,
		Lack_Constitution = -12,
		GongNengOpen_Error = -13,
		Using_Error = -14,
		DB_Busy = -15,
		OverTime_Error = -16,
		SystemLevel_Error = -17,
		Load_Repeat_Error = -18,
		UnLoad_Cache_Error = -19,
		Bag_Full = -20,
		Platfrom_Error = -21,
		Wing_NotOpen = -22,
		HunQi_NotOpen = -23,
		Load_Repeat = -24,
		Setting_Ofen = -25,
		Setting_Equip_NoChange = -26
	}
}
