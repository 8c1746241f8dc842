/*
 * In PlayMode, StopSameLayer is 0 and StopAll is 4; in Space, World is 0 and Self is 1.
 */
namespace ZalbeRia
{
	public enum PlayMode
	{
		StopSameLayer,
		StopAll = 4
	}
	public enum Space
	{
		World,
		Self
	}
}
