/*
 * Scans every sprite in ObjectsManager and returns the nearest living, visible, attackable Boss
 * monster to the leader, or null when none qualifies. A positive targetMonsterID limits the search
 * to monsters with that ExtensionID.
 */
using AldaRix.GameFramework;
using AldaRix.Grid;

namespace AldaRix.GameCore
{
	/// <summary>
	/// Auto-fight target search for maps whose GuaJiType has its own seek method (GameScene.MapTypeAutoSeekMethods).
	/// </summary>
	public static class AutoBossController
	{
		/// <summary>
		/// 宠物家园：锁定离主角最近的可攻击Boss
		/// </summary>
		public static GSprite SeekPetHomeBoss(bool isAutoFighting, int targetMonsterID)
		{
			GameScene scene = GameInstance.Game.GameScene;
			GSprite selTarget = null;
			int minDistance = int.MaxValue;
			var gSpriteEnum = ObjectsManager.GetSpriteEnumerator();
			while (gSpriteEnum.MoveNext())
			{
				MonsterSprite monster = gSpriteEnum.Current.Value as MonsterSprite;
				if (monster == null || monster.HideState || monster.IsDeath || monster.VLife <= 0) continue;
				if (monster.MonsterType != MonsterTypes.Boss) continue;
				if (!Global.IsOpposition(scene.Leader, monster, isAutoFighting)) continue;
				// Zero or a negative id means any Boss is accepted.
				if (0 < targetMonsterID && targetMonsterID != monster.ExtensionID) continue;
				// The distance is truncated to int before comparison. Because the test is strict,
				// when two bosses are equally near the first one enumerated wins.
				int distance = (int)MovingUtils.GetTwoPointDistance(scene.Leader.Coordinate, monster.Coordinate);
				if (distance < minDistance)
				{
					minDistance = distance;
					selTarget = monster;
				}
			}
			return selTarget;
		}
	}
}
