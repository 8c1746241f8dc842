/// <summary>
/// Sixteen values numbered 0 to 15, with None as the zero default.
/// </summary>
public enum AddBangGongTypes
{
	None,
	BGGold,
	BGGoods,
	BGBOSS,
	BGBOSS_UI,
	BG_QGY,
	BG_ChengZhan,
	BGDiamond,
	ZhiHuan,
	GoodsCaiJiTask,
	BangHuiTask,
	KaoHuoDrink,
	MagicAction,
	ChuanGong,
	DaTi,
	KaoHuo
}
