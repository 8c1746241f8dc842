namespace AldaRix.GameCore
{
	/// <summary>
	/// Map layers a position stands on (TM3DUtility.GetGroundPos layer).
	/// </summary>
	public enum ActiveLayerType
	{
		MiddleLayer,
	}
}
