/// <summary>
/// Negative codes run -4 to -1 and Success is 0. The codes then run 1 to 9, skipping 4, with
/// SuccessUseGoods at 100.
/// </summary>
public enum EMountsResult
{
	CanNotUseCommon = -4,
	MaxLevel,
	GoodsNotEnough,
	Error = -1,
	Success,
	Fail,
	MapDisable,
	FightingDisable,
	NotOpen = 5,
	NoMounts,
	NoTakingMounts,
	MountIDError,
	NoTakingState,
	SuccessUseGoods = 100
}
