using ZalbeRia;

namespace AldaRix.GameCore
{
	/// <summary>
	/// Hit test of the leader's skill actions for GameScene.ScanFunctions slot 1 (ScanType.SCAN_BEMOVE_SQUARE).
	/// </summary>
	public static class LeaderCheckPetSpell
	{
		public static bool Scan(GSprite target, int[] scanParams, Vector3 hitCenter, GameScene.LeaderSkillActions castInfo)
		{
			return GameScene.SkillSquareScan(target, scanParams, hitCenter, castInfo);
		}
	}
}
