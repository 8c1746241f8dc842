/// <summary>
/// Five parts numbered 0 to 4, and Max, at 5, equals their count.
/// </summary>
public enum BodyPartIDs
{
	Head,
	Chest,
	Hand,
	HuTui,
	Foot,
	Max
}
