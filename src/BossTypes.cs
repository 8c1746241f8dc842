
/// <summary>
/// Four boss kinds numbered 1 to 4; zero has no name.
/// </summary>
public enum BossTypes
{
	WorldBoss = 1,
	ZhanQuBoss,
	GoldenBoss,
	ZMGoldenBoss
}
