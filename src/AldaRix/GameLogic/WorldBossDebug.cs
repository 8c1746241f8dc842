/*
 * A lazily created shared instance hands each boss table warning to Debug.LogWarning.
 */
using ZalbeRia;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// Writes the warnings found while reading the boss tables.
    /// </summary>
    public class WorldBossDebug
    {
        /// <summary>
        /// The field is public, so setting it to null makes the next Instance read build a fresh
        /// object.
        /// </summary>
        public static WorldBossDebug _instance = null;
        public static WorldBossDebug Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new WorldBossDebug();
                }
                return _instance;
            }
        }

        public void LogBossDebug(string msg)
        {
            Debug.LogWarning(msg);
        }
    }
}
