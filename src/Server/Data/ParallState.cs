/*
 * Three levels from 1 to 3, each value set explicitly.
 */
namespace Server.Data
{
	public enum ParallState
	{
		Easy = 1,
		Crowd = 2,
		Full = 3
	}
}
