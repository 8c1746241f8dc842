/// <summary>
/// Two map kinds valued 1 and 2; zero has no name.
/// </summary>
public enum ETreasureMapType
{
	ENormalTrasureMap = 1,
	EAdvancedTreasurMap
}
