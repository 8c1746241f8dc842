/// <summary>
/// The elements run 1 to 6, EMax is 7 and AllElement is 99. Each later name is an alias of an
/// E-prefixed value.
/// </summary>
public enum ElementPorpType
{
	Null,
	EFire,
	EWater,
	EWind,
	EEarth,
	EDark,
	ELight,
	EMax,
	AllElement = 99,
	None = Null,
	Fire = EFire,
	Water = EWater,
	Air = EWind,
	Earth = EEarth,
	Dark = EDark,
	Light = ELight,
	MAX = EMax
}
