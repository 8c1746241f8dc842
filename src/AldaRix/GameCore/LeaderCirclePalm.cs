using ZalbeRia;

namespace AldaRix.GameCore
{
	/// <summary>
	/// Hit test of the leader's skill actions for GameScene.ScanFunctions slot 0 (ScanType.SCAN_SQUARE).
	/// </summary>
	public static class LeaderCirclePalm
	{
		public static bool Scan(GSprite target, int[] scanParams, Vector3 hitCenter, GameScene.LeaderSkillActions castInfo)
		{
			return GameScene.SkillSquareScan(target, scanParams, hitCenter, castInfo);
		}
	}
}
