
/// <summary>
/// FashionType starts at 1; FashionAttributeType runs 0 to 7, with Max at 8.
/// </summary>
public enum FashionType
{
	Head = 1,
	ShangShen,
	XiaShen,
	Primary = 4,
	Second,
	ShuangShou,
	Wing,
	FootEffect,
	Throne,
	XingHuan,
	/// <summary>
	/// HunQi is 9, the same value as Throne, so the two compare equal.
	/// </summary>
	HunQi = 9
}
public enum FashionAttributeType
{
	Head,
	ShangShen,
	XiaShen,
	Weapon,
	Wing,
	FootEffect,
	Throne,
	XingHuan,
	Max
}
