/// <summary>
/// Four movement modes from 0 to 3, with None as zero.
/// </summary>
public enum GSkillMoveType
{
	None,
	MoveAndNoRotate,
	MoveAndMagic,
	RotateOnly
}
