using System;

namespace AldaRix.GameFramework
{
    /// <summary>
    /// 服务器时间: the local clock corrected by the offset measured at time sync.
    /// </summary>
    public static class TimeManager
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        //本地时间 - 服务器时间 (DateTime ticks)
        public static long LocalTimeSubServerTime { get; set; }

        public static DateTime GetCorrectDateTime()
        {
            return new DateTime(MyDateTime.Now().Ticks - LocalTimeSubServerTime);
        }

        /// <summary>
        /// 服务器当前时间(毫秒)
        /// </summary>
        public static long GetCorrectLocalTime()
        {
            return GetCorrectDateTime().Ticks / TimeSpan.TicksPerMillisecond;
        }

        /// <summary>
        /// 服务器当前时间戳(秒)
        /// </summary>
        public static long GetTimeStamp()
        {
            return (long)(GetCorrectDateTime().ToUniversalTime() - UnixEpoch).TotalSeconds;
        }

        /// <summary>
        /// 以凌晨5点为界的天数
        /// </summary>
        public static int GetOffset5Day()
        {
            return (int)(GetCorrectDateTime().AddHours(-5).Ticks / TimeSpan.TicksPerDay);
        }
    }
}
