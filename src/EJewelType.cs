/// <summary>
/// Values run 0 to 4 with no gaps; the explicit 3 matches the implicit sequence.
/// </summary>
public enum EJewelType
{
	ENormal,
	EExclusive,
	EUnique,
	EOriginal = 3,
	EJEWELTYPE_BLUE
}
