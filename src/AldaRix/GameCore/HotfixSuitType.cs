namespace AldaRix.GameCore
{
	/// <summary>
	/// Suit kinds whose resources are downloaded later (LeaderDataHelper.CheckDownLoadComplete).
	/// </summary>
	public enum HotfixSuitType
	{
		BODY_UPGRADE,
	}
}
