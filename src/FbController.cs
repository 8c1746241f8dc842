
/// <summary>
/// FBCalculateType runs 0 to 3; FubenTimesID holds two fixed ids, 1001 and 5000.
/// </summary>
public enum FBCalculateType
{
	Award,
	Finish,
	Enter,
	EnterNoInitiative
}
public enum FubenTimesID
{
	ZhuangBeiMiJing = 1001,
	BingGuQiXing = 5000
}
