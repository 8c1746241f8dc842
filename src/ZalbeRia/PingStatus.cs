/*
 * Ping outcomes run from 0 to 5, with Success as the zero default.
 */
namespace ZalbeRia
{
	public enum PingStatus
	{
		Success,
		Timeout,
		Unreachable,
		Unresolvable,
		InternalError,
		NotImplemented
	}
}
