using ZalbeRia;

namespace HotfixGame.GameFramework
{
    public static class HotfixGlobal
    {
        /// <summary>
        /// The lowest maximum CPU frequency, in MHz, that the game runs at.
        /// </summary>
        private const int MinCPUMaxFreq = 1500;

        /// <summary>
        /// Whether the device's maximum CPU frequency is enough; the login stage opens
        /// QuitGameDialog where it is not. A device that reports no frequency (0) is not held
        /// back.
        /// </summary>
        public static bool GetmaxCPUFreqEnough()
        {
            int maxFreq = SystemInfo.GetCPUMaxFreq();
            bool enough = maxFreq <= 0 || maxFreq >= MinCPUMaxFreq;
            Debug.Log("[HotfixGlobal] GetmaxCPUFreqEnough " + maxFreq + ": " + enough);
            return enough;
        }
    }
}
