// Stands in for the engine's managed API: the answer to Application.Ping.
namespace ZalbeRia
{
    public struct PingResult
    {
        public PingStatus status;
        /// <summary>
        /// Round trip in seconds.
        /// </summary>
        public float time;
    }
}
