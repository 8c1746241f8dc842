/// <summary>
/// Two enums starting at 1: four suit types from 1 to 4 and five quality levels from 1 to 5.
/// </summary>
public enum EArchangelSuitType
{
	EArmor = 1,
	EJewelry,
	EWeapon,
	EArchangel
}
public enum ESuitQuality
{
	EWhite = 1,
	EBlue,
	EPurple,
	EOrange,
	ERed
}
