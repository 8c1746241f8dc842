/// <summary>
/// Four values, 1 to 4; default(BHHYSysType) is 0 and matches none.
/// </summary>
public enum BHHYSysType
{
	Active1 = 1,
	Active2,
	Active3,
	Custom
}
