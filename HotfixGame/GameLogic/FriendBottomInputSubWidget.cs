using AldaRix.GameFramework;

namespace AldaRix.GameLogic
{
    /// <summary>
    /// The input bar of the friend and chat panel: it keeps when the role last spoke on the map
    /// channel, which the channel's interval is counted from.
    /// </summary>
    public class FriendBottomInputSubWidget
    {
        private static long mLastSendMapMsgTicks = 0;

        /// <summary>
        /// Whether a line may go to the map channel: the map chat interval (Global's, in seconds)
        /// has passed since the last one.
        /// </summary>
        public static bool CanISendMapMessage(bool IsShowHit)
        {
            return Global.GetCorrectLocalTime() - mLastSendMapMsgTicks >= Global.GetMinIntervalSecsForSendMapMessage() * 1000L;
        }

        /// <summary>
        /// Keeps the time (ms) of the last line sent to the map channel.
        /// </summary>
        public static void SetLastSendMapMsgTicks(long tick)
        {
            mLastSendMapMsgTicks = tick;
        }
    }
}
