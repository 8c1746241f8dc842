/*
 * Holds fly game data for a scene: the scene client, track data, box data by ID, spawn entries and
 * a static monster config table shared by every instance. Close drops the client and track
 * references and empties the spawns and the shared configs.
 */
using System.Collections.Generic;
using ZalbeRia;
using AldaRix.GameFramework;
using AldaRix.GameLogic;
using AldaRix.GameCore;

namespace AldaRix.FlyGame
{
	public class FlyGameServer
	{
		public FlyGameScene Client;
		public MoveTrackData TrackData;
        public Dictionary<long, BoxGameData> BoxDatas = new Dictionary<long, BoxGameData>();
		private long MonsterGIDGen = -1000000;
		private List<FlyMonsterSpawnVO> mSpawns = new List<FlyMonsterSpawnVO>();
		private List<long> mTempRemoveList = new List<long>();

		public static Dictionary<int, FlyMonsterVO> MonsterConfigs = new Dictionary<int, FlyMonsterVO>();

		public void Close()
		{
            Client = null;
            TrackData = null;
			mSpawns.Clear();
			MonsterConfigs.Clear();
		}

		public void PlayerAttackHit(long playerID, long targetID, int dmg)
		{
		}

		public void Update()
		{
		}
	}
}
