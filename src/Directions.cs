
/// <summary>
/// Eight directions numbered 0 to 7, listed clockwise by name starting from DR_UP.
/// </summary>
public enum Directions
{
	DR_UP,
	DR_UPRIGHT,
	DR_RIGHT,
	DR_DOWNRIGHT,
	DR_DOWN,
	DR_DOWNLEFT,
	DR_LEFT,
	DR_UPLEFT
}
