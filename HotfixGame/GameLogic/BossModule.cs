using System.Collections.Generic;
using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The boss module: the world bosses of a map, their life panel and the damage dealt to them.
    /// </summary>
    public class BossModule : LogicModuleBase
    {
        /// <summary>
        /// A monster of this kind has appeared; the boss panel follows world bosses only, and none
        /// appears before the server tells of one.
        /// </summary>
        public void CheckWhenMonsterSpawn(int ExtensionID)
        {
        }

        /// <summary>
        /// A monster of this kind has gone; the boss panel follows world bosses only.
        /// </summary>
        public void CheckWhenMonsterDelete(int ExtensionID)
        {
        }

        /// <summary>
        /// Closes the life panel of the boss roleId; none is open before a boss is hit.
        /// </summary>
        public void CloseBossHpInfo(long roleId, bool isClose)
        {
        }

        /// <summary>
        /// The world boss near the leader; none before the server tells of one.
        /// </summary>
        public BossInfoConfigVO GetNearBossInfoConfigVO()
        {
            return null;
        }

        /// <summary>
        /// The world bosses now dead, by their map monster ids, marked on the area map; none before
        /// the server tells of a world boss.
        /// </summary>
        public List<int> GetCurrentBossDeathList()
        {
            return new List<int>();
        }
    }
}
