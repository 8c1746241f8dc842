
/// <summary>
/// Four zero-based enums: content kinds from 0 to 4, team flags from 0 to 2, PK modes from 0 to 9,
/// and GoodsColor, whose Max is 5.
/// </summary>
public enum ContentTypes
{
	None,
	Normal,
	SequenceNPCTalk,
	QTE,
	Fuben
}
public enum FlagsTypes
{
	TeamNone,
	TeamLeader,
	TeamMember
}
public enum GPKModes
{
	Normal,
	Whole,
	Faction,
	Team,
	Kind,
	Enemy,
	MoWang,
	JunTuan,
	NewMode_1,
	NewMode_2
}
public enum GoodsColor
{
	None,
	Blue,
	Purple,
	Orange,
	Green,
	Max
}
