/*
 * Callback type that takes one bool, isLoaded, and returns nothing.
 */
namespace ZalbeRia
{
	public delegate void AsyncLoadCompleteEvent(bool isLoaded);
}
