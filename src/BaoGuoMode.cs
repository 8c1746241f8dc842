/// <summary>
/// Values run 0 to 19 with no gaps; each explicit number matches the implicit sequence, and NoneAll
/// is 12.
/// </summary>
public enum BaoGuoMode
{
	None,
	ChuShou = 1,
	CangKu = 2,
	JiaoYi = 3,
	NpcGouMai = 4,
	JiFenDuiHuan = 5,
	JinDanCangKu,
	StallState,
	StallNewState,
	JingLingCangKu,
	BackPack = 10,
	LiaoTian = 11,
	NoneAll,
	SuiShenShop,
	LianLu,
	ZhanMeng,
	MountEquip,
	ZhongShenCangKu,
	DivineCangKu,
	OccupationChangeCangKu
}
