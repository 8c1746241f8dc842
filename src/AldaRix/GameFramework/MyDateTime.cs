using System;

namespace AldaRix.GameFramework
{
    /// <summary>
    /// 本地时钟: the one place the client reads the device's date and time.
    /// </summary>
    public static class MyDateTime
    {
        /// <summary>
        /// Called once the game has started: drops the cached time zone so Now follows the
        /// device's current zone.
        /// </summary>
        public static void Init()
        {
            TimeZoneInfo.ClearCachedData();
        }

        public static DateTime Now()
        {
            return DateTime.Now;
        }
    }
}
