/*
 * Holds the shared state for one flying level: monster configs keyed by int, players and monsters
 * keyed by long id, and the leader player. ReleaseResources tears all of it down, stopping the
 * leader before clearing the collections.
 */
using System.Collections.Generic;

namespace AldaRix.FlyGame
{
    public class FlyGameContex
    {
        public Dictionary<int, FlyMonsterVO> MonsterConfigs = new Dictionary<int, FlyMonsterVO>();
        public FlyGamePlayer LeaderPlayer;
        public Dictionary<long, FlyGamePlayer> Players = new Dictionary<long, FlyGamePlayer>();
        public Dictionary<long, FlyGameMonster> Monsters = new Dictionary<long, FlyGameMonster>();

        /// <summary>
        /// 清理资源
        /// </summary>
        public void ReleaseResources()
        {
            if (LeaderPlayer != null)
            {
                LeaderPlayer.Stop();
                LeaderPlayer = null;
            }

            Players.Clear();

            // Each monster is destroyed before the dictionary is cleared, while it can still be
            // reached to remove its sprite.
            foreach (FlyGameMonster monster in Monsters.Values)
            {
                monster.Destroy();
            }
            Monsters.Clear();

            MonsterConfigs.Clear();
        }
    }
}
