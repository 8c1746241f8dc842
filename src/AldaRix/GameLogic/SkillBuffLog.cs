using System.Collections.Generic;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Buff time log: the milliseconds each buff (id and level) lasted on the leader and on other
    /// sprites. A buff dispelled early gives back the time it did not run.
    /// </summary>
    public class SkillBuffLog
    {
        public static Dictionary<long, long> LeaderBuffTime = new Dictionary<long, long>();
        public static Dictionary<long, Dictionary<long, long>> OtherBuffTime = new Dictionary<long, Dictionary<long, long>>();

        private static long Key(int buffId, int buffLevel)
        {
            return (long)buffId * 1000 + buffLevel;
        }

        private static void Add(Dictionary<long, long> dict, long key, long time)
        {
            long old;
            dict.TryGetValue(key, out old);
            dict[key] = old + time;
        }

        public static void RecordBuffInfo(int buffId, int buffLevel, int interval)
        {
            Add(LeaderBuffTime, Key(buffId, buffLevel), interval);
        }

        public static void RecordOtherBuffInfo(int buffId, int buffLevel, long rid, int time)
        {
            Dictionary<long, long> dict;
            if (!OtherBuffTime.TryGetValue(rid, out dict))
            {
                dict = new Dictionary<long, long>();
                OtherBuffTime[rid] = dict;
            }
            Add(dict, Key(buffId, buffLevel), time);
        }

        /// <summary>
        /// A leader buff that ran duration ms of its time and was dispelled with left ms to go.
        /// </summary>
        public static void CalcRealTime(BuffInfoVO buffInfoVO, long duration, long left)
        {
            Add(LeaderBuffTime, Key(buffInfoVO.BuffID, buffInfoVO.BuffLevel), -left);
        }
    }
}
