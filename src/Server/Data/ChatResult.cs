/*
 * Chat outcome codes: zero for success and negative values for failures.
 */
namespace Server.Data
{
	public enum ChatResult
	{
		ChatResultSuccess,
		ChatResultFailed = -1,
		ChatResultNotOnline = -2
	}
}
