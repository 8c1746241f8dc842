/// <summary>
/// Three outcomes from 0 to 2; ESuccess is the zero default.
/// </summary>
public enum ESuccessRate
{
	ESuccess,
	EFailedDegrade,
	EFailedNoDegrade
}
